/*
 * Settings panel with four drop-down lists under two bold header labels; the constructor only
 * builds the designer layout.
 */
using System.Windows.Forms;

namespace WelraTia.Ett.Gui.SettingsWindows
{
    public partial class EmailLimitFunctions : UserControl
    {
        public EmailLimitFunctions()
        {
            InitializeComponent();
        }
    }
}
