/*
 * A user control edits a gateway's Ethernet settings and serves as the view of a
 * GatewayEthernetSettingsPresenter, which reads and writes values through the
 * IGatewayEthernetSettings properties at the end of the class. Every text change revalidates all
 * four text fields, marks invalid ones red and enables OK only when all of them pass. The transmit
 * checkbox enables the automatic-address group. The name and address groups are enabled only while
 * that group is enabled and neither DHCP nor BootP is checked. OK asks the presenter to save, and
 * Enter and Escape act as OK and Cancel.
 */
namespace WelraTia.Ett.Gui.SettingsWindows
{
	#region using

	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Reflection;

	using ZALNOVIO.ETT.Language;
	using ZALNOVIO.ETT.Language.Events;

	using ZALNOVIO.ETT.Core.Logging;

	using WelraTia.Ett.Logic.GuiInterfaces;
	using WelraTia.Ett.Logic.Presenter;

	using ZALNOVIO.ETT.XPort.WinForms;

	using ZALNOVIO.ETT.Profile;

	#endregion using
	
	public partial class GatewayEthernetSettings : UserControl, IGatewayEthernetSettings  
	{
		#region members

		private GatewayEthernetSettingsPresenter m_Presenter;

		private ETTTranslator m_Translator;

		private ETTProfile m_Profile;

		#endregion members
		
		#region ctor

		public GatewayEthernetSettings()
		{
			InitializeComponent();
			m_Translator = ETTTranslator.Instance;
			Translate();

			// The presenter is created last, so the controls and their translated texts already
			// exist when it receives this control as its view.
			m_Presenter = new GatewayEthernetSettingsPresenter(this);
		}

		#endregion ctor

		#region public function

		public void ShowNotification(string text, string caption)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Exclamation;
			MessageBox.Show(text, caption, buttons, icon);
		}

		#endregion public function

		#region private function

		/// <summary>
		/// This closes the enclosing window, so the control must be hosted in a Form; any other
		/// type of top-level control makes the cast throw.
		/// </summary>
		private void CloseWindow()
		{
			((Form)this.TopLevelControl).Close();
		}

		#region events

		#region buttons

		private void button_Ok_Click(object sender, EventArgs e)
		{
			// If Save returns false, the window stays open so the user can correct the input.
			if (m_Presenter.Save())
			{
				CloseWindow();
			}
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			CloseWindow();
		}

		private void button_SearchForSettings_Click(object sender, EventArgs e)
		{
			FormXPortProDiscover setup = new FormXPortProDiscover();
			
			// Only an OK result hands the discovered data to the presenter; cancelling the search
			// leaves the current fields unchanged.
			var ret = setup.ShowDialog();
			if (ret != DialogResult.OK)
			{
				return;
			}

			m_Presenter.GetDataFromGateway(setup.Data);

			return;
		}

		#endregion buttons

		#region keys

		/// <summary>
		/// Enter and Escape are reported as handled by returning true, so they do not reach the
		/// focused child control; any other key returns false.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Enter)
			{
				button_Ok_Click(new object(), new EventArgs());
			}
			else if (keyData == Keys.Escape)
			{
				button_Cancel_Click(new object(), new EventArgs());
			}
			else
			{
				return false;
			}

