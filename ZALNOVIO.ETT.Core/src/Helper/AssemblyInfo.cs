using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZALNOVIO.ETT.Core.Helper
{
    /// <summary>
    /// This class provides some static helper functions
    /// for accessing the assembly info.
    /// </summary>
    public static class AssemblyInfo
    {
        #region Public Constants

        /// <summary>
        /// Default assembly path
        /// </summary>
        public const string DEFAULT_ASSEMBLY_PATH = "";

        /// <summary>
        /// Default version string
        /// </summary>
        public const string DEFAULT_VERSION = "0.0";

        /// <summary>
        /// Default revision number
        /// </summary>
        public const string DEFAULT_REVISION = "0";

        /// <summary>
        /// Default build number
        /// </summary>
        public const string DEFAULT_BUILD = "0";

        /// <summary>
        /// Default assembly title
        /// </summary>
        public const string DEFAULT_TITLE = "NoTitle";

        /// <summary>
        /// Default assembly company
        /// </summary>
        public const string DEFAULT_COMPANY = "NoCompany";

        /// <summary>
        /// Default assembly product string
        /// </summary>
        public const string DEFAULT_PRODUCT = "NoProduct";

        /// <summary>
        /// Default copyright string
        /// </summary>
        public const string DEFAULT_COPYRIGHT = "NoCopyright";

        #endregion Public Constants

        #region Public Methods

        /// <summary>
        /// Gets the path of the calling assembly
        /// </summary>
        /// <returns>The path of the calling assembly. If
        /// the path is not accessable the default will
        /// be returned (<see cref="DEFAULT_ASSEMBLY_PATH"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AssemblyPath()
        {
            // Default
            string sPath = DEFAULT_ASSEMBLY_PATH;

            try
            {
                // Get path of calling assebly
                sPath = AssemblyPath(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sPath = DEFAULT_ASSEMBLY_PATH;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sPath))
            {
                // Nothing found, returned default value
                sPath = DEFAULT_ASSEMBLY_PATH;
            }

            return sPath;
        }

        /// <summary>
        /// Gets the path of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The path of the given assembly. If
        /// the path is not accessable the default will
        /// be returned (<see cref="DEFAULT_ASSEMBLY_PATH"/>)</returns>
        public static string AssemblyPath(Assembly _Assembly)
        {
            // Default
            string sPath = DEFAULT_ASSEMBLY_PATH;

            try
            {
                // Get path of given assembly
                sPath = _Assembly.Location;
            }
            catch
            {
                // An exception occurred, returned default value
                sPath = DEFAULT_ASSEMBLY_PATH;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sPath))
            {
                // Nothing found, returned default value
                sPath = DEFAULT_ASSEMBLY_PATH;
            }

            return sPath;
        }

        /// <summary>
        /// Gets the version number of the calling assembly
        /// </summary>
        /// <returns>The versionnumber of the calling assembly. If
        /// the version number is not accessable the default will
        /// be returned (<see cref="DEFAULT_VERSION"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Version()
        {
            // Default
            string sVersion = DEFAULT_VERSION;

            try
            {
                // Get version number of calling assebly
                sVersion = Version(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sVersion = DEFAULT_VERSION;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sVersion))
            {
                // Nothing found, returned default value
                sVersion = DEFAULT_VERSION;
            }

            return sVersion;
        }

        /// <summary>
        /// Gets the version number of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The versionnumber of the given assembly. If
        /// the version number is not accessable the default will
        /// be returned (<see cref="DEFAULT_VERSION"/>)</returns>
        public static string Version(Assembly _Assembly)
        {
            // Default
            string sVersion = DEFAULT_VERSION;
            string[] sParts;

            try
            {
                // Get version number of given assebly
                string sLongVersion = _Assembly.GetName().Version.ToString();

                // Parsing
                sParts = sLongVersion.Split('.');
                if (sParts.Length != 4) return sLongVersion;
                sVersion = sParts[0] + "." + sParts[1];
            }
            catch
            {
                // An exception occurred, returned default value
                sVersion = DEFAULT_VERSION;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sVersion))
            {
                // Nothing found, returned default value
                sVersion = DEFAULT_VERSION;
            }

            return sVersion;
        }

        /// <summary>
        /// Gets the revision number of the calling assembly
        /// </summary>
        /// <returns>The revision number of the calling assembly. If
        /// the version number is not accessable the default will
        /// be returned (<see cref="DEFAULT_REVISION"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Revision()
        {
            // Default
            string sRevision = DEFAULT_REVISION;

            try
            {
                // Get revision number of calling assebly
                sRevision = Revision(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sRevision = DEFAULT_REVISION;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sRevision))
            {
                // Nothing found, returned default value
                sRevision = DEFAULT_REVISION;
            }

            return sRevision;
        }

        /// <summary>
        /// Gets the revision number of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The revision number of the given assembly. If
        /// the revision number is not accessable the default will
        /// be returned (<see cref="DEFAULT_REVISION"/>)</returns>
        public static string Revision(Assembly _Assembly)
        {
            // Default
            string sRevision = DEFAULT_REVISION;
            string[] sParts;

            try
            {
                // Get revision number of given assebly
                string sLongVersion = _Assembly.GetName().Version.ToString();

                // Parsing
                sParts = sLongVersion.Split('.');
                if (sParts.Length != 4) return sLongVersion;
                sRevision = sParts[2];
            }
            catch
            {
                // An exception occurred, returned default value
                sRevision = DEFAULT_REVISION;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sRevision))
            {
                // Nothing found, returned default value
                sRevision = DEFAULT_REVISION;
            }

            return sRevision;
        }

        /// <summary>
        /// Gets the build number of the calling assembly
        /// </summary>
        /// <returns>The build number of the calling assembly. If
        /// the build number is not accessable the default will
        /// be returnet (<see cref="DEFAULT_BUILD"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Build()
        {
            // Default
            string sBuild = DEFAULT_BUILD;

            try
            {
                // Get build number of calling assebly
                sBuild = Build(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sBuild = DEFAULT_BUILD;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sBuild))
            {
                // Nothing found, returned default value
                sBuild = DEFAULT_BUILD;
            }

            return sBuild;
        }

        /// <summary>
        /// Gets the build number of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The build number of the given assembly. If
        /// the build number is not accessable the default will
        /// be returnet (<see cref="DEFAULT_BUILD"/>)</returns>
        public static string Build(Assembly _Assembly)
        {
            // Default
            string sBuild = DEFAULT_BUILD;
            string[] sParts;

            try
            {
                // Get build number of given assebly
                string sLongVersion = _Assembly.GetName().Version.ToString();

                // Parsing
                sParts = sLongVersion.Split('.');
                if (sParts.Length != 4) return sLongVersion;
                sBuild = sParts[3];
            }
            catch
            {
                // An exception occurred, returned default value
                sBuild = DEFAULT_BUILD;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sBuild))
            {
                // Nothing found, returned default value
                sBuild = DEFAULT_BUILD;
            }

            return sBuild;
        }

        /// <summary>
        /// Gets the title of the calling assembly
        /// </summary>
        /// <returns>The title of the calling assembly. If
        /// the title is not accessable the default will
        /// be returned (<see cref="DEFAULT_TITLE"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Title()
        {
            // Default
            string sTitle = DEFAULT_TITLE;

            try
            {
                // Get title number of calling assebly
                sTitle = Title(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sTitle = DEFAULT_TITLE;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sTitle))
            {
                // Nothing found, returned default value
                sTitle = DEFAULT_TITLE;
            }

            return sTitle;
        }

        /// <summary>
        /// Gets the title of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The title of the given assembly. If
        /// the title is not accessable the default will
        /// be returned (<see cref="DEFAULT_TITLE"/>)</returns>
        public static string Title(Assembly _Assembly)
        {
            // Default
            string sTitle = DEFAULT_TITLE;

            try
            {
                // Get title number of given assebly
                AssemblyTitleAttribute sAttribute = (AssemblyTitleAttribute)
                            Attribute.GetCustomAttribute(
                                        _Assembly,
                                        typeof(AssemblyTitleAttribute), false);
                sTitle = sAttribute.Title;
            }
            catch
            {
                // An exception occurred, returned default value
                sTitle = DEFAULT_TITLE;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sTitle))
            {
                // Nothing found, returned default value
                sTitle = DEFAULT_TITLE;
            }

            return sTitle;
        }

        /// <summary>
        /// Gets the assembly company of the calling assembly
        /// </summary>
        /// <returns>The company of the calling assembly. If
        /// the company is not accessable the default will
        /// be returnet (<see cref="DEFAULT_COMPANY"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Company()
        {
            // Default
            string sCompany = DEFAULT_COMPANY;

            try
            {
                // Get company of calling assebly
                sCompany = Company(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sCompany = DEFAULT_COMPANY;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sCompany))
            {
                // Nothing found, returned default value
                sCompany = DEFAULT_COMPANY;
            }

            return sCompany;
        }

        /// <summary>
        /// Gets the assembly company of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The company of the given assembly. If
        /// the company is not accessable the default will
        /// be returnet (<see cref="DEFAULT_COMPANY"/>)</returns>
        public static string Company(Assembly _Assembly)
        {
            // Default
            string sCompany = DEFAULT_COMPANY;

            try
            {
                // Get company of given assebly
                AssemblyCompanyAttribute sAttribute = (AssemblyCompanyAttribute)
                            Attribute.GetCustomAttribute(
                                        _Assembly,
                                        typeof(AssemblyCompanyAttribute), false);
                sCompany = sAttribute.Company;
            }
            catch
            {
                // An exception occurred, returned default value
                sCompany = DEFAULT_COMPANY;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sCompany))
            {
                // Nothing found, returned default value
                sCompany = DEFAULT_COMPANY;
            }

            return sCompany;
        }

        /// <summary>
        /// Gets the assembly product of the calling assembly
        /// </summary>
        /// <returns>The product of the calling assembly. If
        /// the product is not accessable the default will
        /// be returned (<see cref="DEFAULT_PRODUCT"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Product()
        {
            // Default
            string sProduct = DEFAULT_PRODUCT;

            try
            {
                // Get product of calling assebly
                sProduct = Product(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sProduct = DEFAULT_PRODUCT;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sProduct))
            {
                // Nothing found, returned default value
                sProduct = DEFAULT_PRODUCT;
            }

            return sProduct;
        }

        /// <summary>
        /// Gets the product of the given assembly
        /// </summary> 
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The product of the given assembly. If
        /// the product is not accessable the default will
        /// be returned (<see cref="DEFAULT_PRODUCT"/>)</returns>
        public static string Product(Assembly _Assembly)
        {
            // Default
            string sProduct = DEFAULT_PRODUCT;

            try
            {
                // Get product of given assebly
                AssemblyProductAttribute sAttribute = (AssemblyProductAttribute)
                            Attribute.GetCustomAttribute(
                                        _Assembly,
                                        typeof(AssemblyProductAttribute), false);
                sProduct = sAttribute.Product;
            }
            catch
            {
                // An exception occurred, returned default value
                sProduct = DEFAULT_PRODUCT;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sProduct))
            {
                // Nothing found, returned default value
                sProduct = DEFAULT_PRODUCT;
            }

            return sProduct;
        }

        /// <summary>
        /// Gets the copyright of the calling assembly
        /// </summary>
        /// <returns>The copyright of the calling assembly. If
        /// the copyright is not accessable the default will
        /// be returned (<see cref="DEFAULT_COPYRIGHT"/>)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Copyright()
        {
            // Default
            string sCopyright = DEFAULT_COPYRIGHT;

            try
            {
                // Get copyright of calling assebly
                sCopyright = Copyright(Assembly.GetCallingAssembly());
            }
            catch
            {
                // An exception occurred, returned default value
                sCopyright = DEFAULT_COPYRIGHT;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sCopyright))
            {
                // Nothing found, returned default value
                sCopyright = DEFAULT_COPYRIGHT;
            }

            return sCopyright;
        }

        /// <summary>
        /// Gets the copyright of the given assembly
        /// </summary>
        /// <param name="_Assembly">The assembly</param>
        /// <returns>The copyright of the given assembly. If
        /// the copyright is not accessable the default will
        /// be returned (<see cref="DEFAULT_COPYRIGHT"/>)</returns>
        public static string Copyright(Assembly _Assembly)
        {
            // Default
            string sCopyright = DEFAULT_COPYRIGHT;

            try
            {
                // Get copyright of given assebly
                AssemblyCopyrightAttribute sAttribute = (AssemblyCopyrightAttribute)
                            Attribute.GetCustomAttribute(
                                        _Assembly,
                                        typeof(AssemblyCopyrightAttribute), false);
                sCopyright = sAttribute.Copyright;
            }
            catch
            {
                // An exception occurred, returned default value
                sCopyright = DEFAULT_COPYRIGHT;
            }

            // Verify if something has been found
            if (string.IsNullOrEmpty(sCopyright))
            {
                // Nothing found, returned default value
                sCopyright = DEFAULT_COPYRIGHT;
            }

            return sCopyright;
        }

        #endregion Public Methods
    }
}
