/*
 * User control whose constructor only builds a one-item context menu layout.
 */
using WelraTia.Ett.Logic;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    public partial class KnxContextMenu : UserControl
    {
        public KnxContextMenu()
        {
            InitializeComponent();
        }
    }
}
