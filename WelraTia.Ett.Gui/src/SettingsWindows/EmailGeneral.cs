/*
 * Settings panel with three dropdowns that share one list of choices and expose their selected
 * indices through IEmailGeneral, so EmailGeneralPresenter can read and set them. The constructor
 * translates the controls, creates the presenter on this view and registers itself as the static
 * instance. The OK button first polls every SaveEvent subscriber with "check". Only if all of them
 * agree does it save through the presenter, then broadcast "save" and close the hosting form.
 */
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using System.Reflection;
using WelraTia.Ett.Logic.GuiInterfaces;
using System;

namespace WelraTia.Ett.Gui.SettingsWindows
{
    public partial class EmailGeneral : UserControl, IEmailGeneral
    {
        /// <summary>
        /// Handlers return a vote, which lets the OK button collect one answer per subscriber; the
        /// event text carries the phase, "check" or "save".
        /// </summary>
        public delegate bool SaveEventHandler(object sender, SaveMailEventArgs e);
        public event SaveEventHandler SaveEvent;


        /// <summary>
        /// Set by the most recently constructed instance; GetInstance returns null until one
        /// exists.
        /// </summary>
        private static EmailGeneral m_Instance;
        private EmailGeneralPresenter m_Presenter;
        public static EmailGeneral GetInstance
        {
            get
            {
                return m_Instance;
            }  
        }

        public int ComboBoxVoltageLossSelectedIndex
        {
            get { return comboBoxVoltageLoss.SelectedIndex;  }
            set { comboBoxVoltageLoss.SelectedIndex = value; }
        }  


        public int ComboBoxRestartSelectedIndex 
        {
            get { return comboBoxRestart.SelectedIndex; }
            set { comboBoxRestart.SelectedIndex = value; }
        }

        public int ComboBoxComunicationFailureSelectedIndex 
        {
            get { return comboBoxComunicationFailure.SelectedIndex; }
            set { comboBoxComunicationFailure.SelectedIndex = value; }
        }
        /// <summary>
        /// AddRange appends without clearing, so setting this twice lists each value twice. An
        /// empty array leaves no index 0, and setting SelectedIndex to 0 then throws.
        /// </summary>
        public string[] ComboBoxValues 
        {
            set 
            { 
                comboBoxVoltageLoss.Items.AddRange(value);
                comboBoxRestart.Items.AddRange(value);
                comboBoxComunicationFailure.Items.AddRange(value);

                comboBoxVoltageLoss.SelectedIndex = 0;
                comboBoxRestart.SelectedIndex = 0;
                comboBoxComunicationFailure.SelectedIndex = 0;
            }
        }
        public EmailGeneral()
        {
            InitializeComponent();
            // Translation must follow InitializeComponent, because the controls it labels exist
            // only afterwards.
            Translate();
            m_Presenter = new EmailGeneralPresenter(this);
            m_Instance = this;
        }

        public void SaveStuff() 
        {
            m_Presenter.Save();
        }

        /// <summary>
        /// A "check" is always accepted; a "save" returns the presenter's Save result; any other
        /// text yields false.
        /// </summary>
        private bool incEvent(object sender, SaveMailEventArgs e)
        {
            if (e.Text=="check")
            {
                return true;
            }
            if (e.Text == "save")
            { 
                if(m_Presenter.Save())
                    return true;
            }
            return false;
        }
       
        private void Translate()
        {
            ETTTranslator translator = ETTTranslator.Instance;
            String nameSpace = ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod());
            translator.TranslateUserControl(nameSpace, this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ((Form)TopLevelControl).Close();
        }

       /// <summary>
       /// Wenn OK gedrückt wird, werden die Einstellungen gespeichert.
        /// 1. Es wird geprüft, ob alle Daten korrekt sind. Dazu wird an alle Knoten die check-Botschaft gesandt; bigtrue ist nur wahr, wenn alle Knoten zustimmen. Nur dann kann gespeichert werden.
        /// 2. Die Änderungen werden gespeichert.
       /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            bool bigtrue = true;
            SaveEvent(this, new SaveMailEventArgs("check"));
            foreach (SaveEventHandler handler in SaveEvent.GetInvocationList())
            {
                // Each handler is called on its own because invoking the multicast delegate
                // returns only the last result. With handlers returning true, false, true, bigtrue
                // ends false and nothing is saved.
                bigtrue &= handler(this, new SaveMailEventArgs("check"));
            }
            if (bigtrue)
            {
                // The presenter saves first; the return values of the "save" broadcast that
                // follows are ignored.
                m_Presenter.Save();

                SaveEvent(this, new SaveMailEventArgs("save"));
                ((Form)TopLevelControl).Close();
            }
        }
    }
}
