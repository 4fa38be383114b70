using System;
using System.Runtime.InteropServices;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Native calls of the Vista controls. uxtheme exists on Windows only, so callers check the
    /// platform first.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        internal static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);
    }
}
