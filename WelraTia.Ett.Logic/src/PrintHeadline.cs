/*
 * Print element for headings: a PrintObj with the same text and optional tab, but its Font is set
 * to 12-point bold Arial.
 */
using System.Drawing;

namespace WelraTia.Ett.Logic
{
    class PrintHeadline : PrintObj
    {
        // Konstruktoren:
        public PrintHeadline(string text)
            : base(text)
        {
            this.Font = new Font("Arial", 12, FontStyle.Bold);
        }

        public PrintHeadline(string text, int tab)
            : base(text, tab)
        {
            this.Font = new Font("Arial", 12, FontStyle.Bold);
        }
    }
}
