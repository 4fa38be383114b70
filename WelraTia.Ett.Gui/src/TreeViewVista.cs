/*
 * Tree view that switches its native window to the explorer visual theme as soon as its handle
 * exists.
 */
using System;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// TreeView in the explorer look, like ListBoxVista.
    /// </summary>
    class TreeViewVista : TreeView
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Only at run time on NT version 6 or later; the designer surface and older systems
            // keep the default theme.
            if (!DesignMode && (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6))
            {
                NativeMethods.SetWindowTheme(Handle, "explorer", null);
            }
        }
    }
}