			return true;
		}

		#endregion keys

		#endregion events

		#endregion private function

		#region language handling

		private void Translate()
		{
			ETTTranslator translator = ETTTranslator.Instance;
			string ns = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
			translator.TranslateControl(ns, this);
		}

		public void RemoteTextTranslator(ETTTranslatedTextCollection _Texte, string _RegionName)
		{
			string ns = CheckTranslator();
			m_Translator.Translate(ns, _RegionName, _Texte);
		}

		private void CheckProfile()
		{
			if (m_Profile == null)
			{
				m_Profile = ETTProfile.Instance;
			}
		}

		private void m_Translator_NoTranslationFound(object sender, EventTranslation e)
		{
			string msg = "m_Translator_NoTranslationFound:"
				+ Environment.NewLine + e.NameSpace + "|" + e.Region + "|" + e.Input;
			m_Presenter.WriteLog(ETTLogLevel.Error, msg);
		}

		/// <summary>
		/// Stores the new language in the same Setup/Language profile entry that CheckTranslator
		/// reads when loading. Nothing is stored if no profile is available.
		/// </summary>
		private void m_Translator_LanguageChanged(object sender, EventArgs e)
		{
			this.CheckProfile();

			if (m_Profile == null)
			{
				return;
			}

			m_Profile.SetString("Setup",
				"Language", m_Translator.Language);
		}

		/// <summary>
		/// When no translator is set yet, this takes the shared profile and subscribes the
		/// missing-translation and language-changed handlers. It then loads the language stored
		/// under Setup/Language. In every case it retranslates this control and returns the
		/// namespace derived from this method for the caller's lookup.
		/// </summary>
		private string CheckTranslator()
		{
			if (m_Translator == null)
			{
				CheckProfile();

				m_Translator = ETTTranslator.Instance;
				m_Translator.NoTranslationFound +=
					new EventHandler<EventTranslation>(m_Translator_NoTranslationFound);
				m_Translator.LanguageChanged +=
					new EventHandler<EventArgs>(m_Translator_LanguageChanged);

				string language = string.Empty;

				language = m_Profile.GetString("Setup",
					"Language");

				m_Translator.Load(language);
			}

			string ns = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
			m_Translator.TranslateControl(ns, this);

			return ns;
		}

		#endregion language handling

		private void checkBox_TransmitSettings_CheckedChanged(object sender, EventArgs e)
		{
			EnableAllComponents(checkBox_TransmitSettings.Checked);
		}

        /// <summary>
        /// Accepts only ASCII letters, digits and the hyphen: 'a', 'Z', '7' and '-' pass, while
        /// '_', ' ' and 'é' fail.
        /// </summary>
        private bool IsValidDHCPChar(char _c)
        {
            bool isLowerChar = (_c >= 'a') && (_c <= 'z');
            bool isUpperChar = (_c >= 'A') && (_c <= 'Z');
            bool isDigitChar = (_c >= '0') && (_c <= '9');
            bool isValid = false;
            if (isLowerChar || isUpperChar || isDigitChar) 
            {
                isValid = true;
            }
            else if (_c == '-') 
            {
                isValid = true;
            }
            return isValid;
        }

		#region check input
		private bool CheckName()
		{
            bool isValid = true;

            isValid = Common.StringUtil.CheckName(this.textBox_Name.Text);
            
            this.textBox_Name.BackColor = isValid ? SystemColors.Window : Color.Red;
            return isValid;
		}

		private bool CheckIPAddr(TextBox _textBox)
		{
			bool isValid = true;

			string ipAddr = _textBox.Text;

			if (!string.IsNullOrEmpty(ipAddr))
			{
				try
				{
					string[] splitIP = ipAddr.Split(new char[] { '.' });
					if (splitIP.Length != 4)
					{
						throw new Exception("falsche Länge");
					}

					foreach (var item in splitIP)
					{
						int val = Convert.ToInt32(item);

						if (val < 0)
						{
							throw new Exception("Wert zu klein");
						}
						else if (val > 255)
						{
							throw new Exception("Wert zu groß");
						}
					}
				}
				catch (Exception)
				{
					isValid = false;
				}
			}

			_textBox.BackColor = isValid ? SystemColors.Window : Color.Red;
			return isValid;
		}

		private void CheckInput()
		{
			// Every check runs without short-circuiting, so each field's background color is
			// updated even after an earlier field has failed.
			bool isInputValid = true;

			if (!CheckName())
			{
				isInputValid = false;
			}

			if (!CheckIPAddr(this.textBox_Gateway))
			{
				isInputValid = false;
			}

			if (!CheckIPAddr(this.textBox_SubnetMask))
			{
				isInputValid = false;
			}

			if (!CheckIPAddr(this.textBoxIpAddr))
			{
				isInputValid = false;
			}

			this.button_Ok.Enabled = isInputValid;
		}
		#endregion check input
		
		private void textBox_Name_TextChanged(object sender, EventArgs e)
		{
			CheckInput();
		}

		private void textBoxIpAddr_TextChanged(object sender, EventArgs e)
		{
			CheckInput();
		}

		private void textBox_SubnetMask_TextChanged(object sender, EventArgs e)
		{
			CheckInput();
		}

		private void textBox_Gateway_TextChanged(object sender, EventArgs e)
		{
			CheckInput();
		}

		#region update enable states

		private void CheckEnableManual()
		{
			bool enable = true;

			if (!groupBox_Automatic.Enabled)
			{
				enable = false;
			}

			if (checkBox_DHCP.Checked)
			{
				enable = false;
			}

			if (checkBox_BootP.Checked)
			{
				enable = false;
			}

			this.groupBox_Settings.Enabled = enable;
			this.groupBox_IpAddress.Enabled = enable;

			// The search button is enabled in every case, whatever the transmit, DHCP and BootP
			// states are.
			this.button_SearchForSettings.Enabled = true;
		}

		private void EnableAllComponents(bool _DownloadEnabled)
		{
			// The automatic group must be set before CheckEnableManual runs, because that method
			// reads its Enabled state to decide the manual groups.
			this.groupBox_Automatic.Enabled = _DownloadEnabled;

			CheckEnableManual();
		}
		#endregion update enable states

		private void checkBox_DHCP_CheckedChanged(object sender, EventArgs e)
		{
			CheckEnableManual();
		}

		private void checkBox_BootP_CheckedChanged(object sender, EventArgs e)
		{
			CheckEnableManual();
		}

		#region IGatewayEthernetSettings Members

		public bool Transmit
		{
			get
			{
				return this.checkBox_TransmitSettings.Checked;
			}
			set
			{
				// Enable states are updated first because of the case where value equals the
				// current state. Setting Checked then raises no CheckedChanged event, so the
				// handler's own EnableAllComponents call would not run.
				EnableAllComponents(value);
				this.checkBox_TransmitSettings.Checked = value;
			}
		}

		public bool Dhcp
		{
			get
			{
				return this.checkBox_DHCP.Checked;
			}
			set
			{
				// Changing the value raises CheckedChanged, which runs CheckEnableManual again.
				// BootP works the same way, and the text setters below trigger CheckInput through
				// TextChanged.
				this.checkBox_DHCP.Checked = value;
			}
		}

		public bool BootP
		{
			get
			{
				return this.checkBox_BootP.Checked;
			}
			set
			{
				this.checkBox_BootP.Checked = value;
			}
		}

		public string IpAddress
		{
			get
			{
				return this.textBoxIpAddr.Text;
			}
			set
			{
				this.textBoxIpAddr.Text = value;
			}
		}

		public string Mask
		{
			get
			{
				return this.textBox_SubnetMask.Text;
			}
			set
			{
				this.textBox_SubnetMask.Text = value;
			}
		}

		public string IpGateway
		{
			get
			{
				return this.textBox_Gateway.Text;
			}
			set
			{
				this.textBox_Gateway.Text = value;
			}
		}

		public string GwName
		{
			get
			{
				return this.textBox_Name.Text;
			}
			set
			{
				this.textBox_Name.Text = value;
			}
		}

		#endregion
	}
}
