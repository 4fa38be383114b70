/*
 * A WinForms user control that acts as the view for EmailMasterPresenter, showing five rows, each
 * with a KNX group address, an operation, a value and an e-mail account. The presenter reads and
 * writes the rows through the interface properties: index arrays for operations and mail, plus
 * per-row value, limits, enabled state, allowed-range label and address text. The constructor
 * fills the operation boxes with translated BoolElement names, creates the presenter, and
 * subscribes incEvent to the SaveEvent of both instances returned by EmailGeneral.GetInstance and
 * EmailSetup.GetInstance. incEvent sends "check" to CheckConsistancy and "save" to Save. The
 * address buttons either open a selector or clear the row through the presenter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui.SettingsWindows {
	/// <summary>
	/// E-Mail bei KNX-Ereignissen (Master): fünf Zeilen aus Gruppenadresse, Operation, Wert und
	/// E-Mail-Konto. Zeile n gehört zu Slot n-1 der Master-Ereignisse.
	/// </summary>
	public partial class EmailMaster : UserControl, IEmailMaster {
		/// <summary>
		/// Created once in the constructor and used by incEvent and by the address buttons.
		/// </summary>
		private EmailMasterPresenter m_Presenter;

		/// <summary>
		/// Order is row 1 to 5; each value is an index into the BoolElement names.
		/// </summary>
		public int[] Operations {
			get {
				// Each read builds a new array, so changing it does not change the boxes; a row
				// with nothing selected reads as -1.
				return new int[] {
					comboBoxOperation1.SelectedIndex,
					comboBoxOperation2.SelectedIndex,
					comboBoxOperation3.SelectedIndex,
					comboBoxOperation4.SelectedIndex,
					comboBoxOperation5.SelectedIndex };
			}
			set {
				// The array must hold at least five elements, or value[4] throws
				// IndexOutOfRangeException. Each entry must be -1 or a valid item index, or the
				// combo box throws ArgumentOutOfRangeException.
				comboBoxOperation1.SelectedIndex = value[0];
				comboBoxOperation2.SelectedIndex = value[1];
				comboBoxOperation3.SelectedIndex = value[2];
				comboBoxOperation4.SelectedIndex = value[3];
				comboBoxOperation5.SelectedIndex = value[4];
			}
		}

		/// <summary>
		/// Index 0 means no mail, index k the k-th e-mail account.
		/// </summary>
		public int[] Mail {
			get {
				return new int[] {
					comboBoxEMail1.SelectedIndex,
					comboBoxEMail2.SelectedIndex,
					comboBoxEMail3.SelectedIndex,
					comboBoxEMail4.SelectedIndex,
					comboBoxEMail5.SelectedIndex };
			}
			set {
				// The mail items come only from ComboboxEMail, so that list must be set before any
				// index above -1 is assigned here.
				comboBoxEMail1.SelectedIndex = value[0];
				comboBoxEMail2.SelectedIndex = value[1];
				comboBoxEMail3.SelectedIndex = value[2];
				comboBoxEMail4.SelectedIndex = value[3];
				comboBoxEMail5.SelectedIndex = value[4];
			}
		}

		/// <summary>
		/// The same list fills all five mail boxes.
		/// </summary>
		public String[] ComboboxEMail {
			set {
				// AddRange appends, so setting this twice lists every account twice in each box
				// and shifts nothing already selected.
				comboBoxEMail1.Items.AddRange(value);
				comboBoxEMail2.Items.AddRange(value);
				comboBoxEMail3.Items.AddRange(value);
				comboBoxEMail4.Items.AddRange(value);
				comboBoxEMail5.Items.AddRange(value);
			}
		}

		public int NumericUpDown1Value {
			// The decimal is truncated by the cast; for example, 2.9 reads as 2.
			get { return (int)numericUpDown1.Value; }
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside
			// Minimum..Maximum, so the limits have to be set before the value.
			set { numericUpDown1.Value = value; }
		}
		public int NumericUpDown1Min {
			// If the current Value is below the new Minimum, NumericUpDown raises Value to it.
			set { numericUpDown1.Minimum = value; }
		}
		public int NumericUpDown1Max {
			set { numericUpDown1.Maximum = value; }
		}
		public bool NumericUpDown1Enabled {
			set { numericUpDown1.Enabled = value; }
		}
		public string Value1AllowedText {
			set { labelAllowed1.Text = value; }
		}
		public string Address1 {
			// Display only, with no getter; the address itself is held by the presenter.
			set { textBoxAddress1.Text = value; }
		}

		public int NumericUpDown2Value {
			get { return (int)numericUpDown2.Value; }
			set { numericUpDown2.Value = value; }
		}
		public int NumericUpDown2Min {
			set { numericUpDown2.Minimum = value; }
		}
		public int NumericUpDown2Max {
			set { numericUpDown2.Maximum = value; }
		}
		public bool NumericUpDown2Enabled {
			set { numericUpDown2.Enabled = value; }
		}
		public string Value2AllowedText {
			set { labelAllowed2.Text = value; }
		}
		public string Address2 {
			set { textBoxAddress2.Text = value; }
		}

		public int NumericUpDown3Value {
			get { return (int)numericUpDown3.Value; }
			set { numericUpDown3.Value = value; }
		}
		public int NumericUpDown3Min {
			set { numericUpDown3.Minimum = value; }
		}
		public int NumericUpDown3Max {
			set { numericUpDown3.Maximum = value; }
		}
		public bool NumericUpDown3Enabled {
			set { numericUpDown3.Enabled = value; }
		}
		public string Value3AllowedText {
			set { labelAllowed3.Text = value; }
		}
		public string Address3 {
			set { textBoxAddress3.Text = value; }
		}

		public int NumericUpDown4Value {
			get { return (int)numericUpDown4.Value; }
			set { numericUpDown4.Value = value; }
		}
		public int NumericUpDown4Min {
			set { numericUpDown4.Minimum = value; }
		}
		public int NumericUpDown4Max {
			set { numericUpDown4.Maximum = value; }
		}
		public bool NumericUpDown4Enabled {
			set { numericUpDown4.Enabled = value; }
		}
		public string Value4AllowedText {
			set { labelAllowed4.Text = value; }
		}
		public string Address4 {
			set { textBoxAddress4.Text = value; }
		}

		public int NumericUpDown5Value {
			get { return (int)numericUpDown5.Value; }
			set { numericUpDown5.Value = value; }
		}
		public int NumericUpDown5Min {
			set { numericUpDown5.Minimum = value; }
		}
		public int NumericUpDown5Max {
			set { numericUpDown5.Maximum = value; }
		}
		public bool NumericUpDown5Enabled {
			set { numericUpDown5.Enabled = value; }
		}
		public string Value5AllowedText {
			set { labelAllowed5.Text = value; }
		}
		public string Address5 {
			set { textBoxAddress5.Text = value; }
		}

		public EmailMaster() {
			InitializeComponent();
			// Runs right after InitializeComponent, before the combo boxes are filled below.
			Translate();
			// The operation boxes list the BoolElement names in enum order, so the presenter's
			// indexes are the enum values.
			string[] operations = Enum.GetNames(typeof(BoolElement));
			for (int i = 0; i < operations.Length; i++) {
				// Each name is replaced in place, so position i still holds the text for enum
				// value i.
				operations[i] = NotifyHelper.Translate(operations[i]);
			}
			comboBoxOperation1.Items.AddRange(operations);
			comboBoxOperation2.Items.AddRange(operations);
			comboBoxOperation3.Items.AddRange(operations);
			comboBoxOperation4.Items.AddRange(operations);
			comboBoxOperation5.Items.AddRange(operations);
			// The boxes must already hold their items when the presenter is created, because
			// setting SelectedIndex on an empty combo box throws.
			m_Presenter = new EmailMasterPresenter(this);
			// Both OK buttons (EmailGeneral's and EmailSetup's) ask every subscriber.
			EmailGeneral.GetInstance.SaveEvent += incEvent;
			EmailSetup.GetInstance.SaveEvent += incEvent;
		}

		private bool incEvent(object sender, SaveMailEventArgs e) {
			// The request text is matched exactly, so a different case or spelling falls through
			// to false.
			if (e.Text == "check") {
				return m_Presenter.CheckConsistancy();
			} else if (e.Text == "save") {
				return m_Presenter.Save();
			}
			// An unknown request answers false.
			return false;
		}

		/// <summary>
		/// The chosen address goes to row n; closing the selector without a selection changes nothing.
		/// </summary>
		private void SelectAddress(int n) {
			KnxAddressSelector selector = new KnxAddressSelector();
			// Both Cancel and OK with no chosen address leave the row untouched.
			if (selector.ShowDialog(this) == DialogResult.OK && selector.SelectedAddress != null) {
				// n is passed through unchanged as the 1-based row number.
				m_Presenter.SetTextBox(selector.SelectedAddress, n);
			}
		}

		private void EraseAddress(int n) {
			// The presenter clears its stored address first; the text box is then cleared here
			// directly.
			m_Presenter.EraseGroupAddress(n);
			Address(n, string.Empty);
		}

		private void Address(int n, string text) {
			// An n outside 1 to 5 matches no case and changes nothing.
			switch (n) {
				case 1: Address1 = text; break;
				case 2: Address2 = text; break;
				case 3: Address3 = text; break;
				case 4: Address4 = text; break;
				case 5: Address5 = text; break;
			}
		}

		private void buttonSelectAddress1_Click(object sender, EventArgs e) {
			// For example, the first row's button passes 1, so the chosen address goes to
			// Address1.
			SelectAddress(1);
		}

		private void buttonEraseAddress1_Click(object sender, EventArgs e) {
			EraseAddress(1);
		}

		private void buttonSelectAddress2_Click(object sender, EventArgs e) {
			SelectAddress(2);
		}

		private void buttonEraseAddress2_Click(object sender, EventArgs e) {
			EraseAddress(2);
		}

		private void buttonSelectAddress3_Click(object sender, EventArgs e) {
			SelectAddress(3);
		}

		private void buttonEraseAddress3_Click(object sender, EventArgs e) {
			EraseAddress(3);
		}

		private void buttonSelectAddress4_Click(object sender, EventArgs e) {
			SelectAddress(4);
		}

		private void buttonEraseAddress4_Click(object sender, EventArgs e) {
			EraseAddress(4);
		}

		private void buttonSelectAddress5_Click(object sender, EventArgs e) {
			SelectAddress(5);
		}

		private void buttonEraseAddress5_Click(object sender, EventArgs e) {
			EraseAddress(5);
		}

		// 
		// Sprachdatei dieser Datei lesen und Properties fuellen
		// 
		private void Translate() {
			// Passes the MethodBase of this method so that ETTTranslator.NameSpace can derive the
			// language key from it, and passes this control so its texts get filled.
			ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
		}
	}
}
