/*
 * Handles the file side of language support: building .lan paths, reading and writing those files
 * as XML, listing the language files in a directory, and a fixed table of known languages. Load
 * and Save report read and write errors through the static Message event and return false instead
 * of throwing. Languages skips files it cannot read and returns only the ones that parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Language.Translate.Serialize;

namespace ZALNOVIO.ETT.Language.Translate
{
    /// <summary>
    /// LanguageHelper
    /// </summary>
    internal static class LanguageHelper
    {
        #region Events

        /// <summary>
        /// message event
        /// </summary>
        public static event EventHandler<EventString> Message;

        #endregion

        /// <summary>
        /// Sends Message
        /// </summary>
        /// <param name="_Message">string</param>
		static void ggfMessage(string _Message)
        {
			// With no subscriber the message is dropped; the sender passed is the LanguageExport
			// type object, not an instance.
			if (Message == null)
                return;
            Message(typeof(LanguageExport), new EventString(_Message));
        }

        #region data

        internal static string BuildFilePath(string _Directory,string _Name)
        {
            // Joins with the platform separator and appends the extension; e.g. directory "lang"
            // and name "de" give "lang" + separator + "de.lan".
            return _Directory + System.IO.Path.DirectorySeparatorChar + _Name + ".lan";
        }
        /// <summary>
        /// Compiles a list of the known languages
        /// </summary>
        /// <returns>LanguageList</returns>
        internal static LanguageItems KnownLanguages()
        {
            // A new list is built on each call, so changing the returned list does not affect
            // later calls; it holds eleven entries across German, English and French codes.
            LanguageItems oList = new LanguageItems();

            oList.Add(new LanguageItem("deutsch",   "de",    "German",                   "Deutsch"));
            oList.Add(new LanguageItem("deutschDE", "de-DE", "German (Germany)",         "Deutsch (Deutschland)"));
            oList.Add(new LanguageItem("deutschCH", "de-CH", "German (Switzerland)",     "Deutsch (Schweiz)"));
            oList.Add(new LanguageItem("deutsch",   "de-AT", "German (Austria)",         "Deutsch (Österreich)"));
            oList.Add(new LanguageItem("deutsch",   "de-LU", "German (Luxembourg)",      "Deutsch Luxemburg)"));
            oList.Add(new LanguageItem("deutsch",   "de-LI", "German (Lichtenstein)",    "Deutsch (Lichtenstein)"));

            oList.Add(new LanguageItem("english",   "en",    "English",                  "English"));
            oList.Add(new LanguageItem("englishUS", "en-US", "English (United States)",  "English (United States)"));
            oList.Add(new LanguageItem("englishGB", "en-GB", "English (Great Britain)",  "English (Great Britain)"));

            oList.Add(new LanguageItem("french",    "fr",    "French",                   "Français"));
            oList.Add(new LanguageItem("frenchFR",  "fr-FR", "French (France)",          "Français (France)"));

            return oList;
        }

        /// <summary>
        /// Try to load the Language file
        /// </summary>
        /// <param name="_XmlDocument">the XmlDocument Object</param>
        /// <param name="_sFileName">the filename</param>
        /// <returns>True on success</returns>
        internal static bool Load(XmlDocument _XmlDocument, string _sFileName)
        {
            // An empty name or a missing file returns false without any message; only exceptions
            // from reading or parsing are reported.
            if(string.IsNullOrEmpty(_sFileName))
                return false;

            // Existenz prüfen
            if (!System.IO.File.Exists(_sFileName))
                return false;

            // Laden
            try
            {
                using (StreamReader oSR = new StreamReader(_sFileName))
                {
                    // Clearing the resolver stops the XmlDocument from fetching external DTDs or
                    // entities referenced by the file.
                    _XmlDocument.XmlResolver = null;
                    _XmlDocument.Load(oSR);
                }  
            }
            catch (Exception ex)
            {
                ggfMessage(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save the Language file.
        /// </summary>
        /// <param name="_FileName"></param>
        /// <returns>True on success</returns>
        internal static bool Save(XmlDocument _XmlDocument, string _FileName)
        {
            if (_XmlDocument == null)
                return false;

            if (string.IsNullOrEmpty(_FileName))
                return false;

            try
            {
                // StreamWriter creates the file or overwrites an existing one; errors such as a
                // missing directory or a locked file are reported through Message and give false.
                using (StreamWriter oSW = new StreamWriter(_FileName))
                {
                    _XmlDocument.Save(oSW);
                }
            }
            catch (Exception ex)
            {
                ggfMessage(ex.Message);
                return false;
            }

            return true;
        }

        #endregion

        #region access

        internal static List<TranslatorInfo> Languages(string _Directory)
        {
            List<TranslatorInfo> oLanguages = new List<TranslatorInfo>();
            // A missing directory makes GetFiles throw outside the per-file try, so that exception
            // reaches the caller.
            DirectoryInfo oDirInfo = new DirectoryInfo(_Directory);
            FileInfo[] aFiles = oDirInfo.GetFiles();

            foreach (FileInfo oFileInfo in aFiles)
            {
                try
                {
                    string sName = oFileInfo.Name;
                    string sExt = oFileInfo.Extension;
                    // The comparison is exact, so only files whose extension is lowercase ".lan"
                    // are read.
                    if (sExt == ".lan")
                    {
                        XmlDocument oXmlDocument = new XmlDocument();
                        oXmlDocument.XmlResolver = null;
                        using (StreamReader oSR = new StreamReader(oFileInfo.FullName))
                        {
                            // Files that fail to parse, or whose info cannot be read, are skipped
                            // silently and never added; the outer catch only reports errors such
                            // as failing to open the file.
                            try
                            {
                                oXmlDocument.Load(oSR);

                                TranslatorInfo oInfo = new TranslatorInfo();
                                // The file name without its extension is passed on, e.g. "de.lan"
                                // gives "de".
                                TranslatorHelper.ReadTranslatorInfo(oXmlDocument, ref oInfo, System.IO.Path.GetFileNameWithoutExtension(oFileInfo.FullName));
                                oLanguages.Add(oInfo);
                            }
                            catch { } // if not a language file just ignore it
                        }
                    }
                }
                catch (Exception ex)
                {
                    ggfMessage(ex.Message);
                }
            }

            return oLanguages;
        }

        #endregion

    } // class
} // NameSpace
