/*
 * Turns a DMXGroupCollection into jQuery Mobile HTML pages, one per group, with switch, dimming
 * and value controls bound to KNX communication objects. BuildDataBase deserializes the collection
 * from XML text. GetDMXGroupTemplate picks a layout for a group, and a matching master
 * (interactive) or slave (display-only) BuildPage method assembles Token trees into page, header
 * and content objects and returns the rendered markup. The builders read m_Texte, m_MenuItems,
 * m_BackButton and m_UpdateButton, so these must be set before any page is built. Most builders
 * also fill a varDMXPolling with element IDs and object numbers and append it to the shared
 * m_listDMXPollingVars.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Web;
using ZALNOVIO.ETT.Language;

using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
    /// <summary>
    /// Holds the builder state shared by the page methods below together with small HTML fragment
    /// helpers. Errors and progress are reported through the inherited fireMsgDebug, fireMsgInfo
    /// and fireMsgException calls, not by throwing.
    /// </summary>
    public class DMXGate3RemoteBuilderHelper : ETT.Core.Helper.ETTLogEvents
    {
        #region KONSTANTEN


        #region Text- und Token-IDs aus ETT

        /// <summary>
        /// The string value of each text ID, not the constant name, is the key: AddTextSelectIDS
        /// registers these values with m_Texte, and the builders read the translated text back with
        /// m_Texte.Value using the same constants.
        /// </summary>
        protected const string TXT_APP_TITLE = "AppTitle";										// Titel der App 
        protected const string TXT_LANGUAGE = "Language";											// Sprache
        protected const string TXT_MENU = "Menu";														// Menu
        protected const string TXT_COLOR = "Color";													// Farbe
        protected const string TXT_DMX_GROUPES = "DmxGroups";								// DMX-Gruppen
        protected const string TXT_COLOR_PALETTE = "ColorPalette";						// Farb-Palette
        protected const string TXT_COLOR_SELECTION = "ColorSelection";				// Farb-Auswahl
        protected const string TXT_COLOR_TAKE = "ColorTake";									// Farbe übernehmen
        protected const string TXT_COLOR_R = "ColorR";												// R
        protected const string TXT_COLOR_G = "ColorG";												// G
        protected const string TXT_COLOR_B = "ColorB";												// B
        protected const string TXT_SCENE_CREATE = "SceneCreate";							// Szene anlegen
        protected const string TXT_SCENE_RECALL = "SceneRecall";							// Szene abrufen
        protected const string TXT_SCENE_EDIT = "SceneEdit";									// Szene ändern
        protected const string TXT_DMXGRPS_FILTER = "DMXGrpsFilter";					// Taster 1,2,3, ...
        protected const string TXT_DIMMING_UP = "DimmingUp";									// heller
        protected const string TXT_DIMMING_DOWN = "DimmingDown";							// dunkler
        protected const string TXT_DIMMING_STOP = "DimmingStop";							// Taste loslassen
        protected const string TXT_COLOR_FROM_PALETTE = "ColorFromPalette";		// Farbe aus Palette auswählen
        protected const string TXT_COLOR_FROM_PICKER = "ColorFromPicker";			// Farbe über Farbpicker wählen
        protected const string TXT_BUTTON_ANWENDEN = "Anwenden";								// Anwenden     Button
        protected const string TXT_BUTTON_BACK = "ButtonBack";									// Back         Button
        protected const string TXT_BUTTON_UPDATE = "BtnHeaderUpdate";						// Aktualisieren  Button
        protected const string TXT_SWITCH_OFF = "SwitchOff";										// Aus
        protected const string TXT_SWITCH_ON = "SwitchOn";										// An
        protected const string TXT_SCENE_NAME = "SceneName";										// Name der Szene
        protected const string TXT_DO_SELECT_SCENE = "TxtDoSelectScene";				// Szenen anlegen, ändern
        protected const string TXT_OPTIONS = "TxtOptions";											// Optionen
        protected const string TXT_NAME = "TxtName";													// Name
        protected const string TXT_DATE_CREADED = "TxtDateCreated";							// Erstellungsdatum
        protected const string TXT_RAMPE = "TxtRampe";												// Rampe
        protected const string TXT_MASTER = "TxtMaster";											// Master
        protected const string TXT_START_MASTER = "TxtStartMaster";						// DMX-Gruppen Masterseite
        protected const string TXT_START_SLAVE = "TxtStartSlave";								// DMX-Gruppen Anzeigeseite
        protected const string TXT_PAGE_DMX_GROUPS_SELECT = "TxtPageDmxGroupsSelect"; // DMX-Gruppen auswählen
        protected const string TXT_DMX_GROUPS_SELECT_FILTER = "TxtDmxGroupsSelectFilter"; // Gruppe 1,2,3, ...
        protected const string TXT_VERSION_DMXG3 = "TxtVersionDmxGate3";
        protected const string TXT_VERSION_XPORTPRO = "TxtVersionXportPro";
        protected const string TXT_VERSION_REMOTE = "TxtVersionRemote";
        protected const string TXT_VERSION_GATEWAY = "TxtVersionGateway";
        protected const string TXT_DMX_DIAGNOSE = "TxtDmxDiagnose";
        protected const string TXT_DMX_DIAGNOSE_ON_OFF = "TxtDmxDiagnoseOnOff";
        protected const string TXT_DMX_DIAGNOSE_CHANNEL = "TxtDmxDiagnoseChannel";
        protected const string TXT_DMX_DIAGNOSE_VALUE = "TxtDmxDiagnoseValue";
        protected const string BTN_DMX_GROUPS_SELECT = "BtnDmxGroupsSelect";					// Gruppen auswählen
        protected const string BTN_SCENE_CREATE = "BtnSceneCreate";										// Szene anlegen   
        protected const string BTN_SCENE_DELETE = "BtnSceneDelete";										// Szene löschen
        protected const string BTN_SCENE_SAVE = "BtnSceneSave";												// Szene speichern
        protected const string BTN_ACCEPT_DMX_GROUPS = "BtnAcceptDmxGroups";					// Auswahl übernehmen
        protected const string BTN_RECALL_SZENE = "BtnRecallScene";										// Szene abrufen
        protected const string BTN_DIAG_ACCEPT = "BtnDiagAccept";											// Einstellungen für DMX-Diagnose übernehmen

        /// <summary>
        /// Unlike the protected text IDs these are public, so code outside this class hierarchy can
        /// refer to them. They are registered in the same collection as the labels in
        /// AddTextSelectIDS. Per their comments several of the messages carry a '%s' slot for a
        /// scene name.
        /// </summary>
        public const string TXT2_NO_NAME_DEFINED = "TXT2_NO_NAME_DEFINED";          // Kein Name vergeben.
        public const string TXT2_NO_DMXGRP_DEFINED = "TXT2_NO_DMXGRP_DEFINED";      // Eine DMX-Gruppe wählen.
        public const string TXT2_SCENE_NAME_EXISTS = "TXT2_SCENE_NAME_EXISTS";      // Der Name '%s' ist bereits vergeben.
        public const string TXT2_SCENE_SAVED = "TXT2_SCENE_SAVED";                  // Die Szene '%s' wurde gespeichert.
        public const string TXT2_SCENE_DELETED = "TXT2_SCENE_DELETED";              // Die Szene '%s' wurde gelöscht.
        public const string TXT2_QUESTION_SCENE_DELETE = "TXT2_QUESTION_SCENE_DELETE";  // Wollen Sie die Szene '%s' reallöschen?
        public const string TXT2_WRONG_CHARSET = "TXT2_WRONG_CHARSET";              // Der Szenen-Name enthält unzulässige Zeichen.
        public const string TXT2_CHANNEL_CONFLICT = "TXT2_CHANNEL_CONFLICT";        // Die KNX-Kommunikations-Objekte sind mit anderen DMX-Kanälen vernetzt.

        #endregion




        protected const string TXT_BRBRBR = "<br><br><br><br><br><br><br><br><br><br><br><br>";


        // *** jQuery Mobile Artefacte ***

        protected const string JQUERY_UL = "<ul data-role=\"listview\" data-inset=\"true\" data-filter=\"false\" data-theme=\"a\" selected=\"true\">\n";


        /// <summary>
        /// Page IDs. Two of these values, PageSelectColorFromPalette and PageColorPicker, are also
        /// written as string literals in the onclick scripts of BuildPage_DMXGroup_MRGBW_Master, so
        /// changing a value here also means changing the matching literal there.
        /// </summary>
        protected const string ID_PAGE_HOME = "PageHome";
        protected const string ID_PAGE_HOME_BUTTONS = "PageHomeButtons";
        protected const string ID_PAGE_HOME_TITLE = "PageHomeTitle";
        protected const string ID_PAGE_DMX_GROUPS_MASTER = "PageDMXGroupsMaster";
        protected const string ID_PAGE_DMX_GROUPS_SLAVE = "PageDMXGroupsSlave";
        protected const string ID_PAGE_SETUP_COLOR_PALETTE = "PageSetupColorPalette";
        protected const string ID_PAGE_SELECT_COLOR_FROM_PALETTE = "PageSelectColorFromPalette";
        protected const string ID_PAGE_COLOR_PICKER = "PageColorPicker";
        protected const string ID_PAGE_SCENE_CREATE = "PageSceneCreate";
        protected const string ID_PAGE_SCENE_RECALL = "PageSceneRecall";
        protected const string ID_PAGE_SCENE_EDIT = "PageSceneEdit";
        protected const string ID_PAGE_DMX_GROUPS_SELECT = "PageDmxGroupsSelect";
        protected const string ID_PAGE_DIAGNOSE_DMX_MASTER = "PageDiagnoseDmxMaster";
        protected const string ID_PAGE_OPTIONS = "PageOptions";


        protected const string ID_INPUT_SCENE_NAME_EDIT = "InputSceneNameEdit";
        protected const string ID_INPUT_SCENE_NAME_CREATE = "InputSceneNameCreate";
        protected const string ID_INPUT_SCENE_NAME_RECALL = "InputSceneNameRecall";

        protected const string ID_AREA_COLOR_PICKER = "AreaColorPicker";
        protected const string ID_FIELD_COLOR_PICKER = "FieldColorPicker";
        protected const string ID_TITLE_PALETTE_COLOR_PICKER = "TitlePaletteColorPicker";
        protected const string ID_BUTTON_PALETTE_COLOR = "ButtonPaletteColor";
        protected const string ID_BUTTON_SELECT_COLOR = "ButtonSelectColor";
        protected const string ID_SLIDER_COLOR_PICKER_RED = "SliderColorPickerRed";
        protected const string ID_SLIDER_COLOR_PICKER_GREEN = "SliderColorPickerGreen";
        protected const string ID_SLIDER_COLOR_PICKER_BLUE = "SliderColorPickerBlue";
        protected const string ID_OPTION_RAMPE = "OptionRampe";
        protected const string ID_OPTION_MASTER = "OptionMaster";

        protected const string ID_VERSION_REMOTE = "VersionRemote";
        protected const string ID_VERSION_XPORTPRO = "VersionXPortPro";
        protected const string ID_VERSION_GATEWAY = "VersionGateway";

        protected const int MAX_COLOR_PALETTE = 16;

        #endregion KONSTANTEN

        #region VARIABLEN

        // Helper

        protected WelraTia.Ett.Data.DataConnector m_DCon;

        // Distributing Methode Variablen

        protected DMXGroupCollection m_DMXData;

        /// <summary>
        /// Entries rendered by Build_Menu into the secondary content of every group page, in list
        /// order; each item's ID becomes the name of a client setup&lt;ID&gt;() call.
        /// </summary>
        protected List<DMXGw3MenuItem> m_MenuItems;

        // Übersetzungen
        protected ETTTranslatedTextCollection m_Texte;

        protected string m_Result = null;
        protected int m_CntRefIndex = 0;
        /// <summary>
        /// Counter behind NewHtmlTokenID. It only grows, so the IDs it hands out do not repeat
        /// across all pages built by the same instance.
        /// </summary>
        protected int m_NewHtmlTokenID = 0;

        /// <summary>
        /// Ready-made header button markup, passed unchanged to each DMXGw3jQueryHeader. This class
        /// reads these fields but does not assign them, so they must be set before a page is built.
        /// </summary>
        protected string m_BackButton;
        protected string m_UpdateButton;

        /// <summary>
        /// Shared sink for polling variables: each page builder that creates a varDMXPolling
        /// appends it here once the variable has been filled. The dimming master page creates none,
        /// so the list holds one entry per other page built.
        /// </summary>
        protected listDMXPollingVars m_listDMXPollingVars;

        #endregion VARIABLEN




        public ZALNOVIO.ETT.Language.ETTTranslatedTextCollection.TextTranslator Translator = null;


        #region METHODEN


        #region Utility

        /// <summary>
        /// Adds the text select ID.
        /// </summary>
        protected void AddTextSelectIDS()
        {
            // Lists every ID that is requested from the translation collection; the builders later
            // read the texts back by these same IDs through m_Texte.Value, for example TXT_MENU in
            // Build_Menu and TXT_SWITCH_ON in the switch templates.
            m_Texte.Add(TXT_APP_TITLE);					// Titel der App 
            m_Texte.Add(TXT_LANGUAGE);					// Sprache
            m_Texte.Add(TXT_MENU);							// Menu
            m_Texte.Add(TXT_COLOR);							// Farbe
            m_Texte.Add(TXT_DMX_GROUPES);				// DMX-Gruppen
            m_Texte.Add(TXT_COLOR_PALETTE);			// Farb-Palette
            m_Texte.Add(TXT_COLOR_SELECTION);		// Farb-Auswahl
            m_Texte.Add(TXT_COLOR_TAKE);				// Farbe übernehmen
            m_Texte.Add(TXT_COLOR_R);						// R
            m_Texte.Add(TXT_COLOR_G);						// G
            m_Texte.Add(TXT_COLOR_B);						// B
            m_Texte.Add(TXT_SCENE_CREATE);			// Szene anlegen
            m_Texte.Add(TXT_SCENE_RECALL);			// Szene abrufen
            m_Texte.Add(TXT_SCENE_EDIT);				// Szene ändern
            m_Texte.Add(TXT_DMXGRPS_FILTER);		// Taster 1,2,3, ...
            m_Texte.Add(TXT_DIMMING_UP);				// heller
            m_Texte.Add(TXT_DIMMING_DOWN);			// dunkler
            m_Texte.Add(TXT_DIMMING_STOP);			// los lassen
            m_Texte.Add(TXT_COLOR_FROM_PALETTE);// Farbe aus Palette wählen
            m_Texte.Add(TXT_COLOR_FROM_PICKER);	// Farbe über Farbpicker wählen
            m_Texte.Add(TXT_BUTTON_ANWENDEN);		// Anwenden     Button
            m_Texte.Add(TXT_BUTTON_BACK);				// Zurück       Button
            m_Texte.Add(TXT_BUTTON_UPDATE);			// Aktualisieren  Button
            m_Texte.Add(TXT_SWITCH_OFF);				// Aus
            m_Texte.Add(TXT_SWITCH_ON);					// An
            m_Texte.Add(TXT_SCENE_NAME);				// Name der Szene
            m_Texte.Add(TXT_DO_SELECT_SCENE);		// Szenen anlegen, ändern
            m_Texte.Add(TXT_OPTIONS);						// Optionen
            m_Texte.Add(TXT_NAME);							// Name
            m_Texte.Add(TXT_DATE_CREADED);			// Erstellungsdatum
            m_Texte.Add(TXT_RAMPE);							// Rampe
            m_Texte.Add(TXT_MASTER);						// Master
            m_Texte.Add(TXT_START_MASTER);			// DMX-Gruppen Masterseite
            m_Texte.Add(TXT_START_SLAVE);				// DMX-Gruppen Anzeigeseite 
            m_Texte.Add(TXT_PAGE_DMX_GROUPS_SELECT);
            m_Texte.Add(TXT_DMX_GROUPS_SELECT_FILTER);
            m_Texte.Add(TXT_VERSION_DMXG3);
            m_Texte.Add(TXT_VERSION_XPORTPRO);
            m_Texte.Add(TXT_VERSION_REMOTE);
            m_Texte.Add(TXT_VERSION_GATEWAY);
            m_Texte.Add(TXT_DMX_DIAGNOSE);
            m_Texte.Add(TXT_DMX_DIAGNOSE_ON_OFF);
            m_Texte.Add(TXT_DMX_DIAGNOSE_CHANNEL);
            m_Texte.Add(TXT_DMX_DIAGNOSE_VALUE);
            m_Texte.Add(BTN_DMX_GROUPS_SELECT);			// Gruppen auswählen
            m_Texte.Add(BTN_SCENE_CREATE);					// Szene anlegen   
            m_Texte.Add(BTN_SCENE_DELETE);					// Szene löschen
            m_Texte.Add(BTN_SCENE_SAVE);						// Szene speichern
            m_Texte.Add(BTN_ACCEPT_DMX_GROUPS);			// Auswahl übernehmen
            m_Texte.Add(BTN_RECALL_SZENE);					// Szene abrufen
            m_Texte.Add(BTN_DIAG_ACCEPT);           // Einstellungen für DMX-Diagnose übernehmen

            // The message IDs go into the same collection as the UI labels, so a single lookup
            // through m_Texte serves both kinds of text.
            m_Texte.Add(TXT2_NO_NAME_DEFINED);
            m_Texte.Add(TXT2_NO_DMXGRP_DEFINED);
            m_Texte.Add(TXT2_SCENE_NAME_EXISTS);
            m_Texte.Add(TXT2_SCENE_SAVED);
            m_Texte.Add(TXT2_SCENE_DELETED);
            m_Texte.Add(TXT2_QUESTION_SCENE_DELETE);
            m_Texte.Add(TXT2_WRONG_CHARSET);
            m_Texte.Add(TXT2_CHANNEL_CONFLICT);
        }

        /// <summary>
        ///  Baut die Datenbank aus dem String auf
        /// </summary>
        /// <param name="_XMLData">XML-Datei, die erzeugt wurde mit serialize</param>
        /// <returns></returns>
        protected DMXGroupCollection BuildDataBase(string _XMLData)
        {
            // Stays null unless deserialization completes; that null is what callers get back on
            // any failure, so they must check the result.
            DMXGroupCollection XMLObject = null;

            XmlSerializer ser = null;
            XmlTextReader r = null;

            try
            {
                // The serializer is built for the root type DMXGroupCollection, so the input must
                // be XML produced by serializing that type; any other root element makes
                // Deserialize throw, and the catch below reports it.
                ser = new XmlSerializer(typeof(DMXGroupCollection));

                r = new XmlTextReader(new StringReader(_XMLData));
                // With XmlResolver set to null the reader fetches no external DTDs or entities
                // that the text might reference, so parsing depends only on the given string.
                r.XmlResolver = null;

                XMLObject = (DMXGroupCollection)ser.Deserialize(r);
                // Close is reached only on the success path; when an exception is thrown the
                // reader is simply dropped in finally without being closed.
                r.Close();
            }
            catch (Exception ex)
            {
                // Malformed XML, a wrong root element or a null input string (StringReader rejects
                // null) are all reported here through the logging base class rather than
                // propagated, and the method then returns null.
                base.fireMsgException(ex);
            }
            finally
            {
                r = null;
                ser = null;
            }


            return XMLObject;
        }


        protected DMXChannel GetDMXChannel(DMXGroup _group, DMXChannelType _Type)
        {
            try
            {
                // Linear scan that returns the first channel whose Type matches, so later channels
                // of the same type are never returned. Example: for channels [Red, White, White]
                // and type White the channel at index 1 is returned. The empty catch turns any
                // failure during the scan, such as a missing channel list, into the same null
                // result as "not found".
                for (int i = 0; i < _group.Channels.Count; i++)
                {
                    if (_group.Channels[i].Type == _Type)
                    {
                        return _group.Channels[i];
                    }
                }
            }
            catch
            {
                // Kommt vor, wenns nicht da ist
            }
            // Null means either no channel of that type or a failed lookup; the RGBMWX builders
            // test for null and skip their slider in that case.
            return null;
        }


        protected string Build_MenuEntry(string _ID, string _Text)
        {
            // The link's onclick calls a client function named from the ID. Example: ID "PageHome"
            // produces setupPageHome(), so each menu ID needs a matching setup function in the
            // page script. _Text is inserted as content without encoding.
            Token aLink = new Token_a();
            aLink.EndWithNewLine = false;
            aLink.Add_onclick("setup" + _ID + "()");
            aLink.AddContent(_Text);
            Token li = new Token_li();
            li.AddContent(aLink);
            return li.Build();
        }

        /// <summary>
        /// Same setup&lt;ID&gt;() wiring as Build_MenuEntry, but the caption is placed as an h3
        /// inside a one-cell table, giving a larger list entry. _Text is concatenated straight into
        /// the markup string.
        /// </summary>
        protected string Build_PageEntry(string _ID, string _Text)
        {
            Token li = new Token_li();
            Token aLink = new Token_a();
            aLink.EndWithNewLine = false;
            aLink.Add_onclick("setup" + _ID + "()");
            aLink.AddContent("<table><tr><td><h3>" + _Text + "</h3></td></tr></table>");
            li.AddContent(aLink);
            return li.Build();
        }


        /// <summary>
        /// Build_Menu
        /// </summary>
        /// <returns></returns>
        protected string Build_Menu()
        {
            // Builds a collapsible block, collapsed by default and fixed in position, holding a
            // listview: a divider row captioned with the translated TXT_MENU text, then one entry
            // per m_MenuItems item in list order. Every page builder stores this string in its
            // Secondary content, so the menu is rebuilt for each page.
            Token divPopupMenu = new Token_div();

            divPopupMenu.Add__data_role__collapsible();
            divPopupMenu.Add__data_collapsed(true);
            divPopupMenu.Add__data_theme__b();
            divPopupMenu.Add__data_content_theme__d();
            divPopupMenu.Add__data_position__fixed();
            divPopupMenu.Add_style("background-color:#E4E4E4");

            Token h3 = new Token_h3();
            h3.AddAttribute("style", "display:none");
            divPopupMenu.AddContent(h3);

            Token ulMenu = new Token_ul();
            ulMenu.Add__data_role__listview();
            ulMenu.Add__data_theme__c();
            ulMenu.Add__data_divider_theme__d();

            Token liMenu = new Token_li();
            liMenu.Add__data_role__list_divider();
            liMenu.AddContent(m_Texte.Value(TXT_MENU));
            ulMenu.AddContent(liMenu);

            // An empty m_MenuItems still yields the divider row on its own, while a null list
            // makes the foreach throw.
            foreach (DMXGw3MenuItem menuItem in m_MenuItems)
            {
                ulMenu.AddContent(Build_MenuEntry(menuItem.ID, menuItem.Text));
            }

            divPopupMenu.AddContent(ulMenu);
            return divPopupMenu.Build();
        }

        /// <summary>
        /// Adds the slider to page color picker.
        /// </summary>
        /// <param name="_idSlider">The id slider.</param>
        /// <param name="_txtSlider">The text slider.</param>
        /// <returns></returns>
        protected string AddSliderToPageColorPicker(string _idSlider, string _txtSlider)
        {
            // Every slider made here calls the same client function updatePickerFromSlider() on
            // change, so the colour sliders are told apart only by _idSlider, which is also the
            // label's for target and the input's id.
            string _onChange = "updatePickerFromSlider()";

            Token Slider = Build_jQuery_Slider(_idSlider, _txtSlider, _onChange);

            return Slider.Build();
        }

        protected string BuildDMXGroupRefFromIndex(int Idx)
        {
            // Example: index 3 gives "DMXGroup_3".
            return string.Format("DMXGroup_{0}", Idx);
        }


        protected string NewHtmlTokenID()
        {
            // Pre-increment, so the first ID issued is "1", the next "2", and so on. The IDs are
            // bare numbers and are distinct only with respect to this counter, not to tags coming
            // from the data.
            m_NewHtmlTokenID++;
            return string.Format("{0}", m_NewHtmlTokenID);
        }



        /// <summary>
        /// Build_jQuery_Button
        /// </summary>
        /// <param name="_tokenId"></param>
        /// <param name="_onClick"></param>
        /// <param name="_text"></param>
        /// <returns></returns>
        protected static Token Build_jQuery_Button(string _tokenId, string _onClick, string _text)
        {
            // Returns the token without rendering it, so the caller can still add attributes or
            // nest it before calling Build. The data-role button attribute makes jQuery Mobile
            // style the anchor as a button.
            Token Button = new Token_a();

            Button.Add__data_role__button();
            Button.Add_id(_tokenId);
            Button.Add_onclick(_onClick);
            Button.AddContent(_text);

            return Button;
        }

        /// <summary>
        /// Build_jQuery_Slider
        /// </summary>
        /// <param name="_idSlider"></param>
        /// <param name="_txtSlider"></param>
        /// <param name="_onChange"></param>
        /// <returns></returns>
        protected static Token Build_jQuery_Slider(string _idSlider, string _txtSlider, string _onChange)
        {
            // Two-cell inline table: a 60px cell with a label whose for attribute points at
            // _idSlider, and a full-width cell with a range input from 0 to 255 that starts at 0
            // and calls _onChange. The table is returned unrendered; AddSliderToPageColorPicker
            // calls Build on it.
            Token t_table_1 = new Token_table(Token.Type.Inline);

            Token t_tr_1 = new Token_tr(Token.Type.Inline);
            t_tr_1.EndWithNewLine = false;

            Token t_td_1 = new Token_td();
            t_td_1.Add_width("60px");
            Token t_label = new Token_label();
            t_label.EndWithNewLine = false;
            t_label.Add_for(_idSlider);
            t_label.AddContent(_txtSlider);
            t_td_1.AddContent(t_label);

            t_tr_1.AddContent(t_td_1);

            t_td_1 = new Token_td(Token.Type.Inline);
            t_td_1.EndWithNewLine = false;
            t_td_1.Add_width("100%");
            Token t_input = new Token_input();
            t_input.Add_type_range();
            t_input.Add_name_slider();
            t_input.Add_onchange(_onChange);
            t_input.Add_id(_idSlider);
            t_input.Add_value(0);
            t_input.Add_min(0);
            t_input.Add_max(255);
            t_td_1.AddContent(t_input);

            t_tr_1.AddContent(t_td_1);

            t_table_1.AddContent(t_tr_1);

            return t_table_1;
        }

        #endregion Utility


        #region DMX_Groups

        #region Control-Templates

        /// <summary>
        /// Templates für Master
        /// </summary>

        private void Build_RGBMWX_MasterChannel(DMXGroup _DMXGroup, Token _Parent, varDMXPolling _Polling)
        {
            // Uses only the first Master channel that GetDMXChannel finds; if the group has none,
            // nothing is added and no polling item is registered. The slider's id and name are the
            // value object's tag, and that same tag is registered with the object number for Value
            // polling, pairing the input with its object.
            DMXChannel chMasters = GetDMXChannel(_DMXGroup, DMXChannelType.Master);
            if (chMasters != null)
            {
                var Tag = chMasters.KNXObjValue.Tag;
                var Text = chMasters.Name;
                var Nr = chMasters.KNXObjValue.Nummer;
                var NrStr = Nr.ToString();

                Token label = new Token_label();
                label.Add_for(Tag);
                label.AddContent(Text);
                Token input = new Token_input();
                input.Add_type("range");
                input.Add_name(Tag);
                input.Add_id(Tag);
                input.Add_value(0);
                input.Add_min(0);
                input.Add_max(255);
                input.Add_step(1);
                // The tag is written into the script without quotes and followed by the object
                // number. Example: tag T5 and number 12 give handleMRGBWChannel(T5,12), so the
                // client receives the tag as an expression, not as a string literal.
                input.Add_onchange("handleMRGBWChannel(" + Tag + "," + NrStr + ")");

                Token divAllStuff = new Token_div();
                // JQUERY_UL opens the list as raw text and the literal closing tags below finish
                // it, so the opening and closing strings have to stay paired when this block is
                // edited.
                divAllStuff.AddContent(JQUERY_UL);
                divAllStuff.AddContent("<li>\n");
                divAllStuff.AddContent(label);
                divAllStuff.AddContent(input);
                divAllStuff.AddContent("</li>\n");
                divAllStuff.AddContent("</ul>\n");
                _Parent.AddContent(divAllStuff);

                _Polling.Add(new PollingItem(Tag, Nr, PollingType.Value));
            }
        }

        private void Build_RGBMWX_WhiteChannel(DMXGroup _DMXGroup, Token _Parent, varDMXPolling _Polling)
        {
            // Same layout, onchange handler and Value polling as the master slider above, applied
            // to the first channel of type White.
            DMXChannel chBlue = GetDMXChannel(_DMXGroup, DMXChannelType.White);
            if (chBlue != null)
            {
                var Tag = chBlue.KNXObjValue.Tag;
                var Text = chBlue.Name;
                var Nr = chBlue.KNXObjValue.Nummer;
                var NrStr = Nr.ToString();

                Token label = new Token_label();
                label.Add_for(Tag);
                label.AddContent(Text);
                Token input = new Token_input();
                input.Add_type("range");
                input.Add_name(Tag);
                input.Add_id(Tag);
                input.Add_value(0);
                input.Add_min(0);
                input.Add_max(255);
                input.Add_step(1);
                input.Add_onchange("handleMRGBWChannel(" + Tag + "," + NrStr + ")");

                Token divAllStuff = new Token_div();
                divAllStuff.AddContent(JQUERY_UL);
                divAllStuff.AddContent("<li>\n");
                divAllStuff.AddContent(label);
                divAllStuff.AddContent(input);
                divAllStuff.AddContent("</li>\n");
                divAllStuff.AddContent("</ul>\n");
                _Parent.AddContent(divAllStuff);

                _Polling.Add(new PollingItem(Tag, Nr, PollingType.Value));
            }
        }



        /// <summary>
        /// Three stacked buttons call handleDimmingUp, handleDimmingStop and handleDimmingDown with
        /// the channel's dimming object number, so the channel must have a non-null KNXObjDimming.
        /// No polling item is registered for dimming, and the method returns nothing.
        /// </summary>
        private void Build_Default_Dimming(Token _Parent, DMXChannel _Channel)
        {
            Token TD_1 = new Token_td();
            TD_1.Add_style("width:100%");
            TD_1.AddContent("<h3>" + _Channel.Name + "</h3>");

            Token BUTTON_1 = new Token_a();
            BUTTON_1.Add__data_role__button();
            BUTTON_1.Add__data_icon__arrow_u();
            BUTTON_1.Add_onclick("handleDimmingUp(" + _Channel.KNXObjDimming.Nummer + ")");
            BUTTON_1.AddContent(m_Texte.Value(TXT_DIMMING_UP));

            Token BUTTON_2 = new Token_a();
            BUTTON_2.Add__data_role__button();
            BUTTON_2.Add_onclick("handleDimmingStop(" + _Channel.KNXObjDimming.Nummer + ")");
            BUTTON_2.AddContent(m_Texte.Value(TXT_DIMMING_STOP));

            Token BUTTON_3 = new Token_a();
            BUTTON_3.Add__data_role__button();
            BUTTON_3.Add__data_icon__arrow_d();
            BUTTON_3.Add_onclick("handleDimmingDown(" + _Channel.KNXObjDimming.Nummer + ")");
            BUTTON_3.AddContent(m_Texte.Value(TXT_DIMMING_DOWN));

            Token CNTRL_GROUP = new Token_div();
            CNTRL_GROUP.Add__data_role__controlgroup();
            CNTRL_GROUP.Add__data_type_vertical();
            CNTRL_GROUP.Add_align_center();
            CNTRL_GROUP.Add_style("min-width:100px");
            CNTRL_GROUP.AddContent(BUTTON_1);
            CNTRL_GROUP.AddContent(BUTTON_2);
            CNTRL_GROUP.AddContent(BUTTON_3);

            Token TD_2 = new Token_td(Token.Type.Normal);
            TD_2.Add_align_right();
            TD_2.Add_style("min-width:100px");
            TD_2.AddContent(CNTRL_GROUP);

            Token TR = new Token_tr(Token.Type.Normal);
            TR.AddContent(TD_1);
            TR.AddContent(TD_2);

            Token TABLE = new Token_table(Token.Type.Inline);
            TABLE.AddContent(TR);

            // The table is wrapped in its own single-item list written as raw strings, unlike the
            // page-level layouts that build a Token_ul.
            _Parent.AddContent(JQUERY_UL);
            _Parent.AddContent("<li>\n");
            _Parent.AddContent(TABLE);
            _Parent.AddContent("</li>\n");
            _Parent.AddContent("</ul>\n");
        }


        /// <summary>
        /// Renders a full-width name/value row using the versiontextL and versiontextR classes. The
        /// value cell gets an id only when _TokenID is given, so only then can it be addressed by
        /// that id.
        /// </summary>
        protected void Build_Default_Text_jQuery(Token _Parent, string _TokenID, string _Name, string _Value)
        {
            Token td_name = new Token_td();
            td_name.Add_class("versiontextL");
            td_name.AddContent(_Name);

            Token td_value = new Token_td();
            td_value.Add_class("versiontextR");
            if (!string.IsNullOrEmpty(_TokenID)) td_value.Add_id(_TokenID);
            // A null or empty value is replaced with &nbsp; so the value cell always has content.
            if (string.IsNullOrEmpty(_Value)) _Value = "&nbsp;";
            td_value.AddContent(_Value);

            Token tr = new Token_tr();
            tr.AddContent(td_name);
            tr.AddContent(td_value);

            Token table = new Token_table();
            table.Add_width("100%");
            table.AddContent(tr);

            _Parent.AddContent(table);
        }

        /// <summary>
        /// Builds an off/on slider select with off as the first option and selected index 0, placed
        /// in its own single-item list next to an h3 caption. The select's id is _TokenID. The
        /// onchange attribute is written only for a non-empty handler, which is how the slave
        /// variant ends up without one.
        /// </summary>
        protected void Build_Default_Switch_jQuery(Token _Parent, string _TokenID, string _Name, string _onchange)
        {
            Token h3 = new Token_h3(false);
            h3.AddContent(_Name);

            Token td_1 = new Token_td();
            td_1.Add_style("width:100%");
            td_1.AddContent(h3);

            Token option_off = new Token_option();
            option_off.Add_name("_off");
            option_off.Add_value("off");
            option_off.AddContent(m_Texte.Value(TXT_SWITCH_OFF));

            Token option_on = new Token_option();
            option_on.Add_name("_on");
            option_on.Add_value("on");
            option_on.AddContent(m_Texte.Value(TXT_SWITCH_ON));

            Token select = new Token_select(Token.Type.Normal);
            select.Add__data_role__slider();
            select.Add_selectedIndex(0);
            select.Add_id(_TokenID);

            if (!string.IsNullOrEmpty(_onchange))
            {
                select.Add_onchange(_onchange);
            }

            select.AddContent(option_off);
            select.AddContent(option_on);

            Token td_2 = new Token_td();
            td_2.Add_style("min-width:100px");
            td_2.AddContent(select);

            Token tr = new Token_tr();
            tr.AddContent(td_1);
            tr.AddContent(td_2);

            Token table = new Token_table();
            table.AddContent(tr);

            _Parent.AddContent(JQUERY_UL);
            _Parent.AddContent("<li>\n");
            _Parent.AddContent(table);
            _Parent.AddContent("</li>\n");
            _Parent.AddContent("</ul>\n");
        }

        /// <summary>
        /// The switch's HTML ID is the KNX switch tag. It is returned so callers can register it
        /// for polling. Only the master variant gets an onchange handler, so slave switches only
        /// show status.
        /// </summary>
        protected string Build_Default_Switch_Base(Token _Parent, DMXChannel _Channel, bool _Master)
        {
            string TagName1 = _Channel.KNXObjSwitch.Tag;
            string _onchange = _Master ? "handleSwitch(" + TagName1 + "," + _Channel.KNXObjSwitch.Nummer + ")" : null;

            Build_Default_Switch_jQuery(_Parent, TagName1, _Channel.Name, _onchange);

            return TagName1;
        }

        /// <summary>
        /// Master- und Slave-Templates
        /// </summary>

        private string Build_Default_Switch_Master(Token _Parent, DMXChannel _Channel)
        {
            return Build_Default_Switch_Base(_Parent, _Channel, true);
        }

        private string Build_Default_Switch_Slave(Token _Parent, DMXChannel _Channel)
        {
            return Build_Default_Switch_Base(_Parent, _Channel, false);
        }



        /// <summary>
        /// A channel without a value tag gets a generated numeric ID from NewHtmlTokenID so label
        /// and input still pair up; that ID is returned and becomes the polling target. The master
        /// variant adds handleValue(tag,number) as onchange, the slave variant none. With _buildUL
        /// false the li is appended bare so the caller can gather several sliders into one list
        /// that it opens and closes itself.
        /// </summary>
        private string Build_Default_Value_Base(Token _Parent, DMXChannel _Channel, bool _Master, bool _buildUL)
        {
            string TagName1 = _Channel.KNXObjValue.Tag;
            if (string.IsNullOrEmpty(TagName1)) TagName1 = NewHtmlTokenID();
            string KO_No1 = _Channel.KNXObjValue.Nummer.ToString();

            Token label = new Token_label();
            label.Add_for(TagName1);
            label.AddContent("<h3>" + _Channel.Name + "</h3>");

            Token input = new Token_input();
            input.Add_type("range");
            input.Add_name(TagName1);
            input.Add_id(TagName1);
            input.Add_value(0);
            input.Add_min(0);
            input.Add_max(255);
            input.Add_step(1);
            if (_Master) input.Add_onchange("handleValue(" + TagName1 + "," + KO_No1 + ")");

            Token div = new Token_div();
            div.AddContent(label);
            div.AddContent(input);

            // Soll ein eigenes UL-Objekt erzeugt werden?
            if (_buildUL) _Parent.AddContent(JQUERY_UL);

            _Parent.AddContent("<li>\n");
            _Parent.AddContent(div);
            _Parent.AddContent("</li>\n");
            
            // Soll ein eigenes UL-Objekt erzeugt werden?
            if (_buildUL) _Parent.AddContent("</ul>\n");

            return TagName1;
        }

        /// <summary>
        /// The overloads without _buildUL pass true, so each slider built through them sits in its
        /// own list.
        /// </summary>
        private string Build_Default_Value_Master(Token _Parent, DMXChannel _Channel, bool _buildUL)
        {
            return Build_Default_Value_Base(_Parent, _Channel, true, _buildUL);
        }
        private string Build_Default_Value_Master(Token _Parent, DMXChannel _Channel)
        {
            return Build_Default_Value_Base(_Parent, _Channel, true, true);
        }

        private string Build_Default_Value_Slave(Token _Parent, DMXChannel _Channel, bool _buildUL)
        {
            return Build_Default_Value_Base(_Parent, _Channel, false, _buildUL);
        }

        private string Build_Default_Value_Slave(Token _Parent, DMXChannel _Channel)
        {
            return Build_Default_Value_Base(_Parent, _Channel, false, true);
        }

        #endregion Control-Templates

        #region DMX_Groups_HTML

        /// <summary>
        /// Reads only Channels[0] and its KNXObjSwitch, so the group must have at least one channel
        /// and that channel a switch object. The select's id is the switch tag, it is registered
        /// for Switch polling in polling_&lt;ref&gt;, and its onchange calls handleSwitch with the
        /// tag and object number.
        /// </summary>
        protected string BuildPage_DMXGroup_Switch_Master(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Switch_Master: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelName = _DMXGroup.Channels[0].Name;

            string pollingVarName = "polling_" + _refDMXGroup;
            varDMXPolling thisPollingVar = new varDMXPolling(pollingVarName);

            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            // This header constructor also receives the update button and the polling variable
            // name; the slave pages use a two-argument constructor without them.
            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton, m_UpdateButton, pollingVarName);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            // Column group: the first column takes the full width for the caption, the second
            // keeps at least 100px for the switch.
            Token TD_2a = new Token_col();
            TD_2a.Add_width("100%");

            Token TD_2b = new Token_col();
            TD_2b.Add_style("min-width:100px");

            Token COLGROUP_1 = new Token_colgroup(false);
            COLGROUP_1.AddContent(TD_2a);
            COLGROUP_1.AddContent(TD_2b);

            Token h3 = new Token_h3(false);
            h3.AddContent(DMXChannelName);

            Token p = new Token_p(false);
            p.AddContent(DMXGroupName);

            Token TD_1 = new Token_td();
            TD_1.AddContent(h3);
            TD_1.AddContent(p);

            Token option_off = new Token_option();
            option_off.Add_name("_off");
            option_off.Add_value("off");
            option_off.AddContent(m_Texte.Value(TXT_SWITCH_OFF));

            Token option_on = new Token_option();
            option_on.Add_name("_on");
            option_on.Add_value("on");
            option_on.AddContent(m_Texte.Value(TXT_SWITCH_ON));

            Token select = new Token_select(Token.Type.Normal);
            select.Add__data_role__slider();
            select.Add_selectedIndex(0);
            string switchTag = _DMXGroup.Channels[0].KNXObjSwitch.Tag;
            thisPollingVar.Add(new PollingItem(switchTag, _DMXGroup.Channels[0].KNXObjSwitch.Nummer, PollingType.Switch));
            select.Add_id(switchTag);
            select.Add_onchange("handleSwitch(" + switchTag + "," + _DMXGroup.Channels[0].KNXObjSwitch.Nummer + ")");

            select.AddContent(option_off);
            select.AddContent(option_on);

            Token TD_2 = new Token_td(Token.Type.Normal);
            TD_2.Add_align_right();
            TD_2.Add_style("min-width:100px");
            TD_2.AddContent(select);

            Token TR = new Token_tr(Token.Type.Normal);
            TR.AddContent(TD_1);
            TR.AddContent(TD_2);

            Token TABLE = new Token_table(Token.Type.Inline);
            TABLE.AddContent(COLGROUP_1);
            TABLE.AddContent(TR);

            Token LI = new Token_li();
            LI.AddContent(TABLE);

            // A Token_ul carrying the same listview attributes that JQUERY_UL spells out as raw
            // text.
            Token UL = new Token_ul();
            UL.Add__data_role__listview();
            UL.Add__data_inset(true);
            UL.Add__data_filter(false);
            UL.Add__data_theme__a();
            UL.Add_selected(true);
            UL.AddContent(LI);

            refContent.Primary = UL.Build();
            refContent.Secondary = Build_Menu();
            refRootPage.AddContent(refContent);

            // The page's polling variable goes into the shared list; the returned string contains
            // only the page markup.
            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Dimming page for Channels[0]: three buttons drive its KNXObjDimming by object number.
        /// Unlike the other page builders it creates no polling variable and uses the header
        /// constructor that takes the group Tag, name and back button only.
        /// </summary>
        protected string BuildPage_DMXGroup_Dimming_Master(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Dimming_Master: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelName = _DMXGroup.Channels[0].Name;


            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(_DMXGroup.Tag, DMXGroupName, m_BackButton);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            Token h3 = new Token_h3(false);
            h3.AddContent(DMXChannelName);

            Token p = new Token_p(false);
            p.AddContent(DMXGroupName);

            Token TD_1 = new Token_td();
            TD_1.Add_style("width:100%");
            TD_1.AddContent(h3);
            TD_1.AddContent(p);


            Token BUTTON_1 = new Token_a();
            BUTTON_1.Add__data_role__button();
            BUTTON_1.Add__data_icon__arrow_u();
            BUTTON_1.Add_onclick("handleDimmingUp(" + _DMXGroup.Channels[0].KNXObjDimming.Nummer + ")");
            BUTTON_1.AddContent(m_Texte.Value(TXT_DIMMING_UP));

            Token BUTTON_2 = new Token_a();
            BUTTON_2.Add__data_role__button();
            BUTTON_2.Add_onclick("handleDimmingStop(" + _DMXGroup.Channels[0].KNXObjDimming.Nummer + ")");
            BUTTON_2.AddContent(m_Texte.Value(TXT_DIMMING_STOP));

            Token BUTTON_3 = new Token_a();
            BUTTON_3.Add__data_role__button();
            BUTTON_3.Add__data_icon__arrow_d();
            BUTTON_3.Add_onclick("handleDimmingDown(" + _DMXGroup.Channels[0].KNXObjDimming.Nummer + ")");
            BUTTON_3.AddContent(m_Texte.Value(TXT_DIMMING_DOWN));

            Token CNTRL_GROUP = new Token_div();
            CNTRL_GROUP.Add__data_role__controlgroup();
            CNTRL_GROUP.Add__data_type_vertical();
            CNTRL_GROUP.Add_align_center();
            CNTRL_GROUP.Add_style("min-width:100px");
            CNTRL_GROUP.AddContent(BUTTON_1);
            CNTRL_GROUP.AddContent(BUTTON_2);
            CNTRL_GROUP.AddContent(BUTTON_3);

            Token TD_2 = new Token_td(Token.Type.Normal);
            TD_2.Add_align_right();
            TD_2.Add_style("min-width:100px");
            TD_2.AddContent(CNTRL_GROUP);

            Token TR = new Token_tr(Token.Type.Normal);
            TR.AddContent(TD_1);
            TR.AddContent(TD_2);

            Token TABLE = new Token_table(Token.Type.Inline);
            TABLE.AddContent(TR);

            Token LI = new Token_li();
            LI.AddContent(TABLE);

            Token UL = new Token_ul();
            UL.Add__data_role__listview();
            UL.Add__data_inset(true);
            UL.Add__data_filter(false);
            UL.Add__data_theme__a();
            UL.Add_selected(true);
            UL.AddContent(LI);

            refContent.Primary = UL.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            return refRootPage.Build();
        }

        /// <summary>
        /// Single-slider page for the value object of Channels[0]: the slider's id and name are the
        /// value tag, its onchange calls handleValue(tag,number), and the same tag and number are
        /// registered for Value polling.
        /// </summary>
        protected string BuildPage_DMXGroup_Value_Master(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Value_Master: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelName = _DMXGroup.Channels[0].Name;

            string KO_Tag = _DMXGroup.Channels[0].KNXObjValue.Tag;
            string KO_No = _DMXGroup.Channels[0].KNXObjValue.Nummer.ToString();

            string pollingVarName = "polling_" + _refDMXGroup;
            varDMXPolling thisPollingVar = new varDMXPolling(pollingVarName);


            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton, m_UpdateButton, pollingVarName);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            Token label = new Token_label();
            label.Add_for(KO_Tag);
            label.AddContent(DMXChannelName);

            Token input = new Token_input();
            input.Add_type("range");
            input.Add_name(KO_Tag);
            input.Add_id(KO_Tag);
            input.Add_value(0);
            input.Add_min(0);
            input.Add_max(255);
            input.Add_step(1);
            input.Add_onchange("handleValue(" + KO_Tag + "," + KO_No + ")");
            thisPollingVar.Add(new PollingItem(KO_Tag, _DMXGroup.Channels[0].KNXObjValue.Nummer, PollingType.Value));

            Token divAllStuff = new Token_div();
            divAllStuff.AddContent(JQUERY_UL);
            divAllStuff.AddContent("<li>\n");
            divAllStuff.AddContent(label);
            divAllStuff.AddContent(input);
            divAllStuff.AddContent("</li>\n");
            divAllStuff.AddContent("</ul>\n");

            refContent.Primary = divAllStuff.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Colour page for a group with red, green and blue value channels. Page order: two buttons
        /// jumping to the palette and picker pages, the White and Master sliders, a rule and the
        /// apply button, then for each channel any dimming, switch and value controls.
        /// </summary>
        protected string BuildPage_DMXGroup_MRGBW_Master(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_MRGBW_Master: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;

            string pollingVarName = "polling_" + _refDMXGroup;
            varDMXPolling thisPollingVar = new varDMXPolling(pollingVarName);


            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton, m_UpdateButton, pollingVarName);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            string value;
            Token div = new Token_div();

            // Erstmal die Steuerbuttons
            Token TD_1 = new Token_a();
            // value is reused to assemble each onclick script and is reset to empty before each
            // button's script is built.
            value = string.Empty;
            // The group tag and a caption are stored before jumping to the sub page, so that page
            // knows which group to apply the color to. Names are encoded for a single-quoted script
            // string inside the onclick attribute.
            value += "memoryButtonForColor('" + _DMXGroup.Tag + "','" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(DMXGroupName)) + "');";
            value += "handleJumpToSubroutine('PageSelectColorFromPalette','" + _refDMXGroup + "');";
            TD_1.Add_onclick(value);
            TD_1.Add__data_role__button();
            TD_1.AddContent(m_Texte.Value(TXT_COLOR_FROM_PALETTE));

            string txtColorFromPicker = m_Texte.Value(TXT_COLOR_FROM_PICKER);
            Token TD_2 = new Token_a();
            value = string.Empty;
            value += "memoryButtonForColor('" + _DMXGroup.Tag + "','" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(txtColorFromPicker)) + "');";
            value += "handleJumpToSubroutine('PageColorPicker','" + _refDMXGroup + "');";
            TD_2.Add_onclick(value);
            TD_2.Add__data_role__button();
            TD_2.AddContent(txtColorFromPicker);

            div.AddContent(TD_1);
            div.AddContent(TD_2);

            // Jetzt die Slider
            Build_RGBMWX_WhiteChannel(_DMXGroup, div, thisPollingVar);
            Build_RGBMWX_MasterChannel(_DMXGroup, div, thisPollingVar);

            // Und zum Schluß der Anwenden-Button
            string AnwendenButtonId = _DMXGroup.Tag;
            Token AnwendenButton = new Token_a();
            value = "handleSelectedColorMRGBW()";
            AnwendenButton.Add_onclick(value);
            AnwendenButton.Add__data_role__button();
            AnwendenButton.Add_id(AnwendenButtonId);
            AnwendenButton.AddContent(m_Texte.Value(TXT_BUTTON_ANWENDEN));
            div.AddContent("<hr>");
            div.AddContent(AnwendenButton);


            // The flags mark that the first value channel of each type has been consumed. Example:
            // Red, Red, Green, Blue, White, Master, all with values: the first Red, the Green,
            // Blue, White and Master get no slider in the loop, while the second Red gets a plain
            // value slider with Value polling. White and Master are skipped because their sliders
            // were added above.
            bool DelFlagR = false;
            bool DelFlagG = false;
            bool DelFlagB = false;
            bool DelFlagW = false;
            bool DelFlagV = false;
            string lastHtmlId = string.Empty;
            foreach (DMXChannel MyDmxChannel in _DMXGroup.Channels)
            {
                // For each channel the order is dimming, then switch, then value; every switch is
                // registered for polling, dimming controls are not.
                if (MyDmxChannel.KNXObjDimming != null)
                {
                    Build_Default_Dimming(div, MyDmxChannel);
                }
                if (MyDmxChannel.KNXObjSwitch != null)
                {
                    lastHtmlId = Build_Default_Switch_Master(div, MyDmxChannel);
                    thisPollingVar.Add(new PollingItem(lastHtmlId, MyDmxChannel.KNXObjSwitch.Nummer, PollingType.Switch));
                }

                if (MyDmxChannel.KNXObjValue != null)
                {
                    bool doIt = true;

                    if (MyDmxChannel.Type == DMXChannelType.Red)
                    {
                        if (!DelFlagR)
                        {
                            DelFlagR = true;
                            doIt = false;
                            thisPollingVar.Add(new PollingItem(AnwendenButtonId, MyDmxChannel.KNXObjValue.Nummer, PollingType.ColorR));
                        }
                    }

                    if (MyDmxChannel.Type == DMXChannelType.Green)
                    {
                        if (!DelFlagG)
                        {
                            DelFlagG = true;
                            doIt = false;
                            thisPollingVar.Add(new PollingItem(AnwendenButtonId, MyDmxChannel.KNXObjValue.Nummer, PollingType.ColorG));
                        }
                    }

                    if (MyDmxChannel.Type == DMXChannelType.Blue)
                    {
                        if (!DelFlagB)
                        {
                            DelFlagB = true;
                            doIt = false;
                            thisPollingVar.Add(new PollingItem(AnwendenButtonId, MyDmxChannel.KNXObjValue.Nummer, PollingType.ColorB));
                        }
                    }

                    if (MyDmxChannel.Type == DMXChannelType.White)
                    {
                        if (!DelFlagW)
                        {
                            DelFlagW = true;
                            doIt = false;
                        }
                    }

                    if (MyDmxChannel.Type == DMXChannelType.Master)
                    {
                        if (!DelFlagV)
                        {
                            DelFlagV = true;
                            doIt = false;
                        }
                    }

                    // Channels of other types, and repeats of any flagged type, reach this point
                    // and get an ordinary master value slider.
                    if (doIt)
                    {
                        lastHtmlId = Build_Default_Value_Master(div, MyDmxChannel);
                        thisPollingVar.Add(new PollingItem(lastHtmlId, MyDmxChannel.KNXObjValue.Nummer, PollingType.Value));
                    }


                }
            }


            refContent.Primary = div.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Generic master page: each channel contributes a value slider, a switch and dimming
        /// buttons for whichever of those objects it has, in that order. Value and switch IDs are
        /// registered for polling. A group without channels still yields a page with an empty
        /// content block and an empty polling variable.
        /// </summary>
        protected string BuildPage_DMXGroup_Default_Master(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Default_Master: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string pollingVarName = "polling_" + _refDMXGroup;
            varDMXPolling thisPollingVar = new varDMXPolling(pollingVarName);

            string lastHtmlId = string.Empty;

            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton, m_UpdateButton, pollingVarName);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            Token DIV = new Token_div();

            int cntCh = 0;
            for (cntCh = 0; cntCh < _DMXGroup.Channels.Count; cntCh++)
            {
                DMXChannel ch = _DMXGroup.Channels[cntCh];

                if (ch.KNXObjValue != null)
                {
                    lastHtmlId = Build_Default_Value_Master(DIV, ch);
                    thisPollingVar.Add(new PollingItem(lastHtmlId, ch.KNXObjValue.Nummer, PollingType.Value));
                }

                if (ch.KNXObjSwitch != null)
                {
                    lastHtmlId = Build_Default_Switch_Master(DIV, ch);
                    thisPollingVar.Add(new PollingItem(lastHtmlId, ch.KNXObjSwitch.Nummer, PollingType.Switch));
                }

                if (ch.KNXObjDimming != null)
                {
                    Build_Default_Dimming(DIV, ch);
                }

            }


            refContent.Primary = DIV.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Display copy of the switch master page: the same select is bound to the switch tag of
        /// Channels[0] and polled the same way, but it has no onchange handler and the header comes
        /// from the two-argument constructor.
        /// </summary>
        protected string BuildPage_DMXGroup_Switch_Slave(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Switch_Slave: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelName = _DMXGroup.Channels[0].Name;


            varDMXPolling thisPollingVar = new varDMXPolling("polling_" + _refDMXGroup);

            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();



            Token TD_2a = new Token_col();
            TD_2a.Add_width("100%");

            Token TD_2b = new Token_col();
            TD_2b.Add_style("min-width:100px");

            Token COLGROUP_1 = new Token_colgroup(false);
            COLGROUP_1.AddContent(TD_2a);
            COLGROUP_1.AddContent(TD_2b);

            Token h3 = new Token_h3(false);
            h3.AddContent(DMXChannelName);

            Token p = new Token_p(false);
            p.AddContent(DMXGroupName);

            Token TD_1 = new Token_td();
            TD_1.AddContent(h3);
            TD_1.AddContent(p);

            Token option_off = new Token_option();
            option_off.Add_name("_off");
            option_off.Add_value("off");
            option_off.AddContent(m_Texte.Value(TXT_SWITCH_OFF));

            Token option_on = new Token_option();
            option_on.Add_name("_on");
            option_on.Add_value("on");
            option_on.AddContent(m_Texte.Value(TXT_SWITCH_ON));

            Token select = new Token_select(Token.Type.Normal);
            select.Add__data_role__slider();
            select.Add_selectedIndex(0);
            string switchTag = _DMXGroup.Channels[0].KNXObjSwitch.Tag;

            thisPollingVar.Add(new PollingItem(switchTag, _DMXGroup.Channels[0].KNXObjSwitch.Nummer, PollingType.Switch));

            select.Add_id(switchTag);
            select.AddContent(option_off);
            select.AddContent(option_on);

            Token TD_2 = new Token_td(Token.Type.Normal);
            TD_2.Add_align_right();
            TD_2.Add_style("min-width:100px");
            TD_2.AddContent(select);


            Token TR = new Token_tr(Token.Type.Normal);
            TR.AddContent(TD_1);
            TR.AddContent(TD_2);

            Token TABLE = new Token_table(Token.Type.Inline);
            TABLE.AddContent(COLGROUP_1);
            TABLE.AddContent(TR);

            Token LI = new Token_li();
            LI.AddContent(TABLE);

            Token UL = new Token_ul();
            UL.Add__data_role__listview();
            UL.Add__data_inset(true);
            UL.Add__data_filter(false);
            UL.Add__data_theme__a();
            UL.Add_selected(true);
            UL.AddContent(LI);

            refContent.Primary = UL.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Value slider for Channels[0] with no onchange handler, so the value can only be shown,
        /// not set; the polling item is created before the page and the variable is registered at
        /// the end.
        /// </summary>
        protected string BuildPage_DMXGroup_Value_Slave(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Value_slave: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelName = _DMXGroup.Channels[0].Name;

            string KO_Tag = _DMXGroup.Channels[0].KNXObjValue.Tag;
            string KO_No = _DMXGroup.Channels[0].KNXObjValue.Nummer.ToString();


            varDMXPolling thisPollingVar = new varDMXPolling("polling_" + _refDMXGroup);
            thisPollingVar.Add(new PollingItem(KO_Tag, _DMXGroup.Channels[0].KNXObjValue.Nummer, PollingType.Value));


            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();


            Token label = new Token_label();
            label.Add_for(KO_Tag);
            label.AddContent(DMXChannelName);

            Token input = new Token_input();
            input.Add_type("range");
            input.Add_name(KO_Tag);
            input.Add_id(KO_Tag);
            input.Add_value(0);
            input.Add_min(0);
            input.Add_max(255);
            input.Add_step(1);

            Token divAllStuff = new Token_div();
            divAllStuff.AddContent(JQUERY_UL);
            divAllStuff.AddContent("<li>\n");
            divAllStuff.AddContent(label);
            divAllStuff.AddContent(input);
            divAllStuff.AddContent("</li>\n");
            divAllStuff.AddContent("</ul>\n");

            refContent.Primary = divAllStuff.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Display-only colour page showing each channel's value and switch. The first Red, Green
        /// and Blue value sliders share one list, while every other value slider gets a list of its
        /// own.
        /// </summary>
        protected string BuildPage_DMXGroup_MRGBW_Slave(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_MRGBW_Slave: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;
            string DMXChannelPrefix = string.Empty;

            varDMXPolling thisPollingVar = new varDMXPolling("polling_" + _refDMXGroup);


            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();

            Token divStuff = new Token_div();

            // showIt is true only for the first Red, Green or Blue channel. White sets it false
            // explicitly, so the first White channel is laid out like any other channel.
            bool hadRed = false;
            bool hadGreen = false;
            bool hadBlue = false;
            bool hadWhite = false;
            // Counts shown colour sliders that have a value object: the shared list opens at count
            // 1 and closes at count 3. Example: Red, Green, Blue, White: Red opens the list, Green
            // joins it, Blue closes it, and White gets its own list.
            int cntCh = 0;
            for (int i = 0; i < _DMXGroup.Channels.Count; i++)
            {
                DMXChannel ch = _DMXGroup.Channels[i];

                bool showIt = false;

                if (!hadRed)
                {
                    if (ch.Type == DMXChannelType.Red)
                    {
                        hadRed = true;
                        showIt = true;
                    }
                }
                if (!hadGreen)
                {
                    if (ch.Type == DMXChannelType.Green)
                    {
                        hadGreen = true;
                        showIt = true;
                    }

                }
                if (!hadBlue)
                {
                    if (ch.Type == DMXChannelType.Blue)
                    {
                        hadBlue = true;
                        showIt = true;
                    }
                }
                if (!hadWhite)
                {
                    if (ch.Type == DMXChannelType.White)
                    {
                        hadWhite = true;
                        showIt = false;
                    }
                }

                // Each control is built in its own try, so a channel whose value or switch object
                // fails only loses that control; the failure is logged as info and the loop
                // continues.
                try
                {
                    if (ch.KNXObjValue != null)
                    {
                        if (!showIt)
                        {
                            divStuff.AddContent(JQUERY_UL);
                        }
                        else
                        {
                            cntCh++;
                            if (cntCh == 1) divStuff.AddContent(JQUERY_UL);
                        }



                        // _buildUL is false here because the surrounding branches decide where the
                        // list opens and closes.
                        string lastHtmlId = Build_Default_Value_Slave(divStuff, ch, false);

                        if (!showIt)
                        {
                            divStuff.AddContent("</ul>\n");
                        }
                        else
                        {
                            if (cntCh == 3) divStuff.AddContent("</ul>\n");
                        }

                        // Every slider on this page, colour or not, is polled as Value; the colour
                        // polling types appear only on the master page.
                        PollingType myType = PollingType.Value;
                        thisPollingVar.Add(new PollingItem(lastHtmlId, ch.KNXObjValue.Nummer, myType));
                    }
                }
                catch (Exception ex)
                {
                    string txt = "Farb-Slider konnte nicht erstellt werden!";
                    string txt2 = Environment.NewLine + ex.Message;
                    base.fireMsgInfo("BuildPage_DMXGroup_MRGBW_Slave: '" + txt + "'" + txt2);
                }


                try
                {
                    if (ch.KNXObjSwitch != null)
                    {
                        string lastHtmlId = Build_Default_Switch_Slave(divStuff, ch);

                        PollingType myType = PollingType.Switch;
                        thisPollingVar.Add(new PollingItem(lastHtmlId, _DMXGroup.Channels[i].KNXObjSwitch.Nummer, myType));
                    }
                }
                catch (Exception ex)
                {
                    string txt = "Schalter konnte nicht erstellt werden!";
                    string txt2 = Environment.NewLine + ex.Message;
                    base.fireMsgInfo("BuildPage_DMXGroup_MRGBW_Slave: '" + txt + "'" + txt2);
                }


            }


            refContent.Primary = divStuff.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }

        /// <summary>
        /// Display-only generic page: for each channel a switch and then a value slider, the
        /// reverse of the master page's order, each registered for polling. No dimming controls are
        /// built.
        /// </summary>
        protected string BuildPage_DMXGroup_Default_Slave(DMXGroup _DMXGroup, string _refDMXGroup)
        {
            base.fireMsgDebug("BuildPage_DMXGroup_Default_Slave: '" + _DMXGroup.Name + "'");

            string DMXGroupName = _DMXGroup.Name;
            string x_Header_Id = "Title-" + _refDMXGroup;

            varDMXPolling thisPollingVar = new varDMXPolling("polling_" + _refDMXGroup);

            string lastHtmlId = string.Empty;

            DMXGw3jQueryPage refRootPage = new DMXGw3jQueryPage(_refDMXGroup, DMXGroupName);

            DMXGw3jQueryHeader refHeader = new DMXGw3jQueryHeader(DMXGroupName, m_BackButton);
            refRootPage.AddContent(refHeader);

            DMXGw3jQueryPageContent refContent = new DMXGw3jQueryPageContent();



            Token DIV = new Token_div();

            for (int i = 0; i < _DMXGroup.Channels.Count; i++)
            {
                DMXChannel ch = _DMXGroup.Channels[i];

                if (ch.KNXObjSwitch != null)
                {
                    lastHtmlId = Build_Default_Switch_Slave(DIV, ch);

                    PollingType myType = PollingType.Switch;
                    thisPollingVar.Add(new PollingItem(lastHtmlId, ch.KNXObjSwitch.Nummer, myType));
                }
                if (ch.KNXObjValue != null)
                {
                    lastHtmlId = Build_Default_Value_Slave(DIV, ch);

                    PollingType myType = PollingType.Value;
                    thisPollingVar.Add(new PollingItem(lastHtmlId, ch.KNXObjValue.Nummer, myType));

                }
            }


            refContent.Primary = DIV.Build();
            refContent.Secondary = Build_Menu();

            refRootPage.AddContent(refContent);

            m_listDMXPollingVars.Add(thisPollingVar);

            return refRootPage.Build();
        }


        // Probiert die DMXGroup anhand der Control-Templates zusammenzubauen
        protected DMXTemplateType GetDMXChannelTemplate(DMXChannel _DMXChannel)
        {
            // The first match wins in the order switch, dimming, value, status. Example: a channel
            // with both switch and value objects maps to Switch, and one with none of the four
            // maps to unknown.
            if (_DMXChannel.KNXObjSwitch != null) return DMXTemplateType.Switch;
            if (_DMXChannel.KNXObjDimming != null) return DMXTemplateType.Dimming;
            if (_DMXChannel.KNXObjValue != null) return DMXTemplateType.Value;
            if (_DMXChannel.KNXObjStatus != null) return DMXTemplateType.Status;
            return DMXTemplateType.unknown;
        }

        /// <summary>
        /// A channel of the requested type counts only when it also has a value object, so a Red
        /// channel with just a switch does not make this return true.
        /// </summary>
        protected bool hasDMXChannelType(DMXGroup _DMXGroup, DMXChannelType _Type)
        {
            foreach (DMXChannel ch in _DMXGroup.Channels)
            {
                if (ch.Type == _Type)
                {
                    if (ch.KNXObjValue != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected bool hasRGB(DMXGroup _DMXGroup)
        {
            bool isR = hasDMXChannelType(_DMXGroup, DMXChannelType.Red);
            bool isG = hasDMXChannelType(_DMXGroup, DMXChannelType.Green);
            bool isB = hasDMXChannelType(_DMXGroup, DMXChannelType.Blue);

            // The non-short-circuit & always evaluates all three lookups; the result is the same
            // as with &&.
            bool retval = isR & isG & isB;
            return retval;
        }

        /// <summary>
        /// Counts only dimming, switch and value objects; the status object is ignored. Example:
        /// switch plus status gives 1, so true; status alone gives 0, so false.
        /// </summary>
        protected bool hasOneObject(DMXChannel _DMXChannel)
        {
            int count = 0;
            if (_DMXChannel.KNXObjDimming != null) count++;
            if (_DMXChannel.KNXObjSwitch != null) count++;
            if (_DMXChannel.KNXObjValue != null) count++;
            return (count == 1);
        }

        protected DMXTemplateType GetDMXGroupTemplate(DMXGroup _DMXGroup)
        {
            // RGB is checked first, so any group with red, green and blue value channels is MRGBW,
            // whatever its channel count. Otherwise only a one-channel group whose channel has
            // exactly one dimming, switch or value object takes that channel's template; anything
            // else is unknown. Example: a single channel with switch and dimming counts 2, so
            // unknown, and one with only a status object counts 0, so Status is not returned
            // through this path.
            if (hasRGB(_DMXGroup)) return DMXTemplateType.MRGBW;

            if (_DMXGroup.Channels.Count == 1)
            {
                if (hasOneObject(_DMXGroup.Channels[0])) return GetDMXChannelTemplate(_DMXGroup.Channels[0]);
            }

            return DMXTemplateType.unknown;
        }

        #endregion DMX_Groups_HTML

        #endregion DMX_Groups

        #endregion METHODEN
    }
}
