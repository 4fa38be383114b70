/*
 * Shows four rows, each with an "on" and an "off" drop-down list, and exposes them as arrays of
 * selected indices ordered row 1 to row 4. ComboboxEMail puts the same choices into all eight
 * lists. The constructor builds the layout, creates the presenter with this control as its view,
 * loads the language texts, and then attaches incEvent to the SaveEvent of both EmailGeneral and
 * EmailSetup. incEvent sends "check" to the presenter's consistency check and "save" to its Save.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Windows.Forms;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Language;
using System.Reflection;

namespace WelraTia.Ett.Gui.SettingsWindows {
	/// <summary>
	/// E-Mail-Empfänger beim Ein- und Ausschalten je Gateway
	/// </summary>
	public partial class EmailSlaveTabs : UserControl, IEmailSlave {
		private EMailSlavePresenter m_Presenter;
		private EmailGeneral m_SaveEvent;
		private EmailSetup m_SaveEventSetup;

		/// <summary>
		/// off
		/// </summary>
		public int[] SwitchOff {
			get {
			// A list with nothing selected reports -1 at its position.
			return new int[] {
				comboBoxEMailOff1.SelectedIndex,
				comboBoxEMailOff2.SelectedIndex,
				comboBoxEMailOff3.SelectedIndex,
				comboBoxEMailOff4.SelectedIndex };
			}
			set {
				// The value needs at least four entries. Each one must be -1 or an existing item
				// index, so ComboboxEMail has to be set first.
				comboBoxEMailOff1.SelectedIndex = value[0];
				comboBoxEMailOff2.SelectedIndex = value[1];
				comboBoxEMailOff3.SelectedIndex = value[2];
				comboBoxEMailOff4.SelectedIndex = value[3];
			}
		}
		/// <summary>
		/// on
		/// </summary>
		public int[] SwitchOn {
			get {
			return new int[] {
				comboBoxEMailOn1.SelectedIndex,
				comboBoxEMailOn2.SelectedIndex,
				comboBoxEMailOn3.SelectedIndex,
				comboBoxEMailOn4.SelectedIndex };
			}
			set {
				comboBoxEMailOn1.SelectedIndex = value[0];
				comboBoxEMailOn2.SelectedIndex = value[1];
				comboBoxEMailOn3.SelectedIndex = value[2];
				comboBoxEMailOn4.SelectedIndex = value[3];
			}
		}
		/// <summary>
		/// Wert der Combobox setzen.
		/// </summary>
		public String[] ComboboxEMail {
			set {
				// AddRange appends, so setting the choices twice puts every item into each list
				// twice.
				comboBoxEMailOn1.Items.AddRange(value);
				comboBoxEMailOn2.Items.AddRange(value);
				comboBoxEMailOn3.Items.AddRange(value);
				comboBoxEMailOn4.Items.AddRange(value);
				comboBoxEMailOff1.Items.AddRange(value);
				comboBoxEMailOff2.Items.AddRange(value);
				comboBoxEMailOff3.Items.AddRange(value);
				comboBoxEMailOff4.Items.AddRange(value);
			}
		} 
		#region 构造和析构 Konstruktoren und Destruktoren
		/// <summary>
		/// 构造函数
		/// </summary>
		public EmailSlaveTabs() {
            InitializeComponent();
			m_Presenter = new EMailSlavePresenter(this);
			//加载语言
			Translate();
			m_SaveEvent = EmailGeneral.GetInstance;
			m_SaveEvent.SaveEvent += incEvent;
			m_SaveEventSetup = EmailSetup.GetInstance;
			m_SaveEventSetup.SaveEvent += incEvent;
        }

		//save event
		private bool incEvent(object sender, SaveMailEventArgs e) {
			//check
			if (e.Text == "check") {
				return m_Presenter.CheckConsistancy();
			} else if (e.Text == "save") {
				//save
				return m_Presenter.Save();
			}
			// Any other text, including null, returns false.
			return false;
		}
		#endregion
		// 
		// Sprachdatei dieser Datei lesen und Properties fuellen
		// 
		private void Translate() {
			ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
		}
	}
}
