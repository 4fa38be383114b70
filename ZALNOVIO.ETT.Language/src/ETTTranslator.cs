/*
 * Gives the application one shared translator that forwards language loading, lookups and saving
 * to the wrapped m_Translator object and translates whole forms, context menus and text
 * collections. The forms and context menus are walked by reflection, with each field or menu item
 * handed to TranslateObject. The rest of the class opens dialogs to pick, create, export or import
 * languages in a given work directory, or starts a process for the CSV file that CvsFile builds.
 * m_Translator is created and wired in the private constructor, so every call goes through the
 * object returned by Instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Language.Helper;
using ZALNOVIO.ETT.Language.Events;
using ZALNOVIO.ETT.Language.Forms;
using ZALNOVIO.ETT.Language.Translate;
using System.IO;

namespace ZALNOVIO.ETT.Language
{
    /// <summary>
    /// Übersetzer
    /// </summary>
    public class ETTTranslator : ETTTranslatorBase
    {
        /// <summary>
        /// Creates the single instance on first access and returns that same object on every later
        /// call.
        /// </summary>
        public static ETTTranslator Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ETTTranslator();
                }

                return m_Instance;
            
            }
        
        }
        
        /// <summary>
        /// Private, so Instance is the only way to get an object; every event of the wrapped
        /// translator is routed to the matching m_Translator_ handler before any lookup can happen.
        /// </summary>
        private ETTTranslator()
        {
            m_Translator = new Translator();

            m_Translator.ExceptionMsg += new EventHandler<EventException>(m_Translator_ExceptionMsg);
            m_Translator.LanguageChanged += new EventHandler<EventArgs>( m_Translator_LanguageChanged );
            m_Translator.WarningMsg += new EventHandler<EventString>( m_Translator_WarningMsg );
            m_Translator.NoTranslationFound += new EventHandler<EventTranslation>(m_Translator_NoTranslationFound);
            
            // Hands the EditorTranslateItem member to the wrapped translator, so the translator
            // can reach it while it works.
            m_Translator.EditorTranslateItem = EditorTranslateItem;
        
        }



        #region ReadOnly Eigenschaften

        /// <summary>
        /// ist Sprache geladen
        /// </summary>
        public bool LanguageLoaded
        {
            get { return m_Translator.LanguageLoaded; }

        }

        /// <summary>
        /// geladene Sprache
        /// </summary>
        public string Language
        {
            get { return m_Translator.Language; }

        }

        /// <summary>
        /// LanguageKey
        /// </summary>
        public string LanguageKey
        {
            get { return m_Translator.LanguageKey; }

        }

        /// <summary>
        /// Native der Sprache
        /// </summary>
        public string Native
        {
            get { return m_Translator.Native; }
        
        }

        /// <summary>
        /// English der Sprache
        /// </summary>
        public string English
        {
            get { return m_Translator.English; }
        
        }

        #endregion


        /// <summary>
        /// Namespace extrahieren
        /// 
        /// Typische Calls:
        /// 
        /// NameSpace(System.Reflection.MethodBase.GetCurrentMethod()).
        /// </summary>
        public static string NameSpace(MethodBase _MethodBase)
        {
            return Infos.NameSpace(_MethodBase);

        }

        public void Translate(string _NameSpace, Form _Form)
        {
            // The caption is looked up with the form's Name as region and the fixed key "Caption",
            // so each form needs its own "Caption" entry.
            _Form.Text = Translate(_NameSpace, _Form.Name, "Caption");

            // DeclaredOnly limits the scan to fields declared on the form's own runtime type, so
            // fields of base forms are skipped; private designer fields are non-public and
            // therefore included.
            FieldInfo[] fi = _Form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);

            foreach (FieldInfo f in fi)
            {
                // Each field value, controls and non-control fields alike, is passed on with the
                // form's Name as the region.
                TranslateObject(_NameSpace,
                                _Form.Name,
                                f.GetValue(_Form));
            }
        }



        /// <summary>
        /// zugewiesene Objekt übersetzen
        /// </summary>
        /// <param name="_Texte">ETTTranslatedTextCollection</param>
        public void Translate(  string m_NameSpace, 
                                string _Region, 
                                ETTTranslatedTextCollection _Texte)
        {
            // Translates in place: each key is looked up and the result is written back at the
            // same index; an empty collection is left unchanged.
            for (int i = 0; i < _Texte.Count; i++)
            {
                string sKey = _Texte.Key(i);
                string sValue = m_Translator.Translate(m_NameSpace,_Region, sKey);

                _Texte.Value(i, sValue);
            }
        
        }



        /// <summary>
        /// A null menu is ignored, but a menu with an empty Name throws, because that Name becomes
        /// the region for all of its items.
        /// </summary>
        public void Translate(  string _NameSpace, 
                                ContextMenuStrip _ContextMenuStrip)
        {
            if (_ContextMenuStrip != null)
             {
                if (string.IsNullOrEmpty(_ContextMenuStrip.Name))
                {
                    throw new System.Exception("ContextMenuStrip without Name");
                }


                ToolStripItemCollection hsicTs = _ContextMenuStrip.Items;

                // Only the strip's direct Items are walked here, and each one is handed to
                // TranslateObject.
                foreach (ToolStripItem tsi in hsicTs)
                {
                    TranslateObject(_NameSpace, _ContextMenuStrip.Name, tsi);
                }
            }
 
        }

        public string Translate(string _sNameSpace, string _sRegion, string _sInput)
        {
            return m_Translator.Translate(_sNameSpace, _sRegion, _sInput);
        }

        /// <summary>
        /// Same lookup as the three-argument overload with an empty region.
        /// </summary>
        public string Translate(string _sNameSpace, string _sInput)
        {
            return m_Translator.Translate(_sNameSpace, string.Empty, _sInput);
        }


        #region Language Steuerung


        /// <summary>
        /// 
        /// FormSpracheAuswahl anzeigen
        /// 
        /// </summary>
        public void SelectLanguage()
        {
            // Shows the dialog modally and ignores its result; the new language is loaded inside
            // the dialog's OK handler.
            FormLanguageSelect sel = new FormLanguageSelect(this);
            
            sel.ShowDialog();
        
        }

        /// <summary>
        /// 
        /// Informationen über vorhandene Languages 
        /// 
        /// </summary>
        public List<TranslatorInfo> Languages()
        {
            return m_Translator.Languages();
        
        }
        
        /// <summary>
        /// 
        /// Language entsprechend der selected Language
        /// 
        /// </summary>
        public void Load()
        {
            // Loads whatever the wrapped translator reports as DefaultLanguage.
            Load(m_Translator.DefaultLanguage);
        }

        /// <summary>
        /// 
        /// Translator lädt Sprache aus _Language
        /// 
        /// </summary>
        public void Load(string _Language)
        {
            m_Translator.Load(_Language);
             
        }



 
 


        public bool Flush()
        {
            // Returns the wrapped translator's result unchanged.
            return m_Translator.Flush();
        }


        /// <summary>
        /// neue Sprache erzeugen
        /// 
        /// _WorkDir    auszulegendes Verzeichnis für die Sprache
        /// </summary>
        public void LanguageCreate( string _WorkDir)
        {
            FormLanguageNew form = new FormLanguageNew();

            // Only an OK result creates the language, built from the item the dialog reads out of
            // its edit boxes; Cancel does nothing.
            if(DialogResult.OK == form.ShowDialog())
            {
                LanguageItem item = form.Language;

                TranslatorHelper.Create(_WorkDir, item);
            }
        
        }

        /// <summary>
        /// Sprachen in csv-File entsprechend dem WorkDir
        /// 
        ///     exportieren
        /// </summary>
        public void LanguagesExportCvs(string _WorkDir)
        {
            // The dialog result is ignored; any export happens inside the form.
            FormLanguageExport form = new FormLanguageExport(_WorkDir);

            form.ShowDialog();
        }

        /// <summary>
        /// Sprachen aus csv-File entsprechend dem WorkDir
        /// 
        ///     importieren
        /// </summary>
        public void LanguagesImportCvs( string _WorkDir)
        {
            // The dialog result is ignored; any import happens inside the form.
            FormLanguageImport form = new FormLanguageImport(_WorkDir);

            form.ShowDialog();
        
        }

        public void LanguagesEditCsv(string _WorkDir)
        {
            try
            {
            
                // Starts a process whose file name is the CSV path; any exception, such as a
                // failed start, is reported through fireExceptionMsg and not rethrown.
                Process  process = new Process();

                process.StartInfo.FileName = CvsFile(_WorkDir);
                process.Start();
            
            }
            catch (System.Exception ex)
            {
                fireExceptionMsg(ex);
            }
        


        }
        /// <summary>
        /// CSV-File zu WorkDir ermitteln
        /// 
        /// WorkDir und Name der Application
        /// </summary>
        public string CvsFile(string _WorkDir)
        {
            // The file name comes from the executable's name, so the CSV path depends on which
            // program hosts this library.
            string sNamespace = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            
            // Example: work directory "lang" and executable "Tool.exe" give "lang" + separator +
            // "Tool.csv", which is "lang\Tool.csv" on Windows.
            return _WorkDir + Path.DirectorySeparatorChar + sNamespace + ".csv";
        }
        #endregion

    }

}
