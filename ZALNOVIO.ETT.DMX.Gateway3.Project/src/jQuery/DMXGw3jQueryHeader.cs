/*
 * Builds a page's header bar as a div token with header role and the current Theme. The div holds
 * an optional back button, an h1 title and an optional update button, in that order. Only the
 * four-argument constructor sets an update button and polling group; the other constructors leave
 * the update button null, so Build leaves it out.
 */
using System;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
    public class DMXGw3jQueryHeader
    {
		private String m_BackButton = String.Empty;
		private String m_UpdateButton = String.Empty;
		private String m_PollingGrp = String.Empty;

		public string Theme = "a";
		public string ID = String.Empty;
        public string Title = String.Empty;

        public DMXGw3jQueryHeader(String _Title, String _BackButton, String _UpdateButton, String _PollingGrp)
        {
            ID = null;
            Title = _Title;
            m_BackButton = _BackButton;
            m_UpdateButton = _UpdateButton;
            m_PollingGrp = _PollingGrp;
        }

        public DMXGw3jQueryHeader(String _ID, String _Title, String _BackButton)
        {
            ID = _ID;
            Title = _Title;
            m_BackButton = _BackButton;
            m_UpdateButton = null;
        }

        public DMXGw3jQueryHeader(String _Title, String _BackButton)
        {
            ID = null;
            Title = _Title;
            m_BackButton = _BackButton;
            m_UpdateButton = null;
        }

        public string Build()
        {
            Token HeaderToken = new Token("div");
            HeaderToken.Add__data_role__header();
            HeaderToken.Add__data_theme(Theme);


            // A null or empty label skips the button; otherwise the button calls
            // handleReturnFromSubroutine() on click.
            if (!String.IsNullOrEmpty(m_BackButton))
			{
				Token BackButton = new Token_a();
                BackButton.Add__data_role__button();
				BackButton.Add__data_icon__arrow_l();
				BackButton.Add_onclick("handleReturnFromSubroutine()");
				BackButton.AddContent(m_BackButton);
				HeaderToken.AddContent(BackButton);
			}

			Token TitleToken = new Token("h1");
			TitleToken.EndWithNewLine = false;

			// The two constructors without an ID set it to null, so their titles get no id
			// attribute.
			if (!String.IsNullOrEmpty(ID))
				TitleToken.AddAttribute("id", ID);

			TitleToken.AddContent(this.Title);


			HeaderToken.AddContent(TitleToken);



			if (!String.IsNullOrEmpty(m_UpdateButton))
			{
				Token UpdateButton = new Token_a();
                UpdateButton.Add__data_role__button();
				// The polling group is inserted into the call as written, without quotes; a group
				// of "3" gives handleMasterUpdate(3).
				UpdateButton.Add_onclick("handleMasterUpdate(" + m_PollingGrp + ")");
				UpdateButton.AddContent(m_UpdateButton);
				HeaderToken.AddContent(UpdateButton);
			}

			return HeaderToken.Build();
        }
    }
}
