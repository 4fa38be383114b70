using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;
using ZALNOVIO.ETT.Language;
using System;
using System.Collections.Generic;
using System.Web;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
    /// <summary>
    /// Enthält ein Element in einem Array mit zyklischen Pollinginformationen
    /// </summary>
    public class PollingItem
    {
        /// <summary>
        /// Enthält den für die Visualisierung gültigen Token
        /// </summary>
        public string tokenId;
        /// <summary>
        /// Enthält den Index, an dem der KNX-Wert liegt. Index = 0..1001
        /// </summary>
        public string knxObject;
        /// <summary>
        /// Enthält den Typ des Pollings (Temperatur, Status, Helligkeit). Gültige Werte sind aus dem Enum
        /// PollingType zu verwenden
        /// </summary>
        public string type;

        /// <summary>
        /// Erzeugt ein Pollingelement aus TokenId, Knx-Objektnummer und Typ
        /// </summary>
        /// <param name="_tokenId">Gültige Werte aus CONST.Visu (z.B. CONST.Visu.DMX_VISU_TEMP_ACT)</param>
        /// <param name="_knxObject">Gültige Werte entweder aus An- oder Exportmap. Wichtig: a) Anmerkung
        /// im aktuellen Projekt [K0]..[K1000] beachten; b) Bei Verwenden des definierten Objektes die
        /// Exportmap verwenden; c) Bei Verwendung der Knx-Objekt-Enummerierung die Anmerkungen im
        /// aktuellen Projekt entnehmen</param>
        /// <param name="_type">Der Typ des Pollings</param>
        public PollingItem(string _tokenId, int _knxObject, PollingType _type)
        {
            this.tokenId = _tokenId;
            // Both the object number and the enum are stored as decimal strings, because Build
            // joins them into a comma-separated JavaScript string.
            this.knxObject = _knxObject.ToString();
            this.type = Convert.ToInt32(_type).ToString();
        }
    }

    /// <summary>
    /// Enthält die Information für eine Variable innerhalb vord dem KNX-Polling
    /// </summary>
    public class varDMXPolling
    {
        /// <summary>
        /// Der Name der Variablen
        /// </summary>
        private string VarName;
        /// <summary>
        /// Sammlung der einzelnen Datenelemente innerhalb dieser Variablen (jedes Element ist ein Pollingitem
        /// und enthält wiederum 3 Elemente: TokenId, Knx-Objektnummer, Typ)
        /// </summary>
        private List<PollingItem> m_Items;

        public varDMXPolling(string _VarName)
        {
            VarName = _VarName;
            m_Items = new List<PollingItem>();
        }
        /// <summary>
        /// Fügt ein PollingItem an die Liste an
        /// </summary>
        /// <param name="item"></param>
        public void Add(PollingItem item)
        {
            m_Items.Add(item);
        }

        /// <summary>
        /// Erstellt eine Variable in folgender Form
        /// var [VarName] = "[0],[1],[2];[0],[1],[2];...";
        /// (zum Beispiel:)
        /// var arrayKNX_POLL = "DMX_RPL_Temp_Act,22,1;DMX_Brightness_Act,0,4;DMX_STATUS,0,16";
        /// </summary>
        /// <returns></returns>
        public string Build()
        {
            string mBuffer;
            // An empty list gives an empty string instead of a "var" with an empty value, and
            // listDMXPollingVars then skips it.
            if (m_Items.Count == 0) return string.Empty;

            mBuffer = "var " + VarName + " = \"";

            for (int i = 0; i < m_Items.Count; i++)
            {
                // Items are separated by ";" and fields by ",", so a tokenId holding either
                // character would break the split on the page.
                if (i > 0) mBuffer += ";";
                // For example, token "T", object 22 and type 1 give "T,22,1".
                mBuffer += m_Items[i].tokenId + "," + m_Items[i].knxObject + "," + m_Items[i].type;
            }
            mBuffer += "\";";
            return mBuffer;
        }
    }

    /// <summary>
    /// Enthält eine Liste der fertig generierten Listen für das polling
    /// </summary>
    public class listDMXPollingVars
    {
        public List<varDMXPolling> m_Items;

        public listDMXPollingVars()
        {
            m_Items = new List<varDMXPolling>();
        }
        /// <summary>
        /// Fügt eine weitere Variable für das zyklische Pollingarray hinzu
        /// </summary>
        /// <param name="_var"></param>
        public void Add(varDMXPolling _var)
        {
            m_Items.Add(_var);
        }

        public string Build()
        {
            string mBuffer = string.Empty;
            foreach (varDMXPolling m_item in m_Items)
            {
                string _tmp = m_item.Build();
                // Variables with no items produce no line at all, not even a blank one.
                if (!string.IsNullOrEmpty(_tmp))
                {
                    mBuffer += _tmp + "\n";
                }
            }
            return mBuffer;
        }
    }

    /// <summary>
    /// Enthält die Funktionen um ein Haupt-HTML-Dokument für den DMX-Remote zu erzeugen. Das bedeutet,
    /// hier wird der gesamte HTML-Text, welcher eine index.html im Root des Mediaservers bildet, erstellt
    /// </summary>
    public class DMXGw3HttpMain
    {
        #region privates
        /// <summary>
        /// Die Überschrift des Hauptdokuments (dieser Text wird im Tab angezeigt). 
        /// </summary>
        private string m_Title;
        /// <summary>
        /// Die Sprache des Dokuments
        /// </summary>
        private string m_Language;
        /// <summary>
        /// Der gesamte Inhalt, welcher synchron von jQuery im Hauptdokument automatisch geladen wird
        /// </summary>
        private string m_Content;
        #endregion

        #region ctor
        public DMXGw3HttpMain(string _Title, string _Language)
        {
            m_Title = _Title;
            m_Language = _Language;
            m_Content = string.Empty;
        }
        #endregion

        #region HTML-Header erzeugen
        /// <summary>
        /// Erzeugt einen MetaTag mit dem Attribut HTTP-Equiv (z.B. content-type, cache-control, pragma, content-language).
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_Equiv">Der Typ der Equivalenz (z.B. content-type)</param>
        /// <param name="_Content">Der Inhalt der Equvalenz (z.B. text/html; charset=utf-8)</param>
        private void MetaEquiv(Token _Parent, string _Equiv, string _Content)
        {
            Token tElement = new Token("meta", Token.Type.Short);
            tElement.AddAttribute("http-equiv", _Equiv);
            tElement.AddAttribute("content", _Content);
            _Parent.AddContent(tElement);
        }
        /// <summary>
        /// Erzeugt einen MetaTag für Apple (z.B. viewport, apple-mobile-web-app-capable apple-mobile-web-app-status-bar-style).
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_Name">Der Typ des Attributs</param>
        /// <param name="_Content">Der Inhalt des Attributs</param>
        private void MetaName(Token _Parent, string _Name, string _Content)
        {
            Token tElement = new Token("meta", Token.Type.Short);
            tElement.AddAttribute("name", _Name);
            tElement.AddAttribute("content", _Content);
            _Parent.AddContent(tElement);
        }
        /// <summary>
        /// Erzeugt ein Link auf eine CSS-Datei.
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_Href">Der Speicherort der CSS-Datei innerhalb des Mediaservers</param>
        private void LinkStyleSheet(Token _Parent, string _Href)
        {
            Token tElement = new Token("link", Token.Type.Short);
            tElement.AddAttribute("rel", "stylesheet");
            tElement.AddAttribute("type", "text/css");
            tElement.AddAttribute("href", _Href);
            _Parent.AddContent(tElement);
        }
        /// <summary>
        /// Erzeugt ein Link auf eine Javascript-Datei.
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_Src">Der Speicherort der JS-Datei innerhalb des Mediaservers</param>
        private void ScriptJavaScript(Token _Parent, string _Src)
        {
            Token tElement = new Token("script", Token.Type.Inline);
            tElement.AddAttribute("language", "javascript");
            tElement.AddAttribute("type", "text/javascript");
            tElement.AddAttribute("src", _Src);
            _Parent.AddContent(tElement);
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment für die Debug-Konstante.
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        private static void ScriptConstJSDebug(Token _Parent)
        {
            bool bDebug=false;

            // The debug flag is always true, so the page always gets "var __DEBUG__ = true;".
            bDebug = true;

            _Parent.AddContent("var __DEBUG__ = " + (bDebug ? "true" : "false") + ";\n");
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment für die Konstante, die Auskunft gibt, ob es sich
        /// um einen Master-Gateway handelt.
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_IsMaster">isMaster</param>
        private void ScriptConstJSisMaster(Token _Parent, bool _IsMaster)
        {
            _Parent.AddContent("var __IS_MASTER__ = " + (_IsMaster ? "true" : "false") + ";\n");
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment für die IDs der einzelnen DMX-Gruppen
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        private static void ScriptConstJSDMXGrpIDs(Token _Parent, DMXGroupCollection _DMXGroups)
        {
            int iLength = 0;
            string mBuffer = string.Empty;

            foreach (DMXGroup mGroup in _DMXGroups.Groups)
            {
                // The comma goes in before any line break, so a break always follows a comma.
                if (!string.IsNullOrEmpty(mBuffer)) mBuffer += ",";
                // Wraps the array after about 80 characters, counted as each tag length plus 3 for
                // the quotes and comma; this only affects readability.
                if (iLength > 80)
                {
                    mBuffer += "\n\t";
                    iLength = 0;
                }
                // Tags are written in double quotes without escaping, so a tag containing a quote
                // or backslash breaks the script.
                mBuffer += "\"" + mGroup.Tag + "\"";
                iLength += mGroup.Tag.Length + 3; // +3, wegen den ""+Komma
            }

            _Parent.AddContent("var arrayDMXID = [" + mBuffer + "];\n");
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment für dan Namen der einzelnen DMX-Gruppen
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        private static void ScriptConstJSDMXGrpNames(Token _Parent, DMXGroupCollection _DMXGroups)
        {
            int iLength = 0;
            string mBuffer = string.Empty;

            foreach (DMXGroup mGroup in _DMXGroups.Groups)
            {
                if (!string.IsNullOrEmpty(mBuffer)) mBuffer += ",";
                if (iLength > 80)
                {
                    mBuffer += "\n\t";
                    iLength = 0;
                }
                // Names are user text, so they are encoded for a script string.
                mBuffer += "\"" + HttpUtility.JavaScriptStringEncode(mGroup.Name) + "\"";
                iLength += mGroup.Name.Length + 3; // +3, wegen den ""+Komma
            }

            _Parent.AddContent("var arrayDMXName = [" + mBuffer + "];\n");
        }
        /// <summary>
        /// Erzeugt ein KNX-Objekt für jede einzelne Gruppe, in dem die Knx-Objekte der einzelnen Kanäle
        /// in Form der Gesamtnummer zusammengestellt sind. Beispiel:
        /// 
        /// var arrayDMX000 = [1,2,3,4,5,6,7,8,9,10,11,12,13]; (arrayDMX + die Nr der Gruppe = Name des Arrays)
        /// </summary>
        /// <param name="_Parent">Übergeordnetes Token</param>
        private static void ScriptConstJSDMXChannelNrs(Token _Parent, DMXGroupCollection _DMXGroups)
        {
            foreach (DMXGroup mDMXGroup in _DMXGroups.Groups)
            {
                // The array name is "arrayDMX" plus the group Tag, so a Tag must be a valid
                // JavaScript identifier suffix.
                string mGroupName = "arrayDMX" + mDMXGroup.Tag;
                int iLength = 0;
                string mBuffer = string.Empty;
                foreach (DMXChannel mKanal in mDMXGroup.Channels)
                {
                    // Reset per channel, so a channel with none of the three objects gets 0.
                    int iKnxObj = 0;
                    // When a channel has more than one object, the later checks win, so the order
                    // of precedence is Value, then Switch, then Dimming.
                    if (mKanal.KNXObjDimming != null)
                        iKnxObj = mKanal.KNXObjDimming.Nummer;
                    if (mKanal.KNXObjSwitch != null)
                        iKnxObj = mKanal.KNXObjSwitch.Nummer;
                    if (mKanal.KNXObjValue != null)
                        iKnxObj = mKanal.KNXObjValue.Nummer;

                    if (!string.IsNullOrEmpty(mBuffer)) mBuffer += ",";
                    if (iLength > 80)
                    {
                        mBuffer += "\n\t";
                        iLength = 0;
                    }
                    // Numbers are emitted as quoted strings, e.g. ["1","2"], not as numeric
                    // literals.
                    mBuffer += "\"" + iKnxObj.ToString() + "\"";
                    // The line length grows by the Tag length rather than the number's length, so
                    // the wrap point only roughly follows the real text width.
                    iLength += mDMXGroup.Tag.Length + 3; // +3, wegen den ""+Komma
                }

                _Parent.AddContent("var " + mGroupName + " = [" + mBuffer + "];\n");
            }
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment und fügt einen Text hinzu
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        private static void ScriptConstJSBuildText(Token _Parent,ETTTranslatedTextCollection _Texte, string _Text)
        {
            // The translation is encoded for a script string, so an apostrophe in it does not end
            // the string. _Text serves as both the variable name and the lookup key.
            _Parent.AddContent("var " + _Text + " = '" + HttpUtility.JavaScriptStringEncode(_Texte.Value(_Text)) + "';\n");
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment mit sämtlichen Texten, die die Gateway im Javascript-Quellcode
        /// verwendet. Dies ist für eine Mehrsprachfähigkeit unumgänglich, da wir keinen Zugriff auf das .NET Textfile hätten
        /// (welches uns eine normale Übersetzung unproblematisch ermöglichen würde)
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        /// <param name="_Texte">Die übersetzten Texte der derzeitig gewählten Sprache</param>
        private void ScriptConstJSTexte(Token _Parent,ETTTranslatedTextCollection _Texte)
        {
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_NO_NAME_DEFINED");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_NO_DMXGRP_DEFINED");

            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_SCENE_NAME_EXISTS");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_SCENE_SAVED");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_SCENE_DELETED");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_QUESTION_SCENE_DELETE");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_WRONG_CHARSET");
            ScriptConstJSBuildText(_Parent, _Texte, "TXT2_CHANNEL_CONFLICT");
        }
        /// <summary>
        /// Erzeugt eine eingebettetes Javascript-Segment für die DMX-Grp-IDs, die Kanalzuordnung,
        /// die Texte und die Pollingvariablen.
        /// </summary>
        /// <param name="_Parent">Das übergeordnete Element</param>
        private void ScriptConstJS(Token _Parent, DMXGroupCollection _DMXGroups,ETTTranslatedTextCollection _Texte, listDMXPollingVars _ListTokenIdKnxObjs)
        {
            // The script element is written as raw text into the head and comes after all external
            // scripts, so its variables are set before any load handler runs.
            _Parent.AddContent("<script type=\"text/javascript\">\n");
            
            ScriptConstJSDebug(_Parent);
            // Names are emitted before IDs; both arrays follow the same group order, so index i
            // refers to the same group in each.
            ScriptConstJSisMaster(_Parent, _DMXGroups.IsMaster);

            ScriptConstJSDMXGrpNames(_Parent, _DMXGroups);
            ScriptConstJSDMXGrpIDs(_Parent, _DMXGroups);
            ScriptConstJSDMXChannelNrs(_Parent, _DMXGroups);
            ScriptConstJSTexte(_Parent, _Texte);
            // Adds one line per non-empty polling variable, or nothing when there are none.
            _Parent.AddContent(_ListTokenIdKnxObjs.Build());
            _Parent.AddContent("</script>\n");
        }
        private void AddFavicon(Token _Parent)
        {
            Token tElement = new Token_link();
            tElement.Add_rel("shortcut icon");
            tElement.Add_type("image/x-icon");
            tElement.Add_href("/remote/favicon.ico");
            _Parent.AddContent(tElement);
        }
        #endregion

        #region Public Methoden

        /// <summary>
        /// Fügt an die index.html einen Text aus dem ZALNOVIO-Media-Objekt an
        /// </summary>
        /// <param name="_Text">Der anzuhängende Text</param>
        public void AddContent(string _Text)
        {
            // Content is appended as raw HTML and goes into the body unchanged when Build runs.
            m_Content += _Text;
        }
        /// <summary>
        /// Erzeugt den fertigen HTML-Text und gibt diesen zurück.
        /// </summary>
        /// <returns>Komplettes HTML-Dokument in Form einer index.html</returns>
        public string Build(DMXGroupCollection _DMXGroups, ETTTranslatedTextCollection _Texte, listDMXPollingVars _ListTokenIdKnxObjs)
        {
            string mBuffer = string.Empty;
            
            // Doctype angeben
            mBuffer += HTML.DocType("html");
            // Kommentar zum Zeichensatz der index.html 
            mBuffer += HTML.Comment("UTF8 (ohne BOM) [ÄÖÜßäöü€]");
            // Per Kommentar Build-Datum angeben (wichtig für klickdummys)
            mBuffer += HTML.Comment(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

            // Neuer HTML-Baum
            Token tHTML = new Token("html", Token.Type.Normal);
            // Header 
            Token tHead = new Token("head", Token.Type.Normal);
            Token tTitle = new Token("title", m_Title, Token.Type.Inline);
            tHead.AddContent(tTitle);
            // Favoriten-Icon
            AddFavicon(tHead);
            // HTTP-EQUIV
            tHead.AddContent(HTML.Comment("HTTP-EQUIV"));
            MetaEquiv(tHead, "content-type", "text/html; charset=utf-8");
            MetaEquiv(tHead, "cache-control", "no-cache");
            MetaEquiv(tHead, "pragma", "no-cache");
            MetaEquiv(tHead, "content-language", m_Language);
            // Meta Name
            tHead.AddContent(HTML.Comment("META"));
            MetaName(tHead, "viewport", "user-scalable=no, width=device-width, initial-scale=1");
            // Meta Apple
            tHead.AddContent(HTML.Comment("APPLE"));
            MetaName(tHead, "apple-mobile-web-app-capable", "yes");
            MetaName(tHead, "apple-mobile-web-app-status-bar-style", "black");
            // CSS
            tHead.AddContent(HTML.Comment("CSS"));
            // CSS is linked before the scripts, and jQuery has to load before jQuery Mobile, which
            // depends on it.
            LinkStyleSheet(tHead, "css/jquery.mobile-1.0.1.min.css");
            LinkStyleSheet(tHead, "css/jqm-docs.css");
            LinkStyleSheet(tHead, "css/colorPicker.css");

            // jQuery Mobile
            tHead.AddContent(HTML.Comment("jQuery mobile"));
            ScriptJavaScript(tHead, "jqm/jquery.js");
            ScriptJavaScript(tHead, "jqm/jquery.mobile-1.0.1.min.js");

            // JavaScript
            tHead.AddContent(HTML.Comment("JavaScript"));
            // The project scripts load in this order; the shown code only guarantees that the
            // constants file comes first and polling comes last.
            ScriptJavaScript(tHead, "js/dmxg3_const.js");
            ScriptJavaScript(tHead, "js/dmxg3_global.js");
            ScriptJavaScript(tHead, "js/dmxg3_helper.js");
            ScriptJavaScript(tHead, "js/dmxg3_ajax.js");
            ScriptJavaScript(tHead, "js/dmxg3_protocol.js");
            ScriptJavaScript(tHead, "js/dmxg3_color.js");
            ScriptJavaScript(tHead, "js/dmxg3_picker.js");
            ScriptJavaScript(tHead, "js/dmxg3_handler.js");
            ScriptJavaScript(tHead, "js/dmxg3_scene.js");
            ScriptJavaScript(tHead, "js/dmxg3_gwinfo.js");
            ScriptJavaScript(tHead, "js/dmxg3_diagnose.js");
            ScriptJavaScript(tHead, "js/dmxg3_polling.js");
            // The inline constants follow every external script in the head.
            ScriptConstJS(tHead, _DMXGroups, _Texte, _ListTokenIdKnxObjs);

            // Dokument-Body 
            tHTML.AddContent(tHead);

            Token tBody = new Token("body", Token.Type.Normal);
            tBody.AddAttribute("lang", m_Language);
            // eventLoaded has to be defined in one of the scripts linked above.
            tBody.AddAttribute("onload", "eventLoaded()");
            tBody.AddContent(m_Content);
            tHTML.AddContent(tBody);

            // Gesamtes HTML erstellen
            mBuffer += tHTML.Build();
            return mBuffer;
        }
        #endregion
    }
}
