using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    #region HTML Hilfsklassen

    /// <summary>
    /// Repräsentiert HTML Elemente.
    /// </summary>
    public class Token
    {
        /// <summary>
        /// Das verwendete HTML Element.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Die Ausprägung des HTML Elements.
        /// </summary>
        public Type Typ { get; private set; }

        /// <summary>
        /// Kommentar der als Kommentar am Ende des HTML Elements eingefügt wird.
        /// <!-- /Comment -->
        /// </summary>
        public string Comment = string.Empty;

        /// <summary>
        /// Wird am Ende ein "newLine" eingefügt?
        /// </summary>
        public bool EndWithNewLine = true;

        /// <summary>
        /// Der Inhalt des Elements:
        /// <tag>content</tag>
        /// </summary>
        private string m_Content;

        /// <summary>
        /// Eventuelle Attribute des Elements:
        /// <tag href=#id1 />
        /// </summary>
        private string m_Attribute;

        /// <summary>
        /// Initialisiert ein HTML Element.
        /// </summary>
        /// <param name="_Name">Name bzw. Tagname des HTML Elements</param>
        /// <param name="_Type">Type bzw. beschreibung des HTML Elements</param>
        public Token(string _Name, Type _Type)
        {
            Name = _Name;
            Typ = _Type;
            // Content and attributes start as empty strings, so Build and the
            // AddContent/AddAttribute appends never meet a null unless a caller passes one in.
            m_Content = string.Empty;
            m_Attribute = string.Empty;
        }

        /// <summary>
        /// Initialisiert ein HTML Element.
        /// </summary>
        /// <param name="_Name">Name bzw. Tagname des HTML Elements</param>
        /// <param name="_Content">Inhalt des HTML Elements</param>
        /// <param name="_Type">Type bzw. beschreibung des HTML Elements</param>
        public Token(string _Name, string _Content, Type _Type) : this(_Name, _Type)
        {
            // A null or empty _Content makes Build fall into the empty-content branch, so "Normal"
            // and "Inline" then render as an empty pair "<tag></tag>".
            m_Content = _Content;
        }

        /// <summary>
        /// Initialisiert ein HTML Element als "Type.Short"
        /// <{_Name} {attribute} />
        /// </summary>
        /// <param name="_Name">Name bzw. Tagname des HTML Elements</param>
        public Token(string _Name) : this(_Name, Type.Short)
        {
        }

        /// <summary>
        /// Initialisiert ein HTML Element als "Type.Inline"
        /// <{_Name} {attribute}>{content}</{_Name}>
        /// </summary>
        /// <param name="_Name">Name bzw. Tagname des HTML Elements</param>
        /// <param name="_Content">Inhalt des HTML Elements</param>
        public Token(string _Name, string _Content) : this(_Name, _Content, Type.Inline)
        {
        }

        /// <summary>
        /// Hilfsmethode 
        /// </summary>
        /// <returns>optionaler Kommentar, danach if(EndWithNewLine) NewLine</returns>
        private string CNL()
        {
            // The comment goes before the line break, so a token built with Comment "nav" and
            // EndWithNewLine true ends in "<!-- /nav -->" followed by Environment.NewLine.
            string Tmp = string.Empty;

            if (!string.IsNullOrEmpty(Comment)) Tmp += "<!-- /" + Comment + " -->";
            if (EndWithNewLine) Tmp += Environment.NewLine;

            return Tmp;
        }

        /// <summary>
        /// Baue das HTML Element zusammen - String.
        /// </summary>
        /// <returns>HTML Element zusammen - String.</returns>
        public string Build()
        {
            string Text = string.Empty;

            // The attribute string is written straight after the tag name with no separator. This
            // works because every AddAttribute overload starts its fragment with a space.
            Text += "<" + Name;
            Text += m_Attribute;

            // Content 
            if (string.IsNullOrEmpty(m_Content))
            {
                // When there is no content, the enum value alone picks the closing form. Any Type
                // value outside the four listed writes only "<name" plus the attributes, with no
                // closing bracket.
                switch (Typ)
                {
                    // <tag></tag>
                    case Type.Normal:
                    // Normal and Inline give the same output when empty. They differ only when
                    // there is content, where Normal puts a line break after the opening tag.
                    case Type.Inline:
                        Text += "></" + Name + ">" + CNL();
                        break;
                    // <tag />
                    case Type.Short:
                        Text += " />" + CNL();
                        break;
                    // <tag>
                    case Type.Alone:
                        Text += ">" + CNL();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With content, Short is written as a full open/close pair like Inline, because a
                // self-closing tag cannot hold content.
                switch (Typ)
                {
                    // <tag>
                    // content</tag>
                    case Type.Normal:
                        // Only the line break after the opening tag is added here. The content is
                        // inserted as it is, so any line break before the closing tag has to be
                        // part of the content.
                        Text += ">" + Environment.NewLine;
                        Text += m_Content;
                        Text += "</" + Name + ">" + CNL();
                        break;
                    // <tag>content</tag>
                    case Type.Short:
                    case Type.Inline:
                        Text += ">";
                        Text += m_Content;
                        Text += "</" + Name + ">" + CNL();
                        break;
                    case Type.Alone:
                        // Alone is a void tag with no closing tag, so content has nowhere to go.
                        // Build throws rather than dropping the content without notice.
                        throw (new Exception("Token.Type.Alone darf kein Content haben!"));
                    default:
                        break;
                }
            }

            return Text;
        }

        /// <summary>
        /// Fuege dem Content des Tokens noch zusätzliche Zeichen hinzu.
        /// </summary>
        /// <param name="_Text">zusätzlich einzufügende Zeichen</param>
        public void AddContent(string _Text)
        {
            // Text is appended as raw markup with no escaping. Characters such as '<' or '&' reach
            // the output unchanged.
            m_Content += _Text;
        }

        /// <summary>
        /// Fuege weitere HTML Elemente dem Content hinzu.
        /// </summary>
        /// <param name="_Token">das gebaute Element _Token wird an den Inhalt des Tokens noch angehängt.</param>
        public void AddContent(Token _Token)
        {
            // The child is built at the moment it is added. Later changes to _Token do not reach
            // this content unless AddContent is called again.
            m_Content += _Token.Build();
        }

        /// <summary>
        /// Füge den Attribute des HTML Elems ein bzw. erweitere es mit weitere Attributen.    
        /// </summary>
        /// <param name="_Name">Attribute-Name</param>
        /// <param name="_Value">AttributeWert</param>
        public void AddAttribute(string _Name, string _Value)
        {
            // Each call appends a new pair and never replaces one. Calling it twice with "class"
            // gives two class attributes, for example ' class="a" class="b"'. The value goes
            // between double quotes with no escaping, so a value that contains '"' ends the
            // attribute early.
            this.m_Attribute = this.m_Attribute + " " + _Name + "=\"" + _Value + "\"";
        }

        /// <summary>
        /// Erweitere die Liste der Attribute mit einem weiteren Element.
        /// </summary>
        /// <param name="_Name">Attribute-Name (optinal wie: 'disabled')</param>
        public void AddAttribute(string _Name)
        {
            // This form gives a bare attribute such as ' readonly' or ' disabled', with no value.
            m_Attribute += " " + _Name;
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'class="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_class(string _Value)
        {
            AddAttribute("class", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'for="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_for(string _Value)
        {
            AddAttribute("for", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'href="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_href(string _Value)
        {
            AddAttribute("href", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'href="#..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_href_insite(string _Value)
        {
            AddAttribute("href", "#" + _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'id="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_id(string _Value)
        {
            AddAttribute("id", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'name="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_name(string _Value)
        {
            AddAttribute("name", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'value="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_value(string _Value)
        {
            AddAttribute("value", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'rel="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_rel(string _Value)
        {
            AddAttribute("rel", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'selected="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_selected(string _Value)
        {
            AddAttribute("selected", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'style="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_style(string _Value)
        {
            AddAttribute("style", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'title="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_title(string _Value)
        {
            AddAttribute("title", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'type="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_type(string _Value)
        {
            AddAttribute("type", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'width="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_width(string _Value)
        {
            AddAttribute("width", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'colspan="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_colspan(string _Value)
        {
            AddAttribute("colspan", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'selected="true|false"'
        /// </summary>
        /// <param name="_Flag">die Belegung für das Attribut</param>
        public void Add_selected(bool _Flag)
        {
            // Only a set flag writes the attribute. HTML treats any present selected attribute
            // as true, so a cleared flag leaves it out entirely.
            if (_Flag) AddAttribute("selected", "true");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'selectedIndex="..."'
        /// </summary>
        /// <param name="_Idx">ein Wert des Attributs</param>
        public void Add_selectedIndex(int _Idx)
        {
            // string.Format uses the current culture here, so for int values the result is the
            // plain decimal number, for example 3 gives selectedIndex="3".
            AddAttribute("selectedIndex", string.Format("{0}", _Idx));
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'type="text"'
        /// </summary>
        public void Add_type_text()
        {
            AddAttribute("type", "text");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'type="range"'
        /// </summary>
        public void Add_type_range()
        {
            AddAttribute("type", "range");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'align="left"'
        /// </summary>
        public void Add_align_left()
        {
            AddAttribute("align", "left");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'align="center"'
        /// </summary>
        public void Add_align_center()
        {
            AddAttribute("align", "center");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'align="right"'
        /// </summary>
        public void Add_align_right()
        {
            AddAttribute("align", "right");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'readonly'
        /// </summary>
        public void Add_readonly()
        {
            AddAttribute("readonly");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'name="slider"'
        /// </summary>
        public void Add_name_slider()
        {
            AddAttribute("name", "slider");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'value="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_value(int _Value)
        {
            AddAttribute("value", string.Format("{0}", _Value));
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'min="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_min(int _Value)
        {
            AddAttribute("min", string.Format("{0}", _Value));
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'max="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_max(int _Value)
        {
            AddAttribute("max", string.Format("{0}", _Value));
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'step="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_step(int _Value)
        {
            AddAttribute("step", string.Format("{0}", _Value));
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onclick="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onclick(string _Value)
        {
            AddAttribute("onclick", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onunload="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onunload(string _Value)
        {
            AddAttribute("onunload", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onchange="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onchange(string _Value)
        {
            AddAttribute("onchange", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onkeyup="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onkeyup(string _Value)
        {
            AddAttribute("onkeyup", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onmouseup="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onmouseup(string _Value)
        {
            AddAttribute("onmouseup", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'onmousedown="..."'
        /// </summary>
        /// <param name="_Value">ein Wert des Attributs</param>
        public void Add_onmousedown(string _Value)
        {
            AddAttribute("onmousedown", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="button"'
        /// </summary>
        public void Add__data_role__button()
        {
            AddAttribute("data-role", "button");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="controlgroup"'
        /// </summary>
        public void Add__data_role__controlgroup()
        {
            AddAttribute("data-role", "controlgroup");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="collapsible"'
        /// </summary>
        public void Add__data_role__collapsible()
        {
            AddAttribute("data-role", "collapsible");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="content"'
        /// </summary>
        public void Add__data_role__content()
        {
            AddAttribute("data-role", "content");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="header"'
        /// </summary>
        public void Add__data_role__header()
        {
            AddAttribute("data-role", "header");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="list_divider"'
        /// </summary>
        public void Add__data_role__list_divider()
        {
            AddAttribute("data-role", "list_divider");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="listview"'
        /// </summary>
        public void Add__data_role__listview()
        {
            AddAttribute("data-role", "listview");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="slider"'
        /// </summary>
        public void Add__data_role__slider()
        {
            AddAttribute("data-role", "slider");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-role="page"'
        /// </summary>
        public void Add__data_role__page()
        {
            AddAttribute("data-role", "page");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-inset="true|false"'
        /// </summary>
        /// <param name="_Flag">die Belegung für das Attribut</param>
        public void Add__data_inset(bool _Flag)
        {
            AddAttribute("data-inset", _Flag ? "true" : "false");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-filter="true|false"'
        /// </summary>
        /// <param name="_Flag">die Belegung für das Attribut</param>
        public void Add__data_filter(bool _Flag)
        {
            AddAttribute("data-filter", _Flag ? "true" : "false");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-mini="true|false"'
        /// </summary>
        /// <param name="_Flag">die Belegung für das Attribut</param>
        public void Add__data_mini(bool _Flag)
        {
            AddAttribute("data-mini", _Flag ? "true" : "false");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-collapsed="true|false"'
        /// </summary>
        /// <param name="_Flag">die Belegung für das Attribut</param>
        public void Add__data_collapsed(bool _Flag)
        {
            AddAttribute("data-collapsed", _Flag ? "true" : "false");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-theme="XX"'
        /// </summary>
        /// <param name="_Theme">a ... z</param>
        public void Add__data_theme(string _Theme)
        {
            // The value is passed through without checking, so the "a ... z" range given in the
            // doc comment is only a convention.
            AddAttribute("data-theme", _Theme);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'Add__data_theme("a")'
        /// </summary>
        public void Add__data_theme__a()
        {
            Add__data_theme("a");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'Add__data_theme("b")'
        /// </summary>
        public void Add__data_theme__b()
        {
            Add__data_theme("b");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'Add__data_theme("c")'
        /// </summary>
        public void Add__data_theme__c()
        {
            Add__data_theme("c");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-divider-theme="d"'
        /// </summary>
        public void Add__data_divider_theme__d()
        {
            AddAttribute("data-divider-theme", "d");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-content-theme="d"'
        /// </summary>
        public void Add__data_content_theme__d()
        {
            AddAttribute("data-content-theme", "d");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-position="fixed"'
        /// </summary>
        public void Add__data_position__fixed()
        {
            AddAttribute("data-position", "fixed");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-type="horizontal"'
        /// </summary>
        public void Add__data_type_horizontal()
        {
            AddAttribute("data-type", "horizontal");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-type="vertical"'
        /// </summary>
        public void Add__data_type_vertical()
        {
            AddAttribute("data-type", "vertical");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-filter-placeholder="..."'
        /// </summary>
        public void Add__data_filter_placeholder(string _Value)
        {
            AddAttribute("data-filter-placeholder", _Value);
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-icon="arrow-u"'
        /// </summary>
        public void Add__data_icon__arrow_u()
        {
            AddAttribute("data-icon", "arrow-u");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-icon="arrow-d"'
        /// </summary>
        public void Add__data_icon__arrow_d()
        {
            AddAttribute("data-icon", "arrow-d");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-icon="arrow-l"'
        /// </summary>
        public void Add__data_icon__arrow_l()
        {
            AddAttribute("data-icon", "arrow-l");
        }

        /// <summary>
        /// Erweitere die Liste der Attribute um 'data-icon="arrow-r"'
        /// </summary>
        public void Add__data_icon__arrow_r()
        {
            AddAttribute("data-icon", "arrow-r");
        }



        /// <summary>
        /// Typ des HTML Elements.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// '<tag></tag>'
            /// </summary>
            Normal,
            /// <summary>
            /// '<tag />'
            /// </summary>
            Short,
            /// <summary>
            /// '<tag></tag>'
            /// </summary>
            Inline,
            /// <summary>
            /// '<tag>'
            /// </summary>
            Alone
        }
    }

    /// <summary>
    /// Repräsentiert das HTML Element 'link'.
    /// </summary>
    public class Token_link : Token
    {
        /// <summary>
        /// The caller chooses the render type. Alone gives "&lt;link ...&gt;" with no closing tag.
        /// </summary>
        public Token_link(Token.Type _Type, bool _EndWithNewLine) : base("link", _Type)
        {
            EndWithNewLine = _EndWithNewLine;
        }

        /// <summary>
        /// The default is a void link tag followed by a line break, which suits head entries placed
        /// one per line.
        /// </summary>
        public Token_link() : this(Token.Type.Alone, true)
        {

        }

        public Token_link(bool _EndWithNewLine) : this(Token.Type.Alone, _EndWithNewLine)
        {

        }
    }


    /// <summary>
    /// Repräsentiert das HTML Element 'HTML'.
    /// </summary>
    public static class HTML
    {
        /// <summary>
        /// 'DocType = html'
        /// </summary>
        /// <returns>'(DOCTYPE html)'</returns>
        public static string DocType(string _DocType)
        {
            // The doctype is written exactly as given, so "html" gives "<!DOCTYPE html>" followed
            // by a line break.
            return "<!DOCTYPE " + _DocType + ">" + Environment.NewLine;
        }

        /// <summary>
        /// Füge einen HTML Kommentar ein.
        /// </summary>
        public static string Comment(string _Text)
        {
            // Unlike Token.Comment, this adds spaces inside the delimiters, puts no "/" before the
            // text and always ends with a line break.
            return "<!-- " + _Text + " -->" + Environment.NewLine;
        }

        /// <summary>
        /// vordefinerter HTML Kommentar
        /// </summary>
        public static string CommentAstericLine()
        {
            return Comment(AstericLine);
        }

        public const string AstericLine = "************************************************************************";
    }

    #endregion
}
