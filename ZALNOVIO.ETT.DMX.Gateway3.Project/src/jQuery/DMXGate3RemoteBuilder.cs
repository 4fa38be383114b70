/*
 * Turns the project XML into one HTML document of jQuery Mobile pages for a browser remote of the
 * DMX gateway. Execute parses the XML into DMX groups and stamps each group and each present KNX
 * object with a token ID. It then loads translations, fills the menu list, collects page fragments
 * from the private Build_Page methods and hands them to DMXGw3HttpMain, which assembles the final
 * string. Master or slave data decides which pages and menu entries appear. Scene and palette
 * pages appear only for master data. The page builders read the fields m_DMXData, m_Texte and
 * m_MenuItems, so they only work after Execute has set them.
 */
using WelraTia.Ett.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project;
using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
  /// <summary>
  /// Keeps its per-run state in fields declared outside this class. Each Execute call overwrites
  /// the data, texts and menu of the previous call on the same instance.
  /// </summary>
  public class DMXGate3RemoteBuilder : DMXGate3RemoteBuilderHelper
  {
    #region Constructor(s)
    /// <summary>
    /// Sets up what lives as long as the object: the DataConnector from GetInstance, a new text
    /// collection that AddTextSelectIDS then works on, and the polling list that Execute later
    /// passes to the HTML builder.
    /// </summary>
    public DMXGate3RemoteBuilder()
    {
      m_Result = string.Empty;
      m_DCon = DataConnector.GetInstance();

      // The text collection must exist before Execute hands it to the Translator delegate and
      // before any m_Texte.Value lookup.
      m_Texte = new ETTTranslatedTextCollection();
      AddTextSelectIDS();

      m_listDMXPollingVars = new listDMXPollingVars();
    }
    #endregion

    #region Interface methods
    public string Execute(string _XMLData)
    {
      // Both counters are reset on every call, so a second Execute on the same instance starts
      // from the same values instead of continuing from the previous document.
      m_CntRefIndex = 1;
      m_NewHtmlTokenID = 1000;

      // When BuildDataBase yields null, an empty collection takes its place. Every group loop
      // below then runs zero times, and the fixed pages (home, diagnosis, options) are still
      // built.
      m_DMXData = BuildDataBase(_XMLData);
      if (m_DMXData == null)
        m_DMXData = new DMXGroupCollection();

      // Für DMXGroups_Master und DMXGroups_Slave tokenID erzeugen
      foreach (DMXGroup g in m_DMXData.Groups)
      {
        // Tags must be assigned before any page is built, because the builders embed them in
        // element IDs and onclick calls. Per group the group tag comes first, then for each
        // channel its switch, dimming, value and status object, skipping nulls. A group whose
        // single channel has only a switch and a value object therefore takes three token IDs.
        g.Tag = NewHtmlTokenID();
        foreach (DMXChannel c in g.Channels)
        {
          if (c.KNXObjSwitch != null)
            c.KNXObjSwitch.Tag = NewHtmlTokenID();
          if (c.KNXObjDimming != null)
            c.KNXObjDimming.Tag = NewHtmlTokenID();
          if (c.KNXObjValue != null)
            c.KNXObjValue.Tag = NewHtmlTokenID();
          if (c.KNXObjStatus != null)
            c.KNXObjStatus.Tag = NewHtmlTokenID();
        }
      }

      // Übersetzung laden, falls möglich
      if (Translator != null)
        Translator(m_Texte);

      // Allgemeine Texte
      m_BackButton   = m_Texte.Value(TXT_BUTTON_BACK);
      // The captions are read after the optional Translator call, so they reflect any translation
      // it applied. Reading them before that call would miss it.
      m_UpdateButton = m_Texte.Value(TXT_BUTTON_UPDATE);
      
      // Herausfinden, ob die DMX-Gruppen dieser DB verfügt
      bool isMaster = m_DMXData.IsMaster;

      // Menü im Browser zusammenbauen
      m_MenuItems = new List<DMXGw3MenuItem>();
      // The DMX group entry is always first. Only its target page differs: master data jumps to
      // the master group list, slave data to the slave list.
      if (isMaster)
      {
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_DMX_GROUPS_MASTER, m_Texte.Value(TXT_DMX_GROUPES)));
      }
      else
      {
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_DMX_GROUPS_SLAVE, m_Texte.Value(TXT_DMX_GROUPES)));
      }

      // Scene recall, scene edit, scene creation and colour palette entries are added only for
      // master data, in this order, before the diagnosis and options entries that every document
      // gets.
      if (isMaster) // "Szenen-aufrufen"
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_SCENE_RECALL, m_Texte.Value(TXT_SCENE_RECALL)));

      if (isMaster) // "Szenen-bearbeiten"
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_SCENE_EDIT,  m_Texte.Value(TXT_SCENE_EDIT)));

      if (isMaster) // "Neue Szene erstellen"
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_SCENE_CREATE, m_Texte.Value(TXT_SCENE_CREATE)));

      if (isMaster)
        m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_SETUP_COLOR_PALETTE, m_Texte.Value(TXT_COLOR_PALETTE)));

      // Diagnosis and options are added without a master check, so a slave document's menu holds
      // exactly three entries.
      m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_DIAGNOSE_DMX_MASTER, m_Texte.Value(TXT_DMX_DIAGNOSE)));

      m_MenuItems.Add(new DMXGw3MenuItem(ID_PAGE_OPTIONS, m_Texte.Value(TXT_OPTIONS)));

      // Rückmeldung das alles OK ist im eigenen Log-File protokollieren
      this.fireMsgDebug(string.Format("Es wurden {0} DMX-Gruppen gelesen.", m_DMXData.Groups.Count));

      // HTML-Seite aufbauen
      //-------------------------------------------------------------------------
      string appTitle = m_Texte.Value(TXT_APP_TITLE);
      // Title and language come from the text collection after translation and are passed to the
      // document shell.
      string htmlLang = m_Texte.Value(TXT_LANGUAGE);
      // The shell collects page fragments through AddContent and produces the result in Build,
      // which also receives the group data, the texts and the polling list.
      DMXGw3HttpMain html = new DMXGw3HttpMain(appTitle, htmlLang);

      //-------------------------------------------------------------------------
      html.AddContent(Build_PageHome(appTitle));

      // The home page is added first and is the only page marked selected in Build_PageHome. The
      // palette and colour picker pages follow for master data only.
      if (isMaster) html.AddContent(Build_PageColorPicker());

      if (isMaster) html.AddContent(Build_PagePaletteSetup());

      if (isMaster) html.AddContent(Build_PagePalettePickColor());

      if (isMaster) html.AddContent(Build_PageSceneCreate());

      if (isMaster) html.AddContent(Build_PageSceneRecall());

      if (isMaster) html.AddContent(Build_PageSceneEdit());

      html.AddContent(Build_PageDiagnoseDMX(isMaster));

      html.AddContent(Build_PageOptionen(isMaster));

      if (isMaster) html.AddContent(Build_PageDMXGroupsToSelect());

      // Master and slave data each get their own group list plus one page per group. The list
      // entries jump to refs built from the same group index as the pages.
      if (isMaster)
      {
        html.AddContent(Build_PageDMXGroupsMaster());
        html.AddContent(Build_PagesDMXGroupMaster());
      }
      else
      {
        html.AddContent(Build_PageDMXGroupsSlave());
        html.AddContent(Build_PagesDMXGroupSlave());
      }

      // fertige Seite konsummieren
      return html.Build(m_DMXData, m_Texte, m_listDMXPollingVars);
    }
    #endregion

    #region pages
    /// <summary>
    /// Erzeugt die Startseite mit dem Menü
    /// </summary>
    /// <returns>HTML der Startseite</returns>
    private string Build_PageHome(string _Title)
    {
      #region first create the page node
      // IsSelected marks this page as the one selected on load.
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_HOME, m_Texte.Value(TXT_APP_TITLE));
      dmxPage.IsSelected = true;
      #endregion

      #region create the page header
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(ID_PAGE_HOME_TITLE, _Title, null);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      // The menu is an inset, unfiltered mini listview. Its entries come from m_MenuItems in the
      // order Execute added them.
      Token MenuParent = new Token_ul();
      MenuParent.Add_id(ID_PAGE_HOME_BUTTONS);
      MenuParent.Add__data_role__listview();
      MenuParent.Add__data_inset(true);
      MenuParent.Add__data_filter(false);
      MenuParent.Add__data_mini(true);
      MenuParent.Add__data_theme__a();
      MenuParent.Add_selected(true);

      // Relies on Execute having filled m_MenuItems; before that the field has no list to iterate.
      foreach (DMXGw3MenuItem mitem in m_MenuItems)
      {
        MenuParent.AddContent(Build_PageEntry(mitem.ID, mitem.Text));
      }

      // Primary carries the page's own content; Secondary gets the shared Build_Menu output, as on
      // every page here.
      dmxContent.Primary = MenuParent.Build();
      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    /// <summary>
    /// page-seite zum auswählen der farbe für DMX-Gruppen
    /// </summary>
    /// <returns></returns>
    private string Build_PageColorPicker()
    {
      #region define variables
      // This title is a fixed literal, not taken from the translated texts.
      string pagetitle = "Query-Src is unknown";
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_COLOR_PICKER, pagetitle);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(ID_TITLE_PALETTE_COLOR_PICKER, pagetitle, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      //create the parent input form
      Token dlgParent = new Token_div();
      // The dialog div gets the translated title and calls hideColorPicker() from its onunload
      // attribute.
      dlgParent.Add_id(ID_AREA_COLOR_PICKER);
      dlgParent.Add_title(m_Texte.Value(TXT_COLOR_SELECTION));
      dlgParent.Add_onunload("hideColorPicker()");

      // create the value-field to show text-code
      Token valField = new Token_input();
      // The read-only field shows the colour code; clicking it calls toggleColorPicker and key
      // releases call keyupColorPicker, each with the field itself.
      valField.Add_id(ID_FIELD_COLOR_PICKER);
      valField.Add_type_text();
      valField.Add_onclick("toggleColorPicker(this)");
      valField.Add_onchange(string.Empty);
      valField.Add_onkeyup("keyupColorPicker(this)");
      valField.Add_readonly();
      dlgParent.AddContent(valField);

      // create accept-button
      Token btnParent = new Token_a();
      btnParent.Add__data_role__button();
      btnParent.Add_onclick("acceptColorFromPicker()");
      // add text to button
      btnParent.AddContent(m_Texte.Value(TXT_BUTTON_ANWENDEN));

      //add inner-content to parent-div
      dmxContent.Primary  = dlgParent.Build();
      // Fragment order: the dialog div, a line break, the slider list, then the accept button
      // last.
      dmxContent.Primary += "<br>" + Environment.NewLine;

      // The three sliders (red, green, blue) each sit in their own li inside the list opened by
      // JQUERY_UL and closed by the literal "</ul>".
      Token valParent = new Token_div();
      valParent.AddContent(JQUERY_UL);
      valParent.AddContent("<li>\n");
      valParent.AddContent(AddSliderToPageColorPicker(ID_SLIDER_COLOR_PICKER_RED,   m_Texte.Value(TXT_COLOR_R)));
      valParent.AddContent("</li>\n");
      valParent.AddContent("<li>\n");
      valParent.AddContent(AddSliderToPageColorPicker(ID_SLIDER_COLOR_PICKER_GREEN, m_Texte.Value(TXT_COLOR_G)));
      valParent.AddContent("</li>\n");
      valParent.AddContent("<li>\n");
      valParent.AddContent(AddSliderToPageColorPicker(ID_SLIDER_COLOR_PICKER_BLUE,  m_Texte.Value(TXT_COLOR_B)));
      valParent.AddContent("</li>\n");
      valParent.AddContent("</ul>\n");
      dmxContent.Primary += valParent.Build();

      // The accept button is built earlier but appended only after the sliders, so it appears
      // below them.
      dmxContent.Primary += btnParent.Build();


      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PagePaletteSetup()
    {
      #region define variables
      string title = m_Texte.Value(TXT_COLOR_PALETTE);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);

      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_SETUP_COLOR_PALETTE, title);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      // liste der palette-farb-buttons
      for (int j = 0; j < 16; j++)
      {
        // Builds sixteen palette slots, j from 0 to 15. For j = 3 the id is the palette button
        // constant plus "_3", and the click calls pickColorForPalette('3', that id). The caption
        // shows the colour text with 4, because labels count from 1.
        string id = string.Format("{0}_{1}", ID_BUTTON_PALETTE_COLOR, j);
        string onClick = string.Format("pickColorForPalette('{0}', '{1}');", j, id);

        string title2 = string.Format("{0} {1}", m_Texte.Value(TXT_COLOR), j + 1);

        Token colorButton = Build_jQuery_Button(id, onClick, title2);
        dmxContent.Primary += colorButton.Build();
      }

      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PagePalettePickColor()
    {
      #region define variables
      string title = m_Texte.Value(TXT_COLOR_PALETTE);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_SELECT_COLOR_FROM_PALETTE, title);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      // liste der palette-farb-buttons
      for (int j = 0; j < 16; j++)
      {
        // Same slot scheme as the palette setup page, with the same j from 0 to 15 and caption
        // numbering from 1, but each button calls returnColorFromPalette with its index and id.
        string id = string.Format("{0}_{1}", ID_BUTTON_SELECT_COLOR, j);
        string onClick = string.Format("returnColorFromPalette('{0}','{1}');", j, id);

        string title2 = string.Format("{0} {1}", m_Texte.Value(TXT_COLOR), j + 1);

        Token colorButton = Build_jQuery_Button(id, onClick, title2);
        dmxContent.Primary += colorButton.Build();
      }

      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageDMXGroupsMaster()
    {
      #region define variables
      string pagetitle = m_Texte.Value(TXT_DMX_GROUPES);
      string filterPlaceholder = m_Texte.Value(TXT_DMX_GROUPS_SELECT_FILTER);
      #endregion

      #region first create the page node
      // Lists every group in a filtered listview. The filter placeholder is the translated
      // selection-filter text.
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_DMX_GROUPS_MASTER, pagetitle);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(pagetitle, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      Token Entrys = new Token_ul();
      Entrys.Add__data_role__listview();
      Entrys.Add__data_inset(true);
      Entrys.Add__data_filter(true);
      Entrys.Add__data_theme__a();
      Entrys.Add__data_mini(true);
      Entrys.Add__data_filter_placeholder(filterPlaceholder);

      // Index i feeds BuildDMXGroupRefFromIndex, and Build_PagesDMXGroupMaster uses the same
      // index. Both loops walk Groups in the same order, so entry i jumps to the page built for
      // group i.
      for (int i = 0; i < m_DMXData.Groups.Count; i++)
      {
        DMXGroup group = m_DMXData.Groups[i];
        string pageRef = BuildDMXGroupRefFromIndex(i);

        // The polling update call names a script variable formed as polling_ plus the page ref.
        // Every template case appends it.
        string JavaScript = "handleMasterUpdate(polling_" + pageRef + ");";

        Token Text = new Token_h3(false);
        Text.AddContent(group.Name);

        string onClick = string.Empty;
        // Each case builds the click handler for one template. Only MRGBW adds an init call ahead
        // of the polling update.
        switch (GetDMXGroupTemplate(group))
        {
          case DMXTemplateType.Switch:
            #region
            {
              // These three cases read the first channel's switch, dimming or value object
              // respectively, so a group with that template needs a first channel carrying that
              // object.
              string cntRef = group.Channels[0].KNXObjSwitch.Nummer.ToString();
              string hexTag = group.Channels[0].KNXObjSwitch.Tag;

              onClick += JavaScript;
            }
            #endregion
            break;
          case DMXTemplateType.Dimming:
            #region Dimming
            {

              string cntRef = group.Channels[0].KNXObjDimming.Nummer.ToString();
              string hexTag = group.Channels[0].KNXObjDimming.Tag;

              onClick += JavaScript;
            }
            #endregion
            break;
          case DMXTemplateType.Value:
            #region Value
            {
              
              string cntRef = group.Channels[0].KNXObjValue.Nummer.ToString();
              string hexTag = group.Channels[0].KNXObjValue.Tag;

              onClick += JavaScript;
            }
            #endregion
            break;
          case DMXTemplateType.MRGBW:
            #region MRGBW
            {
              // Looks up the five colour channels of the group by channel type. Master and white
              // may be missing, but red, green and blue are read without a null check.
              DMXChannel ch_Master = GetDMXChannel(group, DMXChannelType.Master);
              DMXChannel ch_Red    = GetDMXChannel(group, DMXChannelType.Red);
              DMXChannel ch_Green  = GetDMXChannel(group, DMXChannelType.Green);
              DMXChannel ch_Blue   = GetDMXChannel(group, DMXChannelType.Blue);
              DMXChannel ch_White  = GetDMXChannel(group, DMXChannelType.White);

              string nrDMX_Master = "0";
              string hxTag_Master = "0";
              // A missing master channel leaves both master values at "0". Any exception while
              // reading them is written to the console and the defaults are kept.
              try
              {
                if (ch_Master != null)
                {
                  nrDMX_Master = ch_Master.KNXObjValue.Tag;
                  hxTag_Master = ch_Master.KNXObjValue.Nummer.ToString();
                }
              }
              catch (Exception ex)
              {
                Console.WriteLine(ex.Message);
              }

              string nrDMX_White = "0";
              string hxTag_White = "0";
              // White is optional. Without it both white values stay "0".
              if (ch_White != null)
              {
                nrDMX_White = ch_White.KNXObjValue.Tag;
                hxTag_White = ch_White.KNXObjValue.Nummer.ToString();
              }
              string nrDMX_Red   = ch_Red.KNXObjValue.Tag;
              string nrDMX_Green = ch_Green.KNXObjValue.Tag;
              string nrDMX_Blue  = ch_Blue.KNXObjValue.Tag;

              string nrKNX_Red   = ch_Red.KNXObjValue.Nummer.ToString();
              string nrKNX_Green = ch_Green.KNXObjValue.Nummer.ToString();
              string nrKNX_Blue  = ch_Blue.KNXObjValue.Nummer.ToString();


              // Argument layout: group tag, then for master, red, green, blue and white one quoted
              // Tag followed by an unquoted number. With no master or white channel the call reads
              // handleInitMRGBW('g','0',0,'rTag',rNr,'gTag',gNr,'bTag',bNr,'0',0); and then the
              // polling update follows.
              onClick +=  "handleInitMRGBW('"
                          + group.Tag + "','"
                          + nrDMX_Master + "'," + hxTag_Master + ",'"
                          + nrDMX_Red + "'," + nrKNX_Red + ",'"
                          + nrDMX_Green + "'," + nrKNX_Green + ",'"
                          + nrDMX_Blue + "'," + nrKNX_Blue + ",'"
                          + nrDMX_White + "'," + hxTag_White + ");";
              onClick += JavaScript;
            }
            #endregion
            break;
          case DMXTemplateType.unknown:
            #region unknown
            {
              // Walks the channels and collects one "tag,number,typecode" entry for each channel
              // whose template is Value, Switch or Dimming, separated by semicolons. Channels with
              // any other template add nothing. Two such channels give "t1,5,c1;t2,7,c2".
              string nrDMX = string.Empty;
              for (int ch = 0; ch < group.Channels.Count; ch++)
              {
                DMXChannel channel = group.Channels[ch];
                switch (GetDMXChannelTemplate(channel))
                {
                  case DMXTemplateType.Value:
                    if (!string.IsNullOrEmpty(nrDMX))
                      nrDMX += ";";
                    nrDMX += channel.KNXObjValue.Tag;
                    nrDMX += "," + channel.KNXObjValue.Nummer.ToString();
                    nrDMX += "," + ((int)DMXTemplateType.Value).ToString();
                    break;
                  case DMXTemplateType.Switch:
                    if (!string.IsNullOrEmpty(nrDMX))
                      nrDMX += ";";
                    nrDMX += channel.KNXObjSwitch.Tag;
                    nrDMX += "," + channel.KNXObjSwitch.Nummer.ToString();
                    nrDMX += "," + ((int)DMXTemplateType.Switch).ToString();
                    break;
                  case DMXTemplateType.Dimming:
                    if (!string.IsNullOrEmpty(nrDMX))
                      nrDMX += ";";
                    nrDMX += channel.KNXObjDimming.Tag;
                    nrDMX += "," + channel.KNXObjDimming.Nummer.ToString();
                    nrDMX += "," + ((int)DMXTemplateType.Dimming).ToString();
                    break;
                }
              }

              onClick += JavaScript;
            }
            #endregion
            break;
        }

        // The jump call is appended last, after any init and polling calls, so those run first
        // when the entry is clicked.
        onClick += "handleJumpToSubroutine('" + pageRef + "','PageDMXGroupsMaster');";
        // The handler is set on the h3 text only, not on the li.
        Text.Add_onclick(onClick);

        Token liEntry = new Token_li();
        liEntry.AddContent(Text);

        Entrys.AddContent(liEntry);
      }

      dmxContent.Primary = Entrys.Build();
      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageDMXGroupsSlave()
    {
      #region define variables
      string pagetitle = m_Texte.Value(TXT_DMX_GROUPES);
      string filterPlaceholder = m_Texte.Value(TXT_DMX_GROUPS_SELECT_FILTER);
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_DMX_GROUPS_SLAVE, pagetitle);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(pagetitle, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      Token Entrys = new Token_ul();
      Entrys.Add__data_role__listview();
      Entrys.Add__data_inset(true);
      Entrys.Add__data_filter(true);
      Entrys.Add__data_theme__a();
      Entrys.Add__data_mini(true);
      Entrys.Add__data_filter_placeholder(filterPlaceholder);

      for (int i = 0; i < m_DMXData.Groups.Count; i++)
      {
        DMXGroup group = m_DMXData.Groups[i];
        string pageRef = BuildDMXGroupRefFromIndex(i);

        
        // Slave entries just start polling with the group's page ref and the slave list page as
        // origin. No template-specific init call is used.
        string onClick = "initPolling('" + pageRef + "','PageDMXGroupsSlave');";

        Token Text = new Token_h3(false);
        Text.Add_onclick(onClick);
        Text.AddContent(group.Name);

        Token liEntry = new Token_li();
        // The same handler is attached to both the li and the inner h3.
        liEntry.Add_onclick(onClick);
        liEntry.AddContent(Text);

        Entrys.AddContent(liEntry);
      }

      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();
      dmxContent.Primary = Entrys.Build();
      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    /// <summary>
    /// Erzeugt alle DMX-Gruppen-Seiten je nach Template-Typ
    /// </summary>
    /// <returns></returns>
    private string Build_PagesDMXGroupMaster()
    {
      #region define variables
      string result = string.Empty;
      #endregion

      for (int g = 0; g < m_DMXData.Groups.Count; g++)
      {
        DMXGroup group = m_DMXData.Groups[g];
        string pageRef = BuildDMXGroupRefFromIndex(g);

        // Template selection per group. Any template without its own case, including unknown,
        // falls to the default master page.
        switch (GetDMXGroupTemplate(group))
        {
          case DMXTemplateType.Switch:
            result += BuildPage_DMXGroup_Switch_Master(group, pageRef);
            break;
          case DMXTemplateType.Dimming:
            result += BuildPage_DMXGroup_Dimming_Master(group, pageRef);
            break;
          case DMXTemplateType.Value:
            result += BuildPage_DMXGroup_Value_Master(group, pageRef);
            break;
          case DMXTemplateType.MRGBW:
            result += BuildPage_DMXGroup_MRGBW_Master(group, pageRef);
            break;
          default: // unknown
            result += BuildPage_DMXGroup_Default_Master(group, pageRef);
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// Für jede DMX-Gruppe je nach Template wird eine eigene Seite erzeugt
    /// </summary>
    /// <returns></returns>
    private string Build_PagesDMXGroupSlave()
    {
      #region define variables
      string result = string.Empty;
      #endregion

      for (int g = 0; g < m_DMXData.Groups.Count; g++)
      {
        DMXGroup group = m_DMXData.Groups[g];
        string pageRef = BuildDMXGroupRefFromIndex(g);

        // The slave switch has no Dimming case, so a dimming group falls to the default slave page
        // here.
        switch (GetDMXGroupTemplate(group))
        {
          case DMXTemplateType.Switch:
            result += BuildPage_DMXGroup_Switch_Slave(group, pageRef);
            break;
          case DMXTemplateType.Value:
            result += BuildPage_DMXGroup_Value_Slave(group, pageRef);
            break;
          case DMXTemplateType.MRGBW:
            result += BuildPage_DMXGroup_MRGBW_Slave(group, pageRef);
            break;
          default: // unknown
            result += BuildPage_DMXGroup_Default_Slave(group, pageRef);
            break;
        }
      }
      return result;
    }

    private string Build_PageDMXGroupsToSelect()
    {
      #region define variables
      string title = m_Texte.Value(TXT_PAGE_DMX_GROUPS_SELECT);
      string filterPlaceholder = m_Texte.Value(TXT_DMX_GROUPS_SELECT_FILTER);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);
      string btnDMXGroupConfirm = string.Format("<a data-role='button' onClick='acceptDMXGroups()'>{0}</a>\n", m_Texte.Value(BTN_ACCEPT_DMX_GROUPS));
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_DMX_GROUPS_SELECT, btnCaptionBack);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      #region additional content
      Token Entrys = new Token_ul();
      Entrys.Add__data_role__listview();
      Entrys.Add__data_inset(true);
      Entrys.Add__data_filter(true);
      Entrys.Add__data_theme__a();
      Entrys.Add__data_mini(true);
      Entrys.Add__data_filter_placeholder(filterPlaceholder);

      #region fill multiple-select with DMX-Groups from projectdata
      for (int i = 0; i < m_DMXData.Groups.Count; i++)
      {
        DMXGroup group = m_DMXData.Groups[i];
        // The switch id is "DMXSelect." plus the group tag from Execute, so the tags must be set
        // before this page is built.
        string id = ("DMXSelect." + group.Tag);

        Token Text = new Token_h3(false);
        Text.AddContent(group.Name);

        Token TextHolder = new Token_td();
        TextHolder.Add_width("100%");
        TextHolder.AddContent(Text);
        #region create flip-switch to sleect switch-group

        Token optOff = new Token_option();
        optOff.Add_name("_off");
        optOff.Add_value("off");
        optOff.AddContent(m_Texte.Value(TXT_SWITCH_OFF));

        Token optOn = new Token_option();
        optOn.Add_name("_on");
        optOn.Add_value("on");
        optOn.AddContent(m_Texte.Value(TXT_SWITCH_ON));

        // The flip switch lists "off" before "on" and starts at index 0, so each group starts
        // deselected. Each change calls handleDMXSelect with the switch id.
        Token opts = new Token_select(Token.Type.Normal);
        opts.Add__data_role__slider();
        opts.Add_selectedIndex(0);
        opts.Add_id(id);
        opts.Add_onchange("handleDMXSelect('" + id + "')");
        opts.AddContent(optOff);
        opts.AddContent(optOn);

        Token OptsParent = new Token_td(Token.Type.Normal);
        OptsParent.Add_align_right();
        OptsParent.Add_style("min-width:100px");
        OptsParent.AddContent(opts);
        #endregion

        Token TR_Parent = new Token_tr(Token.Type.Normal);
        TR_Parent.AddContent(TextHolder);
        TR_Parent.AddContent(OptsParent);

        // Each group row is a one-row table: the name cell is stretched to full width and the
        // switch cell is right-aligned with a 100px minimum.
        Token TB_Parent = new Token_table(Token.Type.Inline);
        TB_Parent.AddContent(TR_Parent);

        Token liEntry = new Token_li();
        liEntry.AddContent(TB_Parent);
        Entrys.AddContent(liEntry);
      }
      #endregion
      // The accept button is raw HTML appended after the list. It calls acceptDMXGroups().
      dmxContent.Primary = Entrys.Build() + btnDMXGroupConfirm;
      #endregion

      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageSceneCreate()
    {
      #region define variables
      string title = m_Texte.Value(TXT_SCENE_CREATE);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);
      string sceneName = m_Texte.Value(TXT_SCENE_NAME);
      string dmxGroupsSelect = m_Texte.Value(BTN_DMX_GROUPS_SELECT);
      string btnSceneConfirm = m_Texte.Value(BTN_SCENE_CREATE);
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_SCENE_CREATE, btnCaptionBack);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      Token h3 = new Token_h3();
      h3.AddContent(dmxGroupsSelect);

      Token td = new Token_td();
      td.AddContent(h3);

      Token tr = new Token_tr();
      tr.AddContent(td);

      Token tbl = new Token_table();
      tbl.AddContent(tr);

      Token a = new Token_a();
      // Passes 'PageSceneCreate' to jumpToSelectScenes as the page to come back to.
      a.Add_onclick("jumpToSelectScenes('PageSceneCreate')");
      a.AddContent(tbl);

      Token li = new Token_li();
      li.AddContent(a);

      Token ul = new Token_ul();
      ul.AddContent(li);
      ul.Add__data_role__listview();
      ul.Add__data_inset(true);
      ul.Add__data_filter(false);
      ul.Add_selected(true);
      ul.Add__data_theme__a();
      ul.Add__data_mini(true);

      Token input = new Token_input();
      input.Add_id(ID_INPUT_SCENE_NAME_CREATE);
      input.Add_type_text();
      // The scene name field starts empty; createScene() is wired to the button below.
      input.Add_value(""); // empty string

      #region create confirm-button
      Token a2 = new Token_a();
      a2.Add__data_role__button();
      a2.Add_onclick("createScene()");
      a2.AddContent(btnSceneConfirm);
      #endregion

      Token parent = new Token_div();
      parent.AddContent(sceneName + ":<br>");
      parent.AddContent(input);
      parent.AddContent(ul);
      parent.AddContent(a2);

      dmxContent.Primary = parent.Build();
      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageSceneRecall()
    {
      #region define variables
      string title = m_Texte.Value(TXT_SCENE_RECALL);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);
      string sceneName = m_Texte.Value(TXT_SCENE_NAME);
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_SCENE_RECALL, btnCaptionBack);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      // The recall select starts with a single empty option.
      Token option = new Token_option();

      Token select = new Token_select();
      select.Add_id(ID_INPUT_SCENE_NAME_RECALL);
      select.Add_onchange("changedSceneName('InputSceneNameRecall')");
      select.AddContent(option);

      // The recall button is raw HTML whose click calls recallScene().
      string recallButton = string.Format("<a data-role='button' onclick='recallScene()'>{0}</a>\n", m_Texte.Value(BTN_RECALL_SZENE));

      dmxContent.Primary = select.Build() + recallButton;
      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageSceneEdit()
    {
      #region define variables
      string title = m_Texte.Value(TXT_SCENE_EDIT);
      string btnCaptionBack = m_Texte.Value(TXT_BUTTON_BACK);
      string sceneName = m_Texte.Value(TXT_SCENE_NAME);
      string dmxGroupsSelect = m_Texte.Value(BTN_DMX_GROUPS_SELECT);
      string btnSceneSave = m_Texte.Value(BTN_SCENE_SAVE);
      string btnSceneDelete = m_Texte.Value(BTN_SCENE_DELETE);
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_SCENE_EDIT, title);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();

      Token option = new Token_option();

      // The edit page reuses the recall layout for its select and adds the group-selection entry
      // and save and delete buttons. The group-selection entry passes 'PageSceneEdit' as its
      // return page.
      Token select = new Token_select();
      select.Add_id(ID_INPUT_SCENE_NAME_EDIT);
      select.Add_onchange("changedSceneName('InputSceneNameEdit')");
      select.AddContent(option);

      Token h3 = new Token_h3();
      h3.AddContent(dmxGroupsSelect);

      Token td = new Token_td();
      td.AddContent(h3);

      Token tr = new Token_tr();
      tr.AddContent(td);

      Token tbl = new Token_table();
      tbl.AddContent(tr);

      Token a = new Token_a();
      a.Add_onclick("jumpToSelectScenes('PageSceneEdit')");
      a.AddContent(tbl);

      Token li = new Token_li();
      li.AddContent(a);

      Token ul = new Token_ul();
      ul.AddContent(li);
      ul.Add__data_role__listview();
      ul.Add__data_inset(true);
      ul.Add__data_filter(false);
      ul.Add_selected(true);
      ul.Add__data_theme__a();
      ul.Add__data_mini(true);

      #region create confirm-button
      Token a2 = new Token_a();
      a2.Add__data_role__button();
      a2.Add_onclick("saveSelectedScene()");
      a2.AddContent(btnSceneSave);
      #endregion

      #region create delete-button
      Token btnDeleteParent = new Token_a();
      btnDeleteParent.Add__data_role__button();
      btnDeleteParent.Add_onclick("deleteSelectedScene()");
      btnDeleteParent.AddContent(btnSceneDelete);
      #endregion

      Token parent = new Token_div();
      parent.AddContent(sceneName + ":<br>");
      parent.AddContent(select);
      parent.AddContent(ul);
      parent.AddContent(a2);
      parent.AddContent(btnDeleteParent);

      dmxContent.Primary = parent.Build();
      dmxContent.Secondary = Build_Menu();

      dmxPage.AddContent(dmxContent);
      #endregion

      return dmxPage.Build();
    }

    private string Build_PageDiagnoseDMX(bool _isMaster)
    {
      #region define variables
      string pagetitle = m_Texte.Value(TXT_DMX_DIAGNOSE);

      // ein paar Leerzeichen zwischen den DMX-Monitoren einfügen,
      // damit die Fakern/Slider auf jeden Fall sichtbar sind
      string blank = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
      #endregion

      #region first create the page node
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_DIAGNOSE_DMX_MASTER, m_BackButton);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(pagetitle, m_BackButton);
      dmxPage.AddContent(dmxHeader);
      #endregion

      #region create the page content
      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();
      // Hinweis: die einzelnen Kanäle müssen fest auf 1-4 begrenzt sein
      string entry = string.Empty;

      // The grey full-width div with id diagDebug precedes the channel list.
      entry += "<div id='diagDebug' width='100%' style='background-color:#C0C0C0'>&nbsp;</div>\n";

      // erst einmal die Listen-Überschriften basteln
      //-------------------------------------------------------
      entry += "<table><tr>\n<td style='text-align:center;width:50px'>"
               + m_Texte.Value(TXT_DMX_DIAGNOSE_CHANNEL)
               + "</td>\n<td style='text-align:center;width:100%'>"
               + m_Texte.Value(TXT_DMX_DIAGNOSE_VALUE)
               + "</td>\n</tr></table>\n";
      //-------------------------------------------------------

      entry += JQUERY_UL;
      // Always four rows, i from 0 to 3. For i = 2 the elements are btnOn2, chnDMX2 and valDMX2,
      // and the channel field starts at 3, because the shown channel is i + 1.
      for (int i = 0; i < 4; i++)
      {
        string cntRef = i.ToString();
        entry += "<li>\n";
        entry += "<table>\n";
        entry += "<tr>\n";

        // On/Off-Button steht an erster Stelle
        entry += "<td>" + blank
                 + "<img id='btnOn" + cntRef + "' "
                 + "onclick='clickDMXOnOff(" + cntRef + ")' "
                 + "src='images/btn_off.png'>"
                 + blank + "</td>\n";

        // DMX-Kanal muss von 1-4 gehen, um es leichter zu machen
        string cntCHN = string.Format("{0}", i + 1);
        // The channel field takes up to three characters. Changes call changedDMXChannel with the
        // row index, not the channel number.
        entry += "<td><input style='width:30px;' type='text' size='3' maxlength='3'"
                 + " value='" + cntCHN + "' id='chnDMX" + cntRef + "'"
                 + " onchange='changedDMXChannel(" + cntRef + ")'>"
                 + "</td>\n";

        #region Helligkeits-Slider mit 4 Farben
        entry += "<td style=\"width:100%\"><input ";
        // Master data gets an enabled slider. Slave data gets a disabled one with track theme 'c'.
        // Both range from 0 to 255 in steps of 1 and start at 0.
        if (_isMaster)
        {
          entry += "data-theme='a' data-track-theme='a' ";
        }
        else
        {
          entry += "disabled data-theme='a' data-track-theme='c' ";
        }
        entry += "type='range' id='valDMX" + cntRef + "' value='0' "
                           + "min='0' max='255' step='1' onchange='changedDMXValue(" + cntRef + ")' "
                           + "style='margin-left:15px'>"
                           + "</td>\n";
        #endregion

        entry += "</tr>\n";
        entry += "</table>\n";
        entry += "</li>\n";
      }
      entry += "</ul>\n";

      string btnDMXGroupConfirm = m_Texte.Value(BTN_DIAG_ACCEPT);
      // The accept button with id btnDiagAccept calls acceptDMXChannels().
      entry += "<a data-role='button' id='btnDiagAccept' "
               + "onClick='acceptDMXChannels()'>" + btnDMXGroupConfirm + "</a>\n";
      #endregion

      dmxContent.Primary = entry;
      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      return dmxPage.Build();
    }

    private string Build_PageOptionen(bool _Master)
    {
      string title    = m_Texte.Value(TXT_OPTIONS);
      string back     = m_Texte.Value(TXT_BUTTON_BACK);
      string position = m_Texte.Value(TXT_OPTIONS);
      string labelTitle = m_Texte.Value(TXT_NAME);
      string labelValue = m_Texte.Value(TXT_APP_TITLE);

      // The name row shows the translated app title unless the connector has a file path. A path
      // ending in Hall.xml then gives "Hall".
      if (!string.IsNullOrEmpty(m_DCon.FilePath))
      {
        labelValue = Path.GetFileNameWithoutExtension(m_DCon.FilePath);
      }

      string labelDate        = m_Texte.Value(TXT_DATE_CREADED);
      // The creation stamp is the build time in local time, formatted as year-month-day-hourminute
      // without separators in the time part.
      string valueDate        = DateTime.Now.ToString("yyyy-MM-dd-HHmm");

      string labelDMXG3Ver    = m_Texte.Value(TXT_VERSION_DMXG3);
      // Shows the version of the entry assembly of the running process.
      string valueDMXG3Ver    = Assembly.GetEntryAssembly().GetName().Version.ToString();

      string labelRamp        = m_Texte.Value(TXT_RAMPE);
      string labelMaster      = m_Texte.Value(TXT_MASTER);

      string labelVerRemote   = m_Texte.Value(TXT_VERSION_REMOTE);
      string labelVerGateway  = m_Texte.Value(TXT_VERSION_GATEWAY);
      string labelVerXPortPro = m_Texte.Value(TXT_VERSION_XPORTPRO);

      // Informations-Seite
      DMXGw3jQueryPage dmxPage = new DMXGw3jQueryPage(ID_PAGE_OPTIONS, back);
      DMXGw3jQueryHeader dmxHeader = new DMXGw3jQueryHeader(title, m_BackButton);
      dmxPage.AddContent(dmxHeader);

      DMXGw3jQueryPageContent dmxContent = new DMXGw3jQueryPageContent();
      Token parent = new Token_div();

      Build_Default_Text_jQuery(parent, null, labelTitle, labelValue);
      Build_Default_Text_jQuery(parent, null, labelDate, valueDate);
      Build_Default_Text_jQuery(parent, null, labelDMXG3Ver, valueDMXG3Ver);

      // These three version rows carry an element ID and no value text.
      Build_Default_Text_jQuery(parent, ID_VERSION_REMOTE,  labelVerRemote, null);
      Build_Default_Text_jQuery(parent, ID_VERSION_GATEWAY, labelVerGateway, null);
      Build_Default_Text_jQuery(parent, ID_VERSION_XPORTPRO, labelVerXPortPro, null);

      // The ramp and master switches are added for master data only. Both call handleOptions() on
      // change.
      if (_Master)
      {
        Build_Default_Switch_jQuery(parent, ID_OPTION_RAMPE, labelRamp, "handleOptions()");
        Build_Default_Switch_jQuery(parent, ID_OPTION_MASTER, labelMaster, "handleOptions()");
      }

      dmxContent.Primary = parent.Build();
      dmxContent.Secondary = Build_Menu();
      dmxPage.AddContent(dmxContent);
      return dmxPage.Build();
    }
    #endregion  
  }
}
