namespace WelraTia.Ett.Gui.SettingsWindows
{
    partial class EmailSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Events = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_General_MS = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Master_Slave = new System.Windows.Forms.Panel();
            this.tabPage_Setup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlEMail = new System.Windows.Forms.TabControl();
            this.tabEMail1 = new System.Windows.Forms.TabPage();
            this.numericUpDownMinDelay1 = new System.Windows.Forms.NumericUpDown();
            this.labelMinDelay1 = new System.Windows.Forms.Label();
            this.textBoxSender1 = new System.Windows.Forms.TextBox();
            this.textBoxSubject1 = new System.Windows.Forms.TextBox();
            this.labelSender1 = new System.Windows.Forms.Label();
            this.labelSubject1 = new System.Windows.Forms.Label();
            this.textBoxPassword1 = new System.Windows.Forms.TextBox();
            this.textBoxUser1 = new System.Windows.Forms.TextBox();
            this.textBoxReceiver1 = new System.Windows.Forms.TextBox();
            this.textBoxHost1 = new System.Windows.Forms.TextBox();
            this.numericUpDownPort1 = new System.Windows.Forms.NumericUpDown();
            this.labelPassword1 = new System.Windows.Forms.Label();
            this.labelPort1 = new System.Windows.Forms.Label();
            this.labelUser1 = new System.Windows.Forms.Label();
            this.labelReceiver1 = new System.Windows.Forms.Label();
            this.labelHost1 = new System.Windows.Forms.Label();
            this.tabEMail2 = new System.Windows.Forms.TabPage();
            this.numericUpDownMinDelay2 = new System.Windows.Forms.NumericUpDown();
            this.labelMinDelay2 = new System.Windows.Forms.Label();
            this.textBoxSender2 = new System.Windows.Forms.TextBox();
            this.labelSender2 = new System.Windows.Forms.Label();
            this.textBoxReceiver2 = new System.Windows.Forms.TextBox();
            this.labelReceiver2 = new System.Windows.Forms.Label();
            this.textBoxSubject2 = new System.Windows.Forms.TextBox();
            this.labelSubject2 = new System.Windows.Forms.Label();
            this.textBoxPassword2 = new System.Windows.Forms.TextBox();
            this.textBoxUser2 = new System.Windows.Forms.TextBox();
            this.textBoxHost2 = new System.Windows.Forms.TextBox();
            this.numericUpDownPort2 = new System.Windows.Forms.NumericUpDown();
            this.labelPassword2 = new System.Windows.Forms.Label();
            this.labelPort2 = new System.Windows.Forms.Label();
            this.labelUser2 = new System.Windows.Forms.Label();
            this.labelHost2 = new System.Windows.Forms.Label();
            this.tabEMail3 = new System.Windows.Forms.TabPage();
            this.numericUpDownMinDelay3 = new System.Windows.Forms.NumericUpDown();
            this.labelMinDelay3 = new System.Windows.Forms.Label();
            this.textBoxSender3 = new System.Windows.Forms.TextBox();
            this.labelSender3 = new System.Windows.Forms.Label();
            this.textBoxReceiver3 = new System.Windows.Forms.TextBox();
            this.labelReceiver3 = new System.Windows.Forms.Label();
            this.textBoxSubject3 = new System.Windows.Forms.TextBox();
            this.labelSubject3 = new System.Windows.Forms.Label();
            this.textBoxPassword3 = new System.Windows.Forms.TextBox();
            this.textBoxUser3 = new System.Windows.Forms.TextBox();
            this.textBoxHost3 = new System.Windows.Forms.TextBox();
            this.numericUpDownPort3 = new System.Windows.Forms.NumericUpDown();
            this.labelPassword3 = new System.Windows.Forms.Label();
            this.labelPort3 = new System.Windows.Forms.Label();
            this.labelUser3 = new System.Windows.Forms.Label();
            this.labelHost3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.processHelp = new System.Diagnostics.Process();
            this.emailGeneralEvent1 = new EmailGeneral();
            this.tabControl1.SuspendLayout();
            this.tabPage_Events.SuspendLayout();
            this.tableLayoutPanel_General_MS.SuspendLayout();
            this.tabPage_Setup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControlEMail.SuspendLayout();
            this.tabEMail1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort1)).BeginInit();
            this.tabEMail2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort2)).BeginInit();
            this.tabEMail3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort3)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Events);
            this.tabControl1.Controls.Add(this.tabPage_Setup);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(532, 374);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_Events
            // 
            this.tabPage_Events.Controls.Add(this.tableLayoutPanel_General_MS);
            this.tabPage_Events.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Events.Name = "tabPage_Events";
            this.tabPage_Events.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Events.Size = new System.Drawing.Size(524, 348);
            this.tabPage_Events.TabIndex = 0;
            this.tabPage_Events.Text = "tabPage_Events";
            this.tabPage_Events.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_General_MS
            // 
            this.tableLayoutPanel_General_MS.ColumnCount = 1;
            this.tableLayoutPanel_General_MS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_General_MS.Controls.Add(this.emailGeneralEvent1, 0, 1);
            this.tableLayoutPanel_General_MS.Controls.Add(this.panel_Master_Slave, 0, 0);
            this.tableLayoutPanel_General_MS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_General_MS.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_General_MS.Name = "tableLayoutPanel_General_MS";
            this.tableLayoutPanel_General_MS.RowCount = 2;
            this.tableLayoutPanel_General_MS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel_General_MS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_General_MS.Size = new System.Drawing.Size(518, 342);
            this.tableLayoutPanel_General_MS.TabIndex = 0;
            // 
            // panel_Master_Slave
            // 
            this.panel_Master_Slave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_Master_Slave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Master_Slave.Location = new System.Drawing.Point(0, 0);
            this.panel_Master_Slave.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Master_Slave.Name = "panel_Master_Slave";
            this.panel_Master_Slave.Size = new System.Drawing.Size(518, 180);
            this.panel_Master_Slave.TabIndex = 1;
            // 
            // tabPage_Setup
            // 
            this.tabPage_Setup.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_Setup.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Setup.Name = "tabPage_Setup";
            this.tabPage_Setup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Setup.Size = new System.Drawing.Size(524, 348);
            this.tabPage_Setup.TabIndex = 1;
            this.tabPage_Setup.Text = "tabPage_Setup";
            this.tabPage_Setup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControlEMail, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(518, 342);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // tabControlEMail
            // 
            this.tabControlEMail.Controls.Add(this.tabEMail1);
            this.tabControlEMail.Controls.Add(this.tabEMail2);
            this.tabControlEMail.Controls.Add(this.tabEMail3);
            this.tabControlEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEMail.Location = new System.Drawing.Point(3, 3);
            this.tabControlEMail.Name = "tabControlEMail";
            this.tabControlEMail.SelectedIndex = 0;
            this.tabControlEMail.Size = new System.Drawing.Size(512, 291);
            this.tabControlEMail.TabIndex = 7;
            // 
            // tabEMail1
            // 
            this.tabEMail1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEMail1.Controls.Add(this.numericUpDownMinDelay1);
            this.tabEMail1.Controls.Add(this.labelMinDelay1);
            this.tabEMail1.Controls.Add(this.textBoxSender1);
            this.tabEMail1.Controls.Add(this.textBoxSubject1);
            this.tabEMail1.Controls.Add(this.labelSender1);
            this.tabEMail1.Controls.Add(this.labelSubject1);
            this.tabEMail1.Controls.Add(this.textBoxPassword1);
            this.tabEMail1.Controls.Add(this.textBoxUser1);
            this.tabEMail1.Controls.Add(this.textBoxReceiver1);
            this.tabEMail1.Controls.Add(this.textBoxHost1);
            this.tabEMail1.Controls.Add(this.numericUpDownPort1);
            this.tabEMail1.Controls.Add(this.labelPassword1);
            this.tabEMail1.Controls.Add(this.labelPort1);
            this.tabEMail1.Controls.Add(this.labelUser1);
            this.tabEMail1.Controls.Add(this.labelReceiver1);
            this.tabEMail1.Controls.Add(this.labelHost1);
            this.tabEMail1.Location = new System.Drawing.Point(4, 22);
            this.tabEMail1.Name = "tabEMail1";
            this.tabEMail1.Padding = new System.Windows.Forms.Padding(3);
            this.tabEMail1.Size = new System.Drawing.Size(504, 265);
            this.tabEMail1.TabIndex = 0;
            this.tabEMail1.Text = "tabEMail1";
            // 
            // numericUpDownMinDelay1
            // 
            this.numericUpDownMinDelay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMinDelay1.Location = new System.Drawing.Point(405, 6);
            this.numericUpDownMinDelay1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMinDelay1.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownMinDelay1.Name = "numericUpDownMinDelay1";
            this.numericUpDownMinDelay1.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownMinDelay1.TabIndex = 3;
            this.numericUpDownMinDelay1.Value = new decimal(new int[] {
            499,
            0,
            0,
            0});
            // 
            // labelMinDelay1
            // 
            this.labelMinDelay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinDelay1.Location = new System.Drawing.Point(238, 8);
            this.labelMinDelay1.Name = "labelMinDelay1";
            this.labelMinDelay1.Size = new System.Drawing.Size(161, 13);
            this.labelMinDelay1.TabIndex = 2;
            this.labelMinDelay1.Text = "labelMinDelay1";
            this.labelMinDelay1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSender1
            // 
            this.textBoxSender1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSender1.Location = new System.Drawing.Point(103, 110);
            this.textBoxSender1.Name = "textBoxSender1";
            this.textBoxSender1.Size = new System.Drawing.Size(395, 20);
            this.textBoxSender1.TabIndex = 11;
            // 
            // textBoxSubject1
            // 
            this.textBoxSubject1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubject1.Location = new System.Drawing.Point(103, 162);
            this.textBoxSubject1.Name = "textBoxSubject1";
            this.textBoxSubject1.Size = new System.Drawing.Size(395, 20);
            this.textBoxSubject1.TabIndex = 15;
            // 
            // labelSender1
            // 
            this.labelSender1.AutoSize = true;
            this.labelSender1.Location = new System.Drawing.Point(6, 113);
            this.labelSender1.Name = "labelSender1";
            this.labelSender1.Size = new System.Drawing.Size(69, 13);
            this.labelSender1.TabIndex = 10;
            this.labelSender1.Text = "labelSender1";
            // 
            // labelSubject1
            // 
            this.labelSubject1.AutoSize = true;
            this.labelSubject1.Location = new System.Drawing.Point(6, 165);
            this.labelSubject1.Name = "labelSubject1";
            this.labelSubject1.Size = new System.Drawing.Size(71, 13);
            this.labelSubject1.TabIndex = 14;
            this.labelSubject1.Text = "labelSubject1";
            // 
            // textBoxPassword1
            // 
            this.textBoxPassword1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword1.Location = new System.Drawing.Point(103, 84);
            this.textBoxPassword1.Name = "textBoxPassword1";
            this.textBoxPassword1.PasswordChar = '*';
            this.textBoxPassword1.Size = new System.Drawing.Size(395, 20);
            this.textBoxPassword1.TabIndex = 9;
            // 
            // textBoxUser1
            // 
            this.textBoxUser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUser1.Location = new System.Drawing.Point(103, 58);
            this.textBoxUser1.Name = "textBoxUser1";
            this.textBoxUser1.Size = new System.Drawing.Size(395, 20);
            this.textBoxUser1.TabIndex = 7;
            // 
            // textBoxReceiver1
            // 
            this.textBoxReceiver1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReceiver1.Location = new System.Drawing.Point(103, 136);
            this.textBoxReceiver1.Name = "textBoxReceiver1";
            this.textBoxReceiver1.Size = new System.Drawing.Size(395, 20);
            this.textBoxReceiver1.TabIndex = 13;
            // 
            // textBoxHost1
            // 
            this.textBoxHost1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHost1.Location = new System.Drawing.Point(103, 32);
            this.textBoxHost1.Name = "textBoxHost1";
            this.textBoxHost1.Size = new System.Drawing.Size(395, 20);
            this.textBoxHost1.TabIndex = 5;
            // 
            // numericUpDownPort1
            // 
            this.numericUpDownPort1.Location = new System.Drawing.Point(103, 6);
            this.numericUpDownPort1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort1.Name = "numericUpDownPort1";
            this.numericUpDownPort1.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownPort1.TabIndex = 1;
            // 
            // labelPassword1
            // 
            this.labelPassword1.AutoSize = true;
            this.labelPassword1.Location = new System.Drawing.Point(6, 87);
            this.labelPassword1.Name = "labelPassword1";
            this.labelPassword1.Size = new System.Drawing.Size(81, 13);
            this.labelPassword1.TabIndex = 8;
            this.labelPassword1.Text = "labelPassword1";
            // 
            // labelPort1
            // 
            this.labelPort1.AutoSize = true;
            this.labelPort1.Location = new System.Drawing.Point(6, 8);
            this.labelPort1.Name = "labelPort1";
            this.labelPort1.Size = new System.Drawing.Size(54, 13);
            this.labelPort1.TabIndex = 0;
            this.labelPort1.Text = "labelPort1";
            // 
            // labelUser1
            // 
            this.labelUser1.AutoSize = true;
            this.labelUser1.Location = new System.Drawing.Point(6, 61);
            this.labelUser1.Name = "labelUser1";
            this.labelUser1.Size = new System.Drawing.Size(57, 13);
            this.labelUser1.TabIndex = 6;
            this.labelUser1.Text = "labelUser1";
            // 
            // labelReceiver1
            // 
            this.labelReceiver1.AutoSize = true;
            this.labelReceiver1.Location = new System.Drawing.Point(6, 139);
            this.labelReceiver1.Name = "labelReceiver1";
            this.labelReceiver1.Size = new System.Drawing.Size(78, 13);
            this.labelReceiver1.TabIndex = 12;
            this.labelReceiver1.Text = "labelReceiver1";
            // 
            // labelHost1
            // 
            this.labelHost1.AutoSize = true;
            this.labelHost1.Location = new System.Drawing.Point(6, 35);
            this.labelHost1.Name = "labelHost1";
            this.labelHost1.Size = new System.Drawing.Size(57, 13);
            this.labelHost1.TabIndex = 4;
            this.labelHost1.Text = "labelHost1";
            // 
            // tabEMail2
            // 
            this.tabEMail2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEMail2.Controls.Add(this.numericUpDownMinDelay2);
            this.tabEMail2.Controls.Add(this.labelMinDelay2);
            this.tabEMail2.Controls.Add(this.textBoxSender2);
            this.tabEMail2.Controls.Add(this.labelSender2);
            this.tabEMail2.Controls.Add(this.textBoxReceiver2);
            this.tabEMail2.Controls.Add(this.labelReceiver2);
            this.tabEMail2.Controls.Add(this.textBoxSubject2);
            this.tabEMail2.Controls.Add(this.labelSubject2);
            this.tabEMail2.Controls.Add(this.textBoxPassword2);
            this.tabEMail2.Controls.Add(this.textBoxUser2);
            this.tabEMail2.Controls.Add(this.textBoxHost2);
            this.tabEMail2.Controls.Add(this.numericUpDownPort2);
            this.tabEMail2.Controls.Add(this.labelPassword2);
            this.tabEMail2.Controls.Add(this.labelPort2);
            this.tabEMail2.Controls.Add(this.labelUser2);
            this.tabEMail2.Controls.Add(this.labelHost2);
            this.tabEMail2.Location = new System.Drawing.Point(4, 22);
            this.tabEMail2.Name = "tabEMail2";
            this.tabEMail2.Padding = new System.Windows.Forms.Padding(3);
            this.tabEMail2.Size = new System.Drawing.Size(504, 265);
            this.tabEMail2.TabIndex = 1;
            this.tabEMail2.Text = "tabEMail2";
            // 
            // numericUpDownMinDelay2
            // 
            this.numericUpDownMinDelay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMinDelay2.Location = new System.Drawing.Point(405, 6);
            this.numericUpDownMinDelay2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMinDelay2.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownMinDelay2.Name = "numericUpDownMinDelay2";
            this.numericUpDownMinDelay2.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownMinDelay2.TabIndex = 3;
            this.numericUpDownMinDelay2.Value = new decimal(new int[] {
            499,
            0,
            0,
            0});
            // 
            // labelMinDelay2
            // 
            this.labelMinDelay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinDelay2.Location = new System.Drawing.Point(238, 8);
            this.labelMinDelay2.Name = "labelMinDelay2";
            this.labelMinDelay2.Size = new System.Drawing.Size(161, 13);
            this.labelMinDelay2.TabIndex = 2;
            this.labelMinDelay2.Text = "labelMinDelay2";
            this.labelMinDelay2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSender2
            // 
            this.textBoxSender2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSender2.Location = new System.Drawing.Point(103, 110);
            this.textBoxSender2.Name = "textBoxSender2";
            this.textBoxSender2.Size = new System.Drawing.Size(395, 20);
            this.textBoxSender2.TabIndex = 11;
            // 
            // labelSender2
            // 
            this.labelSender2.AutoSize = true;
            this.labelSender2.Location = new System.Drawing.Point(6, 113);
            this.labelSender2.Name = "labelSender2";
            this.labelSender2.Size = new System.Drawing.Size(69, 13);
            this.labelSender2.TabIndex = 10;
            this.labelSender2.Text = "labelSender2";
            // 
            // textBoxReceiver2
            // 
            this.textBoxReceiver2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReceiver2.Location = new System.Drawing.Point(103, 136);
            this.textBoxReceiver2.Name = "textBoxReceiver2";
            this.textBoxReceiver2.Size = new System.Drawing.Size(395, 20);
            this.textBoxReceiver2.TabIndex = 13;
            // 
            // labelReceiver2
            // 
            this.labelReceiver2.AutoSize = true;
            this.labelReceiver2.Location = new System.Drawing.Point(6, 139);
            this.labelReceiver2.Name = "labelReceiver2";
            this.labelReceiver2.Size = new System.Drawing.Size(78, 13);
            this.labelReceiver2.TabIndex = 12;
            this.labelReceiver2.Text = "labelReceiver2";
            // 
            // textBoxSubject2
            // 
            this.textBoxSubject2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubject2.Location = new System.Drawing.Point(103, 162);
            this.textBoxSubject2.Name = "textBoxSubject2";
            this.textBoxSubject2.Size = new System.Drawing.Size(395, 20);
            this.textBoxSubject2.TabIndex = 15;
            // 
            // labelSubject2
            // 
            this.labelSubject2.AutoSize = true;
            this.labelSubject2.Location = new System.Drawing.Point(6, 165);
            this.labelSubject2.Name = "labelSubject2";
            this.labelSubject2.Size = new System.Drawing.Size(71, 13);
            this.labelSubject2.TabIndex = 14;
            this.labelSubject2.Text = "labelSubject2";
            // 
            // textBoxPassword2
            // 
            this.textBoxPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword2.Location = new System.Drawing.Point(103, 84);
            this.textBoxPassword2.Name = "textBoxPassword2";
            this.textBoxPassword2.PasswordChar = '*';
            this.textBoxPassword2.Size = new System.Drawing.Size(395, 20);
            this.textBoxPassword2.TabIndex = 9;
            // 
            // textBoxUser2
            // 
            this.textBoxUser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUser2.Location = new System.Drawing.Point(103, 58);
            this.textBoxUser2.Name = "textBoxUser2";
            this.textBoxUser2.Size = new System.Drawing.Size(395, 20);
            this.textBoxUser2.TabIndex = 7;
            // 
            // textBoxHost2
            // 
            this.textBoxHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHost2.Location = new System.Drawing.Point(103, 32);
            this.textBoxHost2.Name = "textBoxHost2";
            this.textBoxHost2.Size = new System.Drawing.Size(395, 20);
            this.textBoxHost2.TabIndex = 5;
            // 
            // numericUpDownPort2
            // 
            this.numericUpDownPort2.Location = new System.Drawing.Point(103, 6);
            this.numericUpDownPort2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort2.Name = "numericUpDownPort2";
            this.numericUpDownPort2.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownPort2.TabIndex = 1;
            // 
            // labelPassword2
            // 
            this.labelPassword2.AutoSize = true;
            this.labelPassword2.Location = new System.Drawing.Point(6, 87);
            this.labelPassword2.Name = "labelPassword2";
            this.labelPassword2.Size = new System.Drawing.Size(81, 13);
            this.labelPassword2.TabIndex = 8;
            this.labelPassword2.Text = "labelPassword2";
            // 
            // labelPort2
            // 
            this.labelPort2.AutoSize = true;
            this.labelPort2.Location = new System.Drawing.Point(6, 8);
            this.labelPort2.Name = "labelPort2";
            this.labelPort2.Size = new System.Drawing.Size(54, 13);
            this.labelPort2.TabIndex = 0;
            this.labelPort2.Text = "labelPort2";
            // 
            // labelUser2
            // 
            this.labelUser2.AutoSize = true;
            this.labelUser2.Location = new System.Drawing.Point(6, 61);
            this.labelUser2.Name = "labelUser2";
            this.labelUser2.Size = new System.Drawing.Size(57, 13);
            this.labelUser2.TabIndex = 6;
            this.labelUser2.Text = "labelUser2";
            // 
            // labelHost2
            // 
            this.labelHost2.AutoSize = true;
            this.labelHost2.Location = new System.Drawing.Point(6, 35);
            this.labelHost2.Name = "labelHost2";
            this.labelHost2.Size = new System.Drawing.Size(57, 13);
            this.labelHost2.TabIndex = 4;
            this.labelHost2.Text = "labelHost2";
            // 
            // tabEMail3
            // 
            this.tabEMail3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEMail3.Controls.Add(this.numericUpDownMinDelay3);
            this.tabEMail3.Controls.Add(this.labelMinDelay3);
            this.tabEMail3.Controls.Add(this.textBoxSender3);
            this.tabEMail3.Controls.Add(this.labelSender3);
            this.tabEMail3.Controls.Add(this.textBoxReceiver3);
            this.tabEMail3.Controls.Add(this.labelReceiver3);
            this.tabEMail3.Controls.Add(this.textBoxSubject3);
            this.tabEMail3.Controls.Add(this.labelSubject3);
            this.tabEMail3.Controls.Add(this.textBoxPassword3);
            this.tabEMail3.Controls.Add(this.textBoxUser3);
            this.tabEMail3.Controls.Add(this.textBoxHost3);
            this.tabEMail3.Controls.Add(this.numericUpDownPort3);
            this.tabEMail3.Controls.Add(this.labelPassword3);
            this.tabEMail3.Controls.Add(this.labelPort3);
            this.tabEMail3.Controls.Add(this.labelUser3);
            this.tabEMail3.Controls.Add(this.labelHost3);
            this.tabEMail3.Location = new System.Drawing.Point(4, 22);
            this.tabEMail3.Name = "tabEMail3";
            this.tabEMail3.Size = new System.Drawing.Size(504, 265);
            this.tabEMail3.TabIndex = 4;
            this.tabEMail3.Text = "tabEMail3";
            // 
            // numericUpDownMinDelay3
            // 
            this.numericUpDownMinDelay3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMinDelay3.Location = new System.Drawing.Point(405, 6);
            this.numericUpDownMinDelay3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMinDelay3.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownMinDelay3.Name = "numericUpDownMinDelay3";
            this.numericUpDownMinDelay3.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownMinDelay3.TabIndex = 3;
            this.numericUpDownMinDelay3.Value = new decimal(new int[] {
            499,
            0,
            0,
            0});
            this.numericUpDownMinDelay3.ValueChanged += new System.EventHandler(this.numericUpDownMinDelay3_ValueChanged);
            // 
            // labelMinDelay3
            // 
            this.labelMinDelay3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinDelay3.Location = new System.Drawing.Point(238, 8);
            this.labelMinDelay3.Name = "labelMinDelay3";
            this.labelMinDelay3.Size = new System.Drawing.Size(161, 13);
            this.labelMinDelay3.TabIndex = 2;
            this.labelMinDelay3.Text = "labelMinDelay3";
            this.labelMinDelay3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSender3
            // 
            this.textBoxSender3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSender3.Location = new System.Drawing.Point(103, 110);
            this.textBoxSender3.Name = "textBoxSender3";
            this.textBoxSender3.Size = new System.Drawing.Size(395, 20);
            this.textBoxSender3.TabIndex = 11;
            // 
            // labelSender3
            // 
            this.labelSender3.AutoSize = true;
            this.labelSender3.Location = new System.Drawing.Point(6, 113);
            this.labelSender3.Name = "labelSender3";
            this.labelSender3.Size = new System.Drawing.Size(69, 13);
            this.labelSender3.TabIndex = 10;
            this.labelSender3.Text = "labelSender3";
            // 
            // textBoxReceiver3
            // 
            this.textBoxReceiver3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReceiver3.Location = new System.Drawing.Point(103, 136);
            this.textBoxReceiver3.Name = "textBoxReceiver3";
            this.textBoxReceiver3.Size = new System.Drawing.Size(395, 20);
            this.textBoxReceiver3.TabIndex = 13;
            // 
            // labelReceiver3
            // 
            this.labelReceiver3.AutoSize = true;
            this.labelReceiver3.Location = new System.Drawing.Point(6, 139);
            this.labelReceiver3.Name = "labelReceiver3";
            this.labelReceiver3.Size = new System.Drawing.Size(78, 13);
            this.labelReceiver3.TabIndex = 12;
            this.labelReceiver3.Text = "labelReceiver3";
            // 
            // textBoxSubject3
            // 
            this.textBoxSubject3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubject3.Location = new System.Drawing.Point(103, 162);
            this.textBoxSubject3.Name = "textBoxSubject3";
            this.textBoxSubject3.Size = new System.Drawing.Size(395, 20);
            this.textBoxSubject3.TabIndex = 15;
            // 
            // labelSubject3
            // 
            this.labelSubject3.AutoSize = true;
            this.labelSubject3.Location = new System.Drawing.Point(6, 165);
            this.labelSubject3.Name = "labelSubject3";
            this.labelSubject3.Size = new System.Drawing.Size(71, 13);
            this.labelSubject3.TabIndex = 14;
            this.labelSubject3.Text = "labelSubject3";
            // 
            // textBoxPassword3
            // 
            this.textBoxPassword3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword3.Location = new System.Drawing.Point(103, 84);
            this.textBoxPassword3.Name = "textBoxPassword3";
            this.textBoxPassword3.PasswordChar = '*';
            this.textBoxPassword3.Size = new System.Drawing.Size(395, 20);
            this.textBoxPassword3.TabIndex = 9;
            // 
            // textBoxUser3
            // 
            this.textBoxUser3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUser3.Location = new System.Drawing.Point(103, 58);
            this.textBoxUser3.Name = "textBoxUser3";
            this.textBoxUser3.Size = new System.Drawing.Size(395, 20);
            this.textBoxUser3.TabIndex = 7;
            // 
            // textBoxHost3
            // 
            this.textBoxHost3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHost3.Location = new System.Drawing.Point(103, 32);
            this.textBoxHost3.Name = "textBoxHost3";
            this.textBoxHost3.Size = new System.Drawing.Size(395, 20);
            this.textBoxHost3.TabIndex = 5;
            // 
            // numericUpDownPort3
            // 
            this.numericUpDownPort3.Location = new System.Drawing.Point(103, 6);
            this.numericUpDownPort3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort3.Name = "numericUpDownPort3";
            this.numericUpDownPort3.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownPort3.TabIndex = 1;
            // 
            // labelPassword3
            // 
            this.labelPassword3.AutoSize = true;
            this.labelPassword3.Location = new System.Drawing.Point(6, 87);
            this.labelPassword3.Name = "labelPassword3";
            this.labelPassword3.Size = new System.Drawing.Size(81, 13);
            this.labelPassword3.TabIndex = 8;
            this.labelPassword3.Text = "labelPassword3";
            // 
            // labelPort3
            // 
            this.labelPort3.AutoSize = true;
            this.labelPort3.Location = new System.Drawing.Point(6, 8);
            this.labelPort3.Name = "labelPort3";
            this.labelPort3.Size = new System.Drawing.Size(54, 13);
            this.labelPort3.TabIndex = 0;
            this.labelPort3.Text = "labelPort3";
            // 
            // labelUser3
            // 
            this.labelUser3.AutoSize = true;
            this.labelUser3.Location = new System.Drawing.Point(6, 61);
            this.labelUser3.Name = "labelUser3";
            this.labelUser3.Size = new System.Drawing.Size(57, 13);
            this.labelUser3.TabIndex = 6;
            this.labelUser3.Text = "labelUser3";
            // 
            // labelHost3
            // 
            this.labelHost3.AutoSize = true;
            this.labelHost3.Location = new System.Drawing.Point(6, 35);
            this.labelHost3.Name = "labelHost3";
            this.labelHost3.Size = new System.Drawing.Size(57, 13);
            this.labelHost3.TabIndex = 4;
            this.labelHost3.Text = "labelHost3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 39);
            this.panel1.TabIndex = 8;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(346, 13);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 20;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(427, 13);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // processHelp
            // 
            this.processHelp.StartInfo.Domain = "";
            this.processHelp.StartInfo.LoadUserProfile = false;
            this.processHelp.StartInfo.Password = null;
            this.processHelp.StartInfo.StandardErrorEncoding = null;
            this.processHelp.StartInfo.StandardOutputEncoding = null;
            this.processHelp.StartInfo.UserName = "";
            this.processHelp.SynchronizingObject = this;
            // 
            // emailGeneralEvent1
            // 
            this.emailGeneralEvent1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.emailGeneralEvent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailGeneralEvent1.Location = new System.Drawing.Point(3, 183);
            this.emailGeneralEvent1.MinimumSize = new System.Drawing.Size(427, 127);
            this.emailGeneralEvent1.Name = "emailGeneralEvent1";
            this.emailGeneralEvent1.Size = new System.Drawing.Size(512, 156);
            this.emailGeneralEvent1.TabIndex = 0;
            // 
            // EmailSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(532, 374);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(548, 412);
            this.Name = "EmailSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EmailSetup";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Events.ResumeLayout(false);
            this.tableLayoutPanel_General_MS.ResumeLayout(false);
            this.tabPage_Setup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControlEMail.ResumeLayout(false);
            this.tabEMail1.ResumeLayout(false);
            this.tabEMail1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort1)).EndInit();
            this.tabEMail2.ResumeLayout(false);
            this.tabEMail2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort2)).EndInit();
            this.tabEMail3.ResumeLayout(false);
            this.tabEMail3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Events;
        private System.Windows.Forms.TabPage tabPage_Setup;
        private System.Windows.Forms.TabControl tabControlEMail;
        private System.Windows.Forms.TabPage tabEMail1;
        private System.Windows.Forms.NumericUpDown numericUpDownMinDelay1;
        private System.Windows.Forms.Label labelMinDelay1;
        private System.Windows.Forms.TextBox textBoxSender1;
        private System.Windows.Forms.TextBox textBoxSubject1;
        private System.Windows.Forms.Label labelSender1;
        private System.Windows.Forms.Label labelSubject1;
        private System.Windows.Forms.TextBox textBoxPassword1;
        private System.Windows.Forms.TextBox textBoxUser1;
        private System.Windows.Forms.TextBox textBoxReceiver1;
        private System.Windows.Forms.TextBox textBoxHost1;
        private System.Windows.Forms.NumericUpDown numericUpDownPort1;
        private System.Windows.Forms.Label labelPassword1;
        private System.Windows.Forms.Label labelPort1;
        private System.Windows.Forms.Label labelUser1;
        private System.Windows.Forms.Label labelReceiver1;
        private System.Windows.Forms.Label labelHost1;
        private System.Windows.Forms.TabPage tabEMail2;
        private System.Windows.Forms.NumericUpDown numericUpDownMinDelay2;
        private System.Windows.Forms.Label labelMinDelay2;
        private System.Windows.Forms.TextBox textBoxSender2;
        private System.Windows.Forms.Label labelSender2;
        private System.Windows.Forms.TextBox textBoxReceiver2;
        private System.Windows.Forms.Label labelReceiver2;
        private System.Windows.Forms.TextBox textBoxSubject2;
        private System.Windows.Forms.Label labelSubject2;
        private System.Windows.Forms.TextBox textBoxPassword2;
        private System.Windows.Forms.TextBox textBoxUser2;
        private System.Windows.Forms.TextBox textBoxHost2;
        private System.Windows.Forms.NumericUpDown numericUpDownPort2;
        private System.Windows.Forms.Label labelPassword2;
        private System.Windows.Forms.Label labelPort2;
        private System.Windows.Forms.Label labelUser2;
        private System.Windows.Forms.Label labelHost2;
        private System.Windows.Forms.TabPage tabEMail3;
        private System.Windows.Forms.NumericUpDown numericUpDownMinDelay3;
        private System.Windows.Forms.Label labelMinDelay3;
        private System.Windows.Forms.TextBox textBoxSender3;
        private System.Windows.Forms.Label labelSender3;
        private System.Windows.Forms.TextBox textBoxReceiver3;
        private System.Windows.Forms.Label labelReceiver3;
        private System.Windows.Forms.TextBox textBoxSubject3;
        private System.Windows.Forms.Label labelSubject3;
        private System.Windows.Forms.TextBox textBoxPassword3;
        private System.Windows.Forms.TextBox textBoxUser3;
        private System.Windows.Forms.TextBox textBoxHost3;
        private System.Windows.Forms.NumericUpDown numericUpDownPort3;
        private System.Windows.Forms.Label labelPassword3;
        private System.Windows.Forms.Label labelPort3;
        private System.Windows.Forms.Label labelUser3;
        private System.Windows.Forms.Label labelHost3;
        private System.Diagnostics.Process processHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_General_MS;
        private EmailGeneral emailGeneralEvent1;
        private System.Windows.Forms.Panel panel_Master_Slave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
