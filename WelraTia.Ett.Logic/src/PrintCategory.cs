using System.Drawing;

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Heading entry for printing: 14 pt bold Arial, so it stands out from 10 pt PrintText lines.
    /// Both constructors set the same font.
    /// </summary>
    class PrintCategory : PrintObj
    {
        /// <summary>
        /// Creates the category structure of the view
        /// </summary>
        /// <param name="text"></param>
        public PrintCategory(string text)
            : base(text)
        {
            Font = new Font("Arial", 14, FontStyle.Bold);
        }
        /// <summary>
        /// Creates the category structure of the view
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tab"></param>
        public PrintCategory(string text, int tab)
            : base(text, tab)
        {
            Font = new Font("Arial", 14, FontStyle.Bold);
        }
    } //PrintCategory
} //WelraTia.Ett.Logic
