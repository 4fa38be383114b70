/*
 * Collects a page's inner markup as one string and wraps it in a page div with comment banners.
 * Each AddContent overload builds its token, header or content object at once and appends the
 * text, so changes made to that object afterwards are not seen. Build then emits a starred comment
 * line, the page comment and another starred line, followed by the div and a closing starred line
 * with a newline.
 */
using System;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;
using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
    public class DMXGw3jQueryPage
    {
        private string m_Content = string.Empty;

        private String m_PageID;
        private String m_PageTitle;

        public bool HasBackButton = true;
		public bool IsSelected = false;

        public DMXGw3jQueryPage(String _PageID, String _PageTitle)
        {
            m_PageID = _PageID;
            m_PageTitle = _PageTitle;
        }

        public void AddContent(string _Text)
        {
            m_Content += _Text;
        }

        public void AddContent(Token _Token)
        {
            m_Content += _Token.Build();
        }

        public void AddContent(DMXGw3jQueryHeader _Page)
        {
            m_Content += _Page.Build();
        }

        public void AddContent(DMXGw3jQueryPageContent _Page)
        {
            m_Content += _Page.Build();
        }

        public string Build()
        {
            // For page ID "p2" and title "Lights", the comment reads page #p2 = 'Lights'; it
            // appears both in the banner and on the div token.
            String Comment = String.Format("page #{0} = '{1}'", m_PageID, m_PageTitle);

            String Text = String.Empty;
            Text += HTML.CommentAstericLine();
            Text += HTML.Comment(Comment);
            Text += HTML.CommentAstericLine();

            Token PageToken = new Token("div", Token.Type.Normal);
            PageToken.Comment = Comment;

            PageToken.Add__data_role__page();
            PageToken.Add_class("type-interior");
            PageToken.Add_id(m_PageID);
			PageToken.Add_selected((IsSelected) ? "true" : "false");

            PageToken.AddContent(m_Content);

            Text += PageToken.Build();
            Text += HTML.CommentAstericLine();
            Text += Environment.NewLine;

            return Text;
        }
    }
}
