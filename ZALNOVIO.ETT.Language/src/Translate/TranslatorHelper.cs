using System;
using System.Xml;

namespace ZALNOVIO.ETT.Language.Translate
{
    /// <summary>
    /// TranslatorHelper: Sprachdatei anlegen, Kopf lesen, Texte einfügen
    /// </summary>
    internal static class TranslatorHelper
    {
        /// <summary>
        /// Writes an empty language file _Directory/<Name>.lan whose root carries the language data.
        /// </summary>
        internal static bool Create(string _Directory, LanguageItem _Item)
        {
            XmlDocument oXmlDocument = new XmlDocument();
            oXmlDocument.AppendChild(oXmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));

            XmlElement oRoot = oXmlDocument.CreateElement(LanguageDefines.constXmlRoot);
            oRoot.SetAttribute(LanguageDefines.constTxtVersion, LanguageDefines.constVersion);
            oRoot.SetAttribute(LanguageDefines.constTxtName, _Item.Name);
            oRoot.SetAttribute(LanguageDefines.constTxtKey, _Item.Key);
            oRoot.SetAttribute(LanguageDefines.constTxtEnglish, _Item.English);
            oRoot.SetAttribute(LanguageDefines.constTxtNative, _Item.Native);
            oXmlDocument.AppendChild(oRoot);

            return LanguageHelper.Save(oXmlDocument, LanguageHelper.BuildFilePath(_Directory, _Item.Name));
        }

        /// <summary>
        /// Reads the language data from the root; a document with another root is not a language file.
        /// </summary>
        internal static void ReadTranslatorInfo(XmlDocument _XmlDocument, ref TranslatorInfo _Info, string _Name)
        {
            XmlElement oRoot = _XmlDocument.DocumentElement;

            if (oRoot == null || oRoot.Name != LanguageDefines.constXmlRoot)
                throw new Exception("not a language file");

            _Info.Name = _Name;
            _Info.Key = Attribut(oRoot, LanguageDefines.constTxtKey);
            _Info.English = Attribut(oRoot, LanguageDefines.constTxtEnglish);
            _Info.Native = Attribut(oRoot, LanguageDefines.constTxtNative);
        }

        static string Attribut(XmlElement _Element, string _Name)
        {
            if (!_Element.HasAttribute(_Name))
                return LanguageDefines.constErrorNoAttribut;

            return _Element.GetAttribute(_Name);
        }

        /// <summary>
        /// Splits at the last separator: "/Root/Ns/Region/Key" gives "/Root/Ns/Region" and "Key".
        /// </summary>
        internal static void SplitPathToParent(string _Path, out string _Position, out string _Text)
        {
            int pos = _Path.LastIndexOf(LanguageDefines.constTokenSeparator);

            _Position = (pos < 0) ? string.Empty : _Path.Substring(0, pos);
            _Text = _Path.Substring(pos + 1);
        }

        /// <summary>
        /// Creates the missing elements along _Item.Position, then the element _Item.Input with its
        /// output attribute.
        /// </summary>
        internal static void CreateTextItem(XmlDocument _XmlDocument, TranslatorItem _Item)
        {
            XmlNode oParent = _XmlDocument;

            foreach (string sPart in _Item.Position.Split(LanguageDefines.constTokenSeparator))
            {
                if (!string.IsNullOrEmpty(sPart))
                    oParent = Child(_XmlDocument, oParent, sPart);
            }

            XmlElement oItem = (XmlElement)Child(_XmlDocument, oParent, _Item.Input);
            oItem.SetAttribute(LanguageDefines.constTxtOutput, _Item.Output);
        }

        static XmlNode Child(XmlDocument _XmlDocument, XmlNode _Parent, string _Name)
        {
            XmlNode oNode = _Parent.SelectSingleNode(_Name);

            if (oNode == null)
                oNode = _Parent.AppendChild(_XmlDocument.CreateElement(_Name));

            return oNode;
        }
    }
}
