/*
 * Holds one lazily created collection of status-bar tooltips and detail-table captions, keyed by
 * fixed strings. Each property looks its text up again by key on every call instead of caching a
 * string. A value read after Translate therefore reflects the newly loaded language without the
 * caller fetching the instance again.
 */
using System.Reflection;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Texts shared by the main window parts: the tooltips of the status bar (InfoView) and the
    /// captions of the detail table (MainWindow). One instance for the whole program; the texts
    /// are read again from the translator by every Translate call.
    /// </summary>
    public class TranslatedTexte
    {
        /// <summary>
        /// Region name passed with the namespace to the translator, selecting which block of texts
        /// fills m_Texte.
        /// </summary>
        private const string REGION = "TranslatedTexte";

        /// <summary>
        /// Created on the first access to Instance; every later access returns the same object.
        /// </summary>
        private static TranslatedTexte m_Instance;

        private ETTTranslatedTextCollection m_Texte;

        public static TranslatedTexte Instance
        {
            get
            {
                // The first access builds the instance, and building it also runs the first
                // translation.
                if (m_Instance == null)
                {
                    m_Instance = new TranslatedTexte();
                }
                return m_Instance;
            }
        }

        private TranslatedTexte()
        {
            // Each key added here is the exact string a property below passes to Value. A new text
            // therefore needs both an Add here and a getter with the same key string.
            m_Texte = new ETTTranslatedTextCollection();
            m_Texte.Add("StatusToolTips_Mode");
            m_Texte.Add("StatusToolTips_Dirty");
            m_Texte.Add("StatusToolTips_KNXObjects");
            m_Texte.Add("StatusToolTips_KNXConnections");
            m_Texte.Add("StatusToolTips_DmxMasterConnections");
            m_Texte.Add("StatusToolTips_PCIPAddress");
            m_Texte.Add("StatusToolTips_Info");
            m_Texte.Add("MainWindow_DmxGruppen");
            m_Texte.Add("MainWindow_DmxGruppe");
            m_Texte.Add("MainWindow_DmxChannel");
            m_Texte.Add("MainWindow_Groupaddress");
            m_Texte.Add("MainWindow_knxObj");
            m_Texte.Add("MainWindow_Maingroups");
            m_Texte.Add("MainWindow_Midgroups");
            m_Texte.Add("MainWindow_Subgroups");
            // Runs last, after every key is registered, so this single call fills all fifteen of
            // them.
            Translate();
        }

        /// <summary>
        /// Fetches all texts in the loaded language.
        /// </summary>
        public void Translate()
        {
            // The namespace comes from this method's own reflection info and is combined with
            // REGION to select the texts for the keys in m_Texte.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), REGION, m_Texte);
        }

        /// <summary>
        /// The status-bar tooltip getters follow; each reads its key from the collection at every
        /// call.
        /// </summary>
        public string StatusToolTips_Mode
        {
            get { return m_Texte.Value("StatusToolTips_Mode"); }
        }

        public string StatusToolTips_Dirty
        {
            get { return m_Texte.Value("StatusToolTips_Dirty"); }
        }

        public string StatusToolTips_KNXObjects
        {
            get { return m_Texte.Value("StatusToolTips_KNXObjects"); }
        }

        public string StatusToolTips_KNXConnections
        {
            get { return m_Texte.Value("StatusToolTips_KNXConnections"); }
        }

        public string StatusToolTips_DmxMasterConnections
        {
            get { return m_Texte.Value("StatusToolTips_DmxMasterConnections"); }
        }

        public string StatusToolTips_PCIPAddress
        {
            get { return m_Texte.Value("StatusToolTips_PCIPAddress"); }
        }

        public string StatusToolTips_Info
        {
            get { return m_Texte.Value("StatusToolTips_Info"); }
        }

        /// <summary>
        /// The detail-table caption getters follow, using the same per-call lookup by key.
        /// </summary>
        public string MainWindow_DmxGruppen
        {
            get { return m_Texte.Value("MainWindow_DmxGruppen"); }
        }

        public string MainWindow_DmxGruppe
        {
            get { return m_Texte.Value("MainWindow_DmxGruppe"); }
        }

        public string MainWindow_DmxChannel
        {
            get { return m_Texte.Value("MainWindow_DmxChannel"); }
        }

        public string MainWindow_Groupaddress
        {
            get { return m_Texte.Value("MainWindow_Groupaddress"); }
        }

        public string MainWindow_knxObj
        {
            get { return m_Texte.Value("MainWindow_knxObj"); }
        }

        public string MainWindow_Maingroups
        {
            get { return m_Texte.Value("MainWindow_Maingroups"); }
        }

        public string MainWindow_Midgroups
        {
            get { return m_Texte.Value("MainWindow_Midgroups"); }
        }

        public string MainWindow_Subgroups
        {
            get { return m_Texte.Value("MainWindow_Subgroups"); }
        }
    }
}
