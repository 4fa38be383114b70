using System.IO;
using System.Windows.Forms;

using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Generic Gui Class to Save or Load a File
    /// </summary>
    class SaveLoadFileHelper
    {
        /// <summary>
        /// Holds no state, and the constructor does nothing.
        /// </summary>
        public SaveLoadFileHelper()
        { }
	}
}
