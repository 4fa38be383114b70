namespace WelraTia.Ett.Gui.SettingsWindows
{
    using ZALNOVIO.ETT.Language;
    using WelraTia.Ett.Logic;
    using WelraTia.Ett.Logic.GuiInterfaces;
    using WelraTia.Ett.Logic.Presenter;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Email Setup
    /// </summary>
    public partial class EmailSetup : Form, IEmailSetup
    {
        #region Private variables

        /// <summary>
        /// The singleton instance.
        /// </summary>
        private static EmailSetup m_Instance = null;

        /// <summary>
        /// The presenter.
        /// </summary>
        private EmailSetupPresenter m_Presenter;

        /// <summary>
        /// The email events
        /// </summary>
        private Control m_MailEvents;

        /// <summary>
        /// The save event control
        /// </summary>
        private EmailGeneral m_SaveEvent;

        #endregion

        #region Events

        /// <summary>
        /// The save event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SaveMailEventArgs" /> instance containing the event data.</param>
        /// <returns>The answer.</returns>
        public delegate bool SaveEventHandler(object sender, SaveMailEventArgs e);

        /// <summary>
        /// Occurs when the settings are checked or saved.
        /// </summary>
        public event SaveEventHandler SaveEvent;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the current instance.
        /// </summary>
        public static EmailSetup GetInstance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Sets a value indicating whether this instance is master.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is master; otherwise, <c>false</c>.
        /// </value>
        public bool IsMaster { private get; set; }

        /// <summary>
        /// Gets or sets the numeric up down port1 value.
        /// </summary>
        /// <value>
        /// The numeric up down port1 value.
        /// </value>
        public Int32 NumericUpDownPort1Value
        {
            get
            {
                // The designer limits the port to 0 to 65535, so the cast to int never overflows.
                return (int)numericUpDownPort1.Value;
            }

            set
            {
                // A value outside the range 0 to 65535 makes NumericUpDown throw
                // ArgumentOutOfRangeException.
                numericUpDownPort1.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric up down port2 value.
        /// </summary>
        /// <value>
        /// The numeric up down port2 value.
        /// </value>
        public Int32 NumericUpDownPort2Value
        {
            get
            {
                return (int)numericUpDownPort2.Value;
            }

            set
            {
                numericUpDownPort2.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric up down port3 value.
        /// </summary>
        /// <value>
        /// The numeric up down port3 value.
        /// </value>
        public Int32 NumericUpDownPort3Value
        {
            get
            {
                return (int)numericUpDownPort3.Value;
            }
            
            set
            {
                numericUpDownPort3.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric up down min delay1 value.
        /// </summary>
        /// <value>
        /// The numeric up down min delay1 value.
        /// </value>
        public Int32 NumericUpDownMinDelay1Value
        {
            get
            {
                // The minimum delay is limited to 300 to 65535 and starts at 499.
                return (int)numericUpDownMinDelay1.Value;
            }

            set
            {
                // A value below 300 or above 65535 makes NumericUpDown throw
                // ArgumentOutOfRangeException.
                numericUpDownMinDelay1.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric up down min delay2 value.
        /// </summary>
        /// <value>
        /// The numeric up down min delay2 value.
        /// </value>
        public Int32 NumericUpDownMinDelay2Value
        {
            get
            {
                // The same range of 300 to 65535 applies to the second server.
                return (int)numericUpDownMinDelay2.Value;
            }

            set
            {
                // A value outside 300 to 65535 throws, as it does for the first server.
                numericUpDownMinDelay2.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric up down min delay3 value.
        /// </summary>
        /// <value>
        /// The numeric up down min delay3 value.
        /// </value>
        public Int32 NumericUpDownMinDelay3Value
        {
            get
            {
                // The same range of 300 to 65535 applies to the third server.
                return (int)numericUpDownMinDelay3.Value;
            }

            set
            {
                // A value outside 300 to 65535 throws, as it does for the first server.
                numericUpDownMinDelay3.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box host1 text.
        /// </summary>
        /// <value>
        /// The text box host1 text.
        /// </value>
        public string TextBoxHost1Text
        {
            get
            {
            // The text is passed through as typed, and an empty host is not rejected here.
            return textBoxHost1.Text;
            }

            set
            {
                textBoxHost1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box host2 text.
        /// </summary>
        /// <value>
        /// The text box host2 text.
        /// </value>
        public string TextBoxHost2Text
        {
            get
            {
                return textBoxHost2.Text;
            }

            set
            {
                textBoxHost2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box host3 text.
        /// </summary>
        /// <value>
        /// The text box host3 text.
        /// </value>
        public string TextBoxHost3Text
        {
            get
            {
                return textBoxHost3.Text;
            }

            set
            {
                textBoxHost3.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box user1 text.
        /// </summary>
        /// <value>
        /// The text box user1 text.
        /// </value>
        public string TextBoxUser1Text
        {
            get
            {
                return textBoxUser1.Text;
            }

            set
            {
                textBoxUser1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box user2 text.
        /// </summary>
        /// <value>
        /// The text box user2 text.
        /// </value>
        public string TextBoxUser2Text
        {
            get
            {
                return textBoxUser2.Text;
            }

            set
            {
                textBoxUser2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box user3 text.
        /// </summary>
        /// <value>
        /// The text box user3 text.
        /// </value>
        public string TextBoxUser3Text
        {
            get
            {
                return textBoxUser3.Text;
            }

            set
            {
                textBoxUser3.Text = value;
            }
        }


        /// <summary>
        /// Gets or sets the text box password1 text.
        /// </summary>
        /// <value>
        /// The text box password1 text.
        /// </value>
        public string TextBoxPassword1Text
        {
            get
            {
                // Getting the text returns the clear password, even when the box shows it masked.
                return textBoxPassword1.Text;
            }

            set
            {
                textBoxPassword1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box password2 text.
        /// </summary>
        /// <value>
        /// The text box password2 text.
        /// </value>
        public string TextBoxPassword2Text
        {
            get
            {
                return textBoxPassword2.Text;
            }

            set
            {
                textBoxPassword2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box password3 text.
        /// </summary>
        /// <value>
        /// The text box password3 text.
        /// </value>
        public string TextBoxPassword3Text
        {
            get
            {
                return textBoxPassword3.Text;
            }

            set
            {
                textBoxPassword3.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box sender1 text.
        /// </summary>
        /// <value>
        /// The text box sender1 text.
        /// </value>
        public string TextBoxSender1Text
        {
            get
            {
                return textBoxSender1.Text;
            }

            set
            {
                textBoxSender1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box sender2 text.
        /// </summary>
        /// <value>
        /// The text box sender2 text.
        /// </value>
        public string TextBoxSender2Text
        {
            get
            {
                return textBoxSender2.Text;
            }

            set
            {
                textBoxSender2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box sender3 text.
        /// </summary>
        /// <value>
        /// The text box sender3 text.
        /// </value>
        public string TextBoxSender3Text
        {
            get
            {
                return textBoxSender3.Text;
            }

            set
            {
                textBoxSender3.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box receiver1 text.
        /// </summary>
        /// <value>
        /// The text box receiver1 text.
        /// </value>
        public string TextBoxReceiver1Text
        {
            get
            {
                return textBoxReceiver1.Text;
            }

            set
            {
                textBoxReceiver1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box receiver2 text.
        /// </summary>
        /// <value>
        /// The text box receiver2 text.
        /// </value>
        public string TextBoxReceiver2Text
        {
            get
            {
                return textBoxReceiver2.Text;
            }

            set
            {
                textBoxReceiver2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box receiver3 text.
        /// </summary>
        /// <value>
        /// The text box receiver3 text.
        /// </value>
        public string TextBoxReceiver3Text
        {
            get
            {
                return textBoxReceiver3.Text;
            }

            set
            {
                textBoxReceiver3.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box subject1 text.
        /// </summary>
        /// <value>
        /// The text box subject1 text.
        /// </value>
        public string TextBoxSubject1Text
        {
            get
            {
                return textBoxSubject1.Text;
            }

            set
            {
                textBoxSubject1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box subject2 text.
        /// </summary>
        /// <value>
        /// The text box subject2 text.
        /// </value>
        public string TextBoxSubject2Text
        {
            get
            {
                return textBoxSubject2.Text;
            }

            set
            {
                textBoxSubject2.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text box subject3 text.
        /// </summary>
        /// <value>
        /// The text box subject3 text.
        /// </value>
        public string TextBoxSubject3Text
        {
            get
            {
                return textBoxSubject3.Text;
            }

            set
            {
                textBoxSubject3.Text = value;
            }
        }
        #endregion

        #region Public method
        #region A. Constructor
        /// <summary>
        /// The EmailSetup constructor. 
        /// </summary>
        public EmailSetup()
        {
            InitializeComponent();
            Translate();
            m_Presenter = new EmailSetupPresenter(this);
            // The static instance always points to the most recently constructed dialog.
            m_Instance = this;
            
            if (this.IsMaster)
            {
              m_MailEvents = new EmailMaster();
            }
            else
            {
              m_MailEvents = new EmailSlaveTabs();
            }

            // The event control fills the fixed 180 pixel top row of the events tab.
            m_MailEvents.Dock = DockStyle.Fill;
            panel_Master_Slave.Controls.Add(m_MailEvents);
            // EmailGeneral is reached through its shared instance, so this form hears that
            // instance's save requests as well as its own.
            m_SaveEvent = EmailGeneral.GetInstance;
            // Subscribing here routes EmailGeneral's "check" and "save" requests into incEvent.
            m_SaveEvent.SaveEvent += new EmailGeneral.SaveEventHandler(incEvent);
        }

        /// <summary>
        /// The save event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SaveMailEventArgs" /> instance containing the event data.</param>
        /// <returns>The answer.</returns>
        private bool incEvent(object sender, SaveMailEventArgs e)
        {
            // The server fields need no extra check here, because the numeric controls already
            // bound their values; the answer is always true.
            if (e.Text == "check")
            {
                return true;

            }
            else if (e.Text == "save")
            {
                // The presenter's result is passed back, so a failed save shows up to whoever
                // raised the event.
                return m_Presenter.Save();
            }
            // Any text other than "check" or "save" is treated as a refusal.
            return false;
        }
        #endregion
      
        /// <summary>
        /// The shown event is raised when a window presented for the first time.
        /// </summary>
        /// <param name="e">Arguments of the event handled by the event handler delegate.</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The form is placed only when it has an owner and manual positioning; the count of
            // owned forms is passed so that each new window gets its own position.
            if ((this.Owner != null) && (this.StartPosition == FormStartPosition.Manual))
            {
                this.Location = WindowPositionHelper.CalculatePos(
                        Owner.Left,
                        Owner.Width,
                        this.Width,
                        Owner.Top,
                        Owner.Height,
                        this.Height,
                        Owner.OwnedForms.Length);
            }

            // The form is registered only once it is shown, and OnClosed removes it again.
            WindowManager.Instance.AddWindow(this);
        }

        /// <summary>
        /// When the form closing, make sure we remove it from WindowManager
        /// </summary>
        /// <param name="e">Event Args</param>
        protected override void OnClosed(EventArgs e)
        {
            // The base OnClosed is not called here, so Closed event subscribers are not notified.
            WindowManager.Instance.RemoveWindow(this);
        }

        /// <summary>
        /// Inits the data.
        /// </summary>
        public void InitData()
        {
        }
        #endregion

        #region Private methods

      #region Translate
        /// <summary>
        /// Translate the GUI elements
        /// </summary>
        private void Translate()
        {
            ETTTranslator _translator = ETTTranslator.Instance;

            // The translation namespace comes from the current method, so the texts are found by
            // the type that calls this method.
            String nameSpace = ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod());
            // Translate runs before the presenter is created, so the presenter starts with the
            // translated control texts.
            _translator.Translate(nameSpace, this);
        }
      #endregion

      /// <summary>
      /// Handles the ValueChanged event of the numericUpDownMinDelay3 control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void numericUpDownMinDelay3_ValueChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Handles the Click event of the buttonOk control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void buttonOk_Click(object sender, EventArgs e)
      {
        bool allgood = true;

        SaveEvent(this, new SaveMailEventArgs("check"));
        // Each handler is called on its own because invoking a multicast delegate directly returns
        // only the last handler's answer, so a failed check from an earlier handler would be lost.
        foreach (SaveEventHandler handler in SaveEvent.GetInvocationList())
        {
          // The &= keeps the result false once any handler refuses, but every remaining handler is
          // still asked, so each part can run its own check.
          allgood &= handler(this, new SaveMailEventArgs("check"));
        }

        if (allgood == true)
        {
          // Saving starts only after every handler has passed the "check" round, so no part is
          // stored while another part is invalid.
          m_Presenter.Save();
          this.emailGeneralEvent1.SaveStuff();


          // The "save" round goes to all subscribers after this form and the general event control
          // have stored their own data.
          SaveEvent(this, new SaveMailEventArgs("save"));
          ((Form)TopLevelControl).Close();
        }
        
      }

      /// <summary>
      /// Handles the Click event of the buttonCancel control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void buttonCancel_Click(object sender, EventArgs e)
      {
        ((Form)TopLevelControl).Close();
      }

      /// <summary>
      /// Processes a command key.
      /// </summary>
      /// <param name="msg">A <see cref="Message" />, passed by reference, that represents the window message to process.</param>
      /// <param name="keyData">One of the <see cref="Keys" /> values that represents the key to process.</param>
      /// <returns>
      /// true if the character was processed by the control; otherwise, false.
      /// </returns>
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
        // Return runs the whole OK path, including the checks, wherever the focus is.
        if (keyData == Keys.Return)
        {
          buttonOk_Click(new object(), new EventArgs());
        }
        else if (keyData == Keys.Escape)
        {
          this.buttonCancel_Click(new object(), new EventArgs());
        }
        else
        {
          // Returning false leaves every other key to the normal handling of the focused control.
          return false;
        }

        // Returning true consumes Return and Escape, so they never reach the focused control.
        return true;
      }

      /// <summary>
      /// Handles the CheckedChanged event of the checkBox1 control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void checkBox1_CheckedChanged(object sender, EventArgs e)
      {
        if (checkBox1.Checked)
        {
          // A PasswordChar of '\0' shows the typed text in plain form.
          this.textBoxPassword1.PasswordChar = '\0';
          this.textBoxPassword2.PasswordChar = '\0';
          this.textBoxPassword3.PasswordChar = '\0';
        }
        else
        {
          // '*' restores the masking that the designer sets on all three password boxes.
          this.textBoxPassword1.PasswordChar = '*';
          this.textBoxPassword2.PasswordChar = '*';
          this.textBoxPassword3.PasswordChar = '*';
        }
      }

        #endregion
    }
}
