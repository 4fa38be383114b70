/*
 * Wraps the Primary and Secondary HTML fragments in a jQuery Mobile content div built from Token
 * objects and returns the rendered markup. The primary pane gets twelve trailing line breaks and a
 * newline. The secondary pane gets theme d and a grey background. Both fields must be set before
 * Build is called.
 */
using System;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
    public class DMXGw3jQueryPageContent
    {
        public string Primary;
        public string Secondary;

        public string Build()
        {
            // The outer token renders last, so both panes must be added as children before its
            // Build runs.
            Token divUSerData = new Token("div", Token.Type.Normal);

            divUSerData.Comment = "content";
            divUSerData.AddAttribute("data-role", "content");

            Token divPrimary = new Token("div", Token.Type.Normal);
            divPrimary.Comment = "/content-primary";
            divPrimary.AddAttribute("class", "content-primary");
            divPrimary.AddContent(this.Primary);

            for (int i = 0; i < 12; i++) divPrimary.AddContent("<br>");
            divPrimary.AddContent(Environment.NewLine);

            // The primary pane is added before the secondary one, so it comes first in the output.
            divUSerData.AddContent(divPrimary);

            Token divSecondary = new Token("div", Token.Type.Normal);
            divSecondary.Comment = "content-secondary";
            divSecondary.AddAttribute("class", "content-secondary");
            divSecondary.AddAttribute("data-theme", "d");
            divSecondary.AddAttribute("style", "background-color:#E4E4E4");
            divSecondary.AddContent(this.Secondary);

            divUSerData.AddContent(divSecondary);
            return divUSerData.Build();
        }
    }
}
