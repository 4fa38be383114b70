/*
 * Returns the namespace part of a method's declaring type by cutting at the last dot, e.g.
 * "ZALNOVIO.ETT.Language.Helper.Infos" gives "ZALNOVIO.ETT.Language.Helper".
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZALNOVIO.ETT.Language.Helper
{
    /// <summary>
    /// Infos
    /// </summary>
    internal static class Infos
    {
        /// <summary>
        /// Namespace from Class
        /// </summary>
        internal static string NameSpace(MethodBase _MethodBase)
        {
            string sClassName = _MethodBase.DeclaringType.ToString();
            int pos = sClassName.LastIndexOf('.');
            string sNameSpace = sClassName.Substring(0, pos);
            return sNameSpace;
        }
    }
}
