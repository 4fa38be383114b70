/*
 * Settings panel that exposes channel quantity, delay and ramp time base, with their limits,
 * through properties in the designer partial for its DmxSettingsPresenter. The constructor builds
 * and translates the controls before creating the presenter with this view. OK and Return run the
 * presenter's Confirm, while Cancel and Escape close the hosting form.
 */
using System;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;


namespace WelraTia.Ett.Gui.DmxWindows
{
    public partial class DmxSettings : UserControl, IDmxSettings
    {
        private DmxSettingsPresenter m_Presenter; 


        public DmxSettings()
        {
            InitializeComponent();
			Translate();
            m_Presenter = new DmxSettingsPresenter(this);
        }

        private void label_ms_Click(object sender, EventArgs e)
        {

        }

        private void Cancle_button_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            m_Presenter.Confirm();
        }

        public void CloseWindow() 
        {
            ((Form)this.TopLevelControl).Close();
        }

		/// <summary>
		/// The same string is used as both message and caption.
		/// </summary>
		public void ShowNotification(string p)
		{
			MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Returns the same collection instance it was given, after ETTTranslator.Translate has
		/// processed it under a key built from this control's runtime type.
		/// </summary>
		public ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection eTTTranslatedTextCollection)
		{
			ETTTranslator t = ETTTranslator.Instance;
			// GetType() yields the full type name, e.g. "WelraTia.Ett.Gui.DmxWindows.DmxSettings"
			// becomes "WelraTia.Ett.Gui.DmxWindows.DmxSettingsCollection".
			string class_name = string.Format("{0}{1}", GetType(), "Collection");
			t.Translate(ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), class_name, eTTTranslatedTextCollection);
			return eTTTranslatedTextCollection;
		}

        /// <summary>
        /// Return and Escape are consumed (true) so they trigger OK or Cancel instead of reaching
        /// the focused control; other keys return false for normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                ok_button_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Cancle_button_Click(new object(), new EventArgs());
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Translating all visible elements at runtime.
		/// </summary>
		private void Translate()
		{
			ZALNOVIO.ETT.Language.ETTTranslator t = ZALNOVIO.ETT.Language.ETTTranslator.Instance;
			t.TranslateUserControl(ZALNOVIO.ETT.Language.ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
		}
	}
}
