using System.Drawing;

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Plain body text for printing: 10 pt regular Arial. Both constructors set the same font.
    /// </summary>
    class PrintText : PrintObj
    {
        /// <summary>
        /// Creates a new PrintText parameter
        /// </summary>
        /// <param name="text"></param>
        public PrintText(string text)
            : base(text)
        {
            Font = new Font("Arial", 10, FontStyle.Regular);
        }

        /// <summary>
        /// Creates a new PrintText parameter
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tab">Specifies the depth that is printet</param>
        public PrintText(string text, int tab)
            : base(text, tab)
        {
            Font = new Font("Arial", 10, FontStyle.Regular);
        }
    } //PrintText
} //WelraTia.Ett.Logic
