namespace WelraTia.Ett.Gui.DmxWindows
{
    partial class EditDmxMasterChannel
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown_DimDown = new System.Windows.Forms.NumericUpDown();
            this.label_DimmzeitGesEinheitDown = new System.Windows.Forms.Label();
            this.groupBox_Dimming = new System.Windows.Forms.GroupBox();
            this.textBox_DimmingTimeSumDown = new System.Windows.Forms.TextBox();
            this.textBox_TimeBaseDown = new System.Windows.Forms.TextBox();
            this.label_DimmzeitGesamtAb = new System.Windows.Forms.Label();
            this.label_ZeitZwDimmstufenAb = new System.Windows.Forms.Label();
            this.label_DimmzeitGesEinheitUp = new System.Windows.Forms.Label();
            this.textBox_DimmingTimeSumUp = new System.Windows.Forms.TextBox();
            this.textBox_TimeBaseUp = new System.Windows.Forms.TextBox();
            this.label_DimmzeitGesamtAuf = new System.Windows.Forms.Label();
            this.numericUpDown_DimUp = new System.Windows.Forms.NumericUpDown();
            this.label_ZeitZwDimmstufenAuf = new System.Windows.Forms.Label();
            this.checkBox_State = new System.Windows.Forms.CheckBox();
            this.checkBox_Value = new System.Windows.Forms.CheckBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.numericUpDown_InitValue = new System.Windows.Forms.NumericUpDown();
            this.comboBox_Anspr1Byte = new System.Windows.Forms.ComboBox();
            this.comboBox_Anspr1Bit = new System.Windows.Forms.ComboBox();
            this.label_1Bit_Schalten = new System.Windows.Forms.Label();
            this.groupBox_AnspAndim = new System.Windows.Forms.GroupBox();
            this.label_1Byte_Helligkeit = new System.Windows.Forms.Label();
            this.label_InitValue = new System.Windows.Forms.Label();
            this.groupBox_InitValue = new System.Windows.Forms.GroupBox();
            this.checkBox_Switch = new System.Windows.Forms.CheckBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.label_Typ = new System.Windows.Forms.Label();
            this.comboBox_Typ = new System.Windows.Forms.ComboBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.groupBox_Value = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Max = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Min = new System.Windows.Forms.NumericUpDown();
            this.label_Max = new System.Windows.Forms.Label();
            this.label_Min = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox_DmxChannel = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Wert0 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_KnxObjects = new System.Windows.Forms.GroupBox();
            this.checkBox_Dimming = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Wert1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Schalten = new System.Windows.Forms.GroupBox();
            this.label_Wert1 = new System.Windows.Forms.Label();
            this.label_Wert0 = new System.Windows.Forms.Label();
            this.panel_AllesOhneButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DimDown)).BeginInit();
            this.groupBox_Dimming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DimUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InitValue)).BeginInit();
            this.groupBox_AnspAndim.SuspendLayout();
            this.groupBox_InitValue.SuspendLayout();
            this.groupBox_Value.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Min)).BeginInit();
            this.groupBox_DmxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wert0)).BeginInit();
            this.groupBox_KnxObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wert1)).BeginInit();
            this.groupBox_Schalten.SuspendLayout();
            this.panel_AllesOhneButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_DimDown
            // 
            this.numericUpDown_DimDown.Location = new System.Drawing.Point(312, 68);
            this.numericUpDown_DimDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DimDown.Name = "numericUpDown_DimDown";
            this.numericUpDown_DimDown.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_DimDown.TabIndex = 1;
            this.numericUpDown_DimDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DimDown.ValueChanged += new System.EventHandler(this.numericUpDown_DimDown_ValueChanged);
            // 
            // label_DimmzeitGesEinheitDown
            // 
            this.label_DimmzeitGesEinheitDown.AutoSize = true;
            this.label_DimmzeitGesEinheitDown.Location = new System.Drawing.Point(220, 97);
            this.label_DimmzeitGesEinheitDown.Name = "label_DimmzeitGesEinheitDown";
            this.label_DimmzeitGesEinheitDown.Size = new System.Drawing.Size(156, 13);
            this.label_DimmzeitGesEinheitDown.TabIndex = 20;
            this.label_DimmzeitGesEinheitDown.Text = "label_DimmzeitGesEinheitDown";
            // 
            // groupBox_Dimming
            // 
            this.groupBox_Dimming.Controls.Add(this.numericUpDown_DimDown);
            this.groupBox_Dimming.Controls.Add(this.label_DimmzeitGesEinheitDown);
            this.groupBox_Dimming.Controls.Add(this.textBox_DimmingTimeSumDown);
            this.groupBox_Dimming.Controls.Add(this.textBox_TimeBaseDown);
            this.groupBox_Dimming.Controls.Add(this.label_DimmzeitGesamtAb);
            this.groupBox_Dimming.Controls.Add(this.label_ZeitZwDimmstufenAb);
            this.groupBox_Dimming.Controls.Add(this.label_DimmzeitGesEinheitUp);
            this.groupBox_Dimming.Controls.Add(this.textBox_DimmingTimeSumUp);
            this.groupBox_Dimming.Controls.Add(this.textBox_TimeBaseUp);
            this.groupBox_Dimming.Controls.Add(this.label_DimmzeitGesamtAuf);
            this.groupBox_Dimming.Controls.Add(this.numericUpDown_DimUp);
            this.groupBox_Dimming.Controls.Add(this.label_ZeitZwDimmstufenAuf);
            this.groupBox_Dimming.Location = new System.Drawing.Point(3, 132);
            this.groupBox_Dimming.Name = "groupBox_Dimming";
            this.groupBox_Dimming.Size = new System.Drawing.Size(390, 124);
            this.groupBox_Dimming.TabIndex = 6;
            this.groupBox_Dimming.TabStop = false;
            this.groupBox_Dimming.Text = "groupBox_Dimming";
            // 
            // textBox_DimmingTimeSumDown
            // 
            this.textBox_DimmingTimeSumDown.Enabled = false;
            this.textBox_DimmingTimeSumDown.Location = new System.Drawing.Point(312, 94);
            this.textBox_DimmingTimeSumDown.Name = "textBox_DimmingTimeSumDown";
            this.textBox_DimmingTimeSumDown.Size = new System.Drawing.Size(70, 20);
            this.textBox_DimmingTimeSumDown.TabIndex = 19;
            // 
            // textBox_TimeBaseDown
            // 
            this.textBox_TimeBaseDown.Enabled = false;
            this.textBox_TimeBaseDown.Location = new System.Drawing.Point(276, 67);
            this.textBox_TimeBaseDown.Name = "textBox_TimeBaseDown";
            this.textBox_TimeBaseDown.Size = new System.Drawing.Size(30, 20);
            this.textBox_TimeBaseDown.TabIndex = 18;
            // 
            // label_DimmzeitGesamtAb
            // 
            this.label_DimmzeitGesamtAb.AutoSize = true;
            this.label_DimmzeitGesamtAb.Location = new System.Drawing.Point(6, 97);
            this.label_DimmzeitGesamtAb.Name = "label_DimmzeitGesamtAb";
            this.label_DimmzeitGesamtAb.Size = new System.Drawing.Size(126, 13);
            this.label_DimmzeitGesamtAb.TabIndex = 17;
            this.label_DimmzeitGesamtAb.Text = "label_DimmzeitGesamtAb";
            // 
            // label_ZeitZwDimmstufenAb
            // 
            this.label_ZeitZwDimmstufenAb.AutoSize = true;
            this.label_ZeitZwDimmstufenAb.Location = new System.Drawing.Point(6, 70);
            this.label_ZeitZwDimmstufenAb.Name = "label_ZeitZwDimmstufenAb";
            this.label_ZeitZwDimmstufenAb.Size = new System.Drawing.Size(136, 13);
            this.label_ZeitZwDimmstufenAb.TabIndex = 16;
            this.label_ZeitZwDimmstufenAb.Text = "label_ZeitZwDimmstufenAb";
            // 
            // label_DimmzeitGesEinheitUp
            // 
            this.label_DimmzeitGesEinheitUp.AutoSize = true;
            this.label_DimmzeitGesEinheitUp.Location = new System.Drawing.Point(220, 45);
            this.label_DimmzeitGesEinheitUp.Name = "label_DimmzeitGesEinheitUp";
            this.label_DimmzeitGesEinheitUp.Size = new System.Drawing.Size(142, 13);
            this.label_DimmzeitGesEinheitUp.TabIndex = 14;
            this.label_DimmzeitGesEinheitUp.Text = "label_DimmzeitGesEinheitUp";
            // 
            // textBox_DimmingTimeSumUp
            // 
            this.textBox_DimmingTimeSumUp.Enabled = false;
            this.textBox_DimmingTimeSumUp.Location = new System.Drawing.Point(312, 42);
            this.textBox_DimmingTimeSumUp.Name = "textBox_DimmingTimeSumUp";
            this.textBox_DimmingTimeSumUp.Size = new System.Drawing.Size(70, 20);
            this.textBox_DimmingTimeSumUp.TabIndex = 13;
            // 
            // textBox_TimeBaseUp
            // 
            this.textBox_TimeBaseUp.Enabled = false;
            this.textBox_TimeBaseUp.Location = new System.Drawing.Point(276, 17);
            this.textBox_TimeBaseUp.Name = "textBox_TimeBaseUp";
            this.textBox_TimeBaseUp.Size = new System.Drawing.Size(30, 20);
            this.textBox_TimeBaseUp.TabIndex = 12;
            // 
            // label_DimmzeitGesamtAuf
            // 
            this.label_DimmzeitGesamtAuf.AutoSize = true;
            this.label_DimmzeitGesamtAuf.Location = new System.Drawing.Point(6, 45);
            this.label_DimmzeitGesamtAuf.Name = "label_DimmzeitGesamtAuf";
            this.label_DimmzeitGesamtAuf.Size = new System.Drawing.Size(129, 13);
            this.label_DimmzeitGesamtAuf.TabIndex = 3;
            this.label_DimmzeitGesamtAuf.Text = "label_DimmzeitGesamtAuf";
            // 
            // numericUpDown_DimUp
            // 
            this.numericUpDown_DimUp.Location = new System.Drawing.Point(312, 17);
            this.numericUpDown_DimUp.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DimUp.Name = "numericUpDown_DimUp";
            this.numericUpDown_DimUp.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_DimUp.TabIndex = 0;
            this.numericUpDown_DimUp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DimUp.ValueChanged += new System.EventHandler(this.numericUpDown_DimUp_ValueChanged);
            // 
            // label_ZeitZwDimmstufenAuf
            // 
            this.label_ZeitZwDimmstufenAuf.AutoSize = true;
            this.label_ZeitZwDimmstufenAuf.Location = new System.Drawing.Point(6, 20);
            this.label_ZeitZwDimmstufenAuf.Name = "label_ZeitZwDimmstufenAuf";
            this.label_ZeitZwDimmstufenAuf.Size = new System.Drawing.Size(139, 13);
            this.label_ZeitZwDimmstufenAuf.TabIndex = 2;
            this.label_ZeitZwDimmstufenAuf.Text = "label_ZeitZwDimmstufenAuf";
            // 
            // checkBox_State
            // 
            this.checkBox_State.AutoSize = true;
            this.checkBox_State.Location = new System.Drawing.Point(277, 19);
            this.checkBox_State.Name = "checkBox_State";
            this.checkBox_State.Size = new System.Drawing.Size(105, 17);
            this.checkBox_State.TabIndex = 3;
            this.checkBox_State.Text = "checkBox_State";
            this.checkBox_State.UseVisualStyleBackColor = true;
            // 
            // checkBox_Value
            // 
            this.checkBox_Value.AutoSize = true;
            this.checkBox_Value.Location = new System.Drawing.Point(193, 19);
            this.checkBox_Value.Name = "checkBox_Value";
            this.checkBox_Value.Size = new System.Drawing.Size(107, 17);
            this.checkBox_Value.TabIndex = 2;
            this.checkBox_Value.Text = "checkBox_Value";
            this.checkBox_Value.UseVisualStyleBackColor = true;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(6, 16);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(63, 13);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "label_Name";
            // 
            // numericUpDown_InitValue
            // 
            this.numericUpDown_InitValue.Location = new System.Drawing.Point(312, 19);
            this.numericUpDown_InitValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_InitValue.Name = "numericUpDown_InitValue";
            this.numericUpDown_InitValue.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_InitValue.TabIndex = 0;
            // 
            // comboBox_Anspr1Byte
            // 
            this.comboBox_Anspr1Byte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Anspr1Byte.FormattingEnabled = true;
            this.comboBox_Anspr1Byte.Location = new System.Drawing.Point(302, 49);
            this.comboBox_Anspr1Byte.Name = "comboBox_Anspr1Byte";
            this.comboBox_Anspr1Byte.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Anspr1Byte.TabIndex = 3;
            // 
            // comboBox_Anspr1Bit
            // 
            this.comboBox_Anspr1Bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Anspr1Bit.FormattingEnabled = true;
            this.comboBox_Anspr1Bit.Location = new System.Drawing.Point(302, 19);
            this.comboBox_Anspr1Bit.Name = "comboBox_Anspr1Bit";
            this.comboBox_Anspr1Bit.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Anspr1Bit.TabIndex = 2;
            // 
            // label_1Bit_Schalten
            // 
            this.label_1Bit_Schalten.AutoSize = true;
            this.label_1Bit_Schalten.Location = new System.Drawing.Point(6, 22);
            this.label_1Bit_Schalten.Name = "label_1Bit_Schalten";
            this.label_1Bit_Schalten.Size = new System.Drawing.Size(101, 13);
            this.label_1Bit_Schalten.TabIndex = 1;
            this.label_1Bit_Schalten.Text = "label_1Bit_Schalten";
            // 
            // groupBox_AnspAndim
            // 
            this.groupBox_AnspAndim.Controls.Add(this.comboBox_Anspr1Byte);
            this.groupBox_AnspAndim.Controls.Add(this.comboBox_Anspr1Bit);
            this.groupBox_AnspAndim.Controls.Add(this.label_1Bit_Schalten);
            this.groupBox_AnspAndim.Controls.Add(this.label_1Byte_Helligkeit);
            this.groupBox_AnspAndim.Location = new System.Drawing.Point(3, 426);
            this.groupBox_AnspAndim.Name = "groupBox_AnspAndim";
            this.groupBox_AnspAndim.Size = new System.Drawing.Size(390, 76);
            this.groupBox_AnspAndim.TabIndex = 3;
            this.groupBox_AnspAndim.TabStop = false;
            this.groupBox_AnspAndim.Text = "groupBox_AnspAndim";
            // 
            // label_1Byte_Helligkeit
            // 
            this.label_1Byte_Helligkeit.AutoSize = true;
            this.label_1Byte_Helligkeit.Location = new System.Drawing.Point(6, 52);
            this.label_1Byte_Helligkeit.Name = "label_1Byte_Helligkeit";
            this.label_1Byte_Helligkeit.Size = new System.Drawing.Size(111, 13);
            this.label_1Byte_Helligkeit.TabIndex = 0;
            this.label_1Byte_Helligkeit.Text = "label_1Byte_Helligkeit";
            // 
            // label_InitValue
            // 
            this.label_InitValue.AutoSize = true;
            this.label_InitValue.Location = new System.Drawing.Point(6, 21);
            this.label_InitValue.Name = "label_InitValue";
            this.label_InitValue.Size = new System.Drawing.Size(76, 13);
            this.label_InitValue.TabIndex = 2;
            this.label_InitValue.Text = "label_InitValue";
            // 
            // groupBox_InitValue
            // 
            this.groupBox_InitValue.Controls.Add(this.numericUpDown_InitValue);
            this.groupBox_InitValue.Controls.Add(this.label_InitValue);
            this.groupBox_InitValue.Location = new System.Drawing.Point(3, 79);
            this.groupBox_InitValue.Name = "groupBox_InitValue";
            this.groupBox_InitValue.Size = new System.Drawing.Size(390, 47);
            this.groupBox_InitValue.TabIndex = 7;
            this.groupBox_InitValue.TabStop = false;
            this.groupBox_InitValue.Text = "groupBox_InitValue";
            // 
            // checkBox_Switch
            // 
            this.checkBox_Switch.AutoSize = true;
            this.checkBox_Switch.Location = new System.Drawing.Point(6, 19);
            this.checkBox_Switch.Name = "checkBox_Switch";
            this.checkBox_Switch.Size = new System.Drawing.Size(112, 17);
            this.checkBox_Switch.TabIndex = 0;
            this.checkBox_Switch.Text = "checkBox_Switch";
            this.checkBox_Switch.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(270, 576);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 7;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // label_Typ
            // 
            this.label_Typ.AutoSize = true;
            this.label_Typ.Location = new System.Drawing.Point(309, 16);
            this.label_Typ.Name = "label_Typ";
            this.label_Typ.Size = new System.Drawing.Size(53, 13);
            this.label_Typ.TabIndex = 11;
            this.label_Typ.Text = "label_Typ";
            // 
            // comboBox_Typ
            // 
            this.comboBox_Typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Typ.FormattingEnabled = true;
            this.comboBox_Typ.Location = new System.Drawing.Point(312, 31);
            this.comboBox_Typ.Name = "comboBox_Typ";
            this.comboBox_Typ.Size = new System.Drawing.Size(70, 21);
            this.comboBox_Typ.TabIndex = 2;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(6, 32);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(300, 20);
            this.textBox_Name.TabIndex = 0;
            // 
            // groupBox_Value
            // 
            this.groupBox_Value.Controls.Add(this.numericUpDown_Max);
            this.groupBox_Value.Controls.Add(this.numericUpDown_Min);
            this.groupBox_Value.Controls.Add(this.label_Max);
            this.groupBox_Value.Controls.Add(this.label_Min);
            this.groupBox_Value.Location = new System.Drawing.Point(3, 344);
            this.groupBox_Value.Name = "groupBox_Value";
            this.groupBox_Value.Size = new System.Drawing.Size(390, 76);
            this.groupBox_Value.TabIndex = 2;
            this.groupBox_Value.TabStop = false;
            this.groupBox_Value.Text = "groupBox_Value";
            // 
            // numericUpDown_Max
            // 
            this.numericUpDown_Max.Location = new System.Drawing.Point(312, 45);
            this.numericUpDown_Max.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Max.Name = "numericUpDown_Max";
            this.numericUpDown_Max.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_Max.TabIndex = 1;
            // 
            // numericUpDown_Min
            // 
            this.numericUpDown_Min.Location = new System.Drawing.Point(312, 19);
            this.numericUpDown_Min.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Min.Name = "numericUpDown_Min";
            this.numericUpDown_Min.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_Min.TabIndex = 0;
            // 
            // label_Max
            // 
            this.label_Max.AutoSize = true;
            this.label_Max.Location = new System.Drawing.Point(6, 47);
            this.label_Max.Name = "label_Max";
            this.label_Max.Size = new System.Drawing.Size(55, 13);
            this.label_Max.TabIndex = 1;
            this.label_Max.Text = "label_Max";
            // 
            // label_Min
            // 
            this.label_Min.AutoSize = true;
            this.label_Min.Location = new System.Drawing.Point(6, 21);
            this.label_Min.Name = "label_Min";
            this.label_Min.Size = new System.Drawing.Size(52, 13);
            this.label_Min.TabIndex = 0;
            this.label_Min.Text = "label_Min";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(351, 576);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // groupBox_DmxChannel
            // 
            this.groupBox_DmxChannel.Controls.Add(this.label_Typ);
            this.groupBox_DmxChannel.Controls.Add(this.comboBox_Typ);
            this.groupBox_DmxChannel.Controls.Add(this.textBox_Name);
            this.groupBox_DmxChannel.Controls.Add(this.label_Name);
            this.groupBox_DmxChannel.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DmxChannel.Name = "groupBox_DmxChannel";
            this.groupBox_DmxChannel.Size = new System.Drawing.Size(390, 70);
            this.groupBox_DmxChannel.TabIndex = 0;
            this.groupBox_DmxChannel.TabStop = false;
            this.groupBox_DmxChannel.Text = "groupBox_DmxChannel";
            // 
            // numericUpDown_Wert0
            // 
            this.numericUpDown_Wert0.Location = new System.Drawing.Point(312, 19);
            this.numericUpDown_Wert0.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Wert0.Name = "numericUpDown_Wert0";
            this.numericUpDown_Wert0.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_Wert0.TabIndex = 0;
            // 
            // groupBox_KnxObjects
            // 
            this.groupBox_KnxObjects.Controls.Add(this.checkBox_State);
            this.groupBox_KnxObjects.Controls.Add(this.checkBox_Value);
            this.groupBox_KnxObjects.Controls.Add(this.checkBox_Dimming);
            this.groupBox_KnxObjects.Controls.Add(this.checkBox_Switch);
            this.groupBox_KnxObjects.Location = new System.Drawing.Point(3, 508);
            this.groupBox_KnxObjects.Name = "groupBox_KnxObjects";
            this.groupBox_KnxObjects.Size = new System.Drawing.Size(390, 51);
            this.groupBox_KnxObjects.TabIndex = 3;
            this.groupBox_KnxObjects.TabStop = false;
            this.groupBox_KnxObjects.Text = "groupBox_KnxObjects";
            // 
            // checkBox_Dimming
            // 
            this.checkBox_Dimming.AutoSize = true;
            this.checkBox_Dimming.Location = new System.Drawing.Point(98, 19);
            this.checkBox_Dimming.Name = "checkBox_Dimming";
            this.checkBox_Dimming.Size = new System.Drawing.Size(120, 17);
            this.checkBox_Dimming.TabIndex = 1;
            this.checkBox_Dimming.Text = "checkBox_Dimming";
            this.checkBox_Dimming.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Wert1
            // 
            this.numericUpDown_Wert1.Location = new System.Drawing.Point(312, 45);
            this.numericUpDown_Wert1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Wert1.Name = "numericUpDown_Wert1";
            this.numericUpDown_Wert1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_Wert1.TabIndex = 1;
            // 
            // groupBox_Schalten
            // 
            this.groupBox_Schalten.Controls.Add(this.numericUpDown_Wert1);
            this.groupBox_Schalten.Controls.Add(this.numericUpDown_Wert0);
            this.groupBox_Schalten.Controls.Add(this.label_Wert1);
            this.groupBox_Schalten.Controls.Add(this.label_Wert0);
            this.groupBox_Schalten.Location = new System.Drawing.Point(3, 262);
            this.groupBox_Schalten.Name = "groupBox_Schalten";
            this.groupBox_Schalten.Size = new System.Drawing.Size(390, 76);
            this.groupBox_Schalten.TabIndex = 1;
            this.groupBox_Schalten.TabStop = false;
            this.groupBox_Schalten.Text = "groupBox_Schalten";
            // 
            // label_Wert1
            // 
            this.label_Wert1.AutoSize = true;
            this.label_Wert1.Location = new System.Drawing.Point(6, 47);
            this.label_Wert1.Name = "label_Wert1";
            this.label_Wert1.Size = new System.Drawing.Size(64, 13);
            this.label_Wert1.TabIndex = 1;
            this.label_Wert1.Text = "label_Wert1";
            // 
            // label_Wert0
            // 
            this.label_Wert0.AutoSize = true;
            this.label_Wert0.Location = new System.Drawing.Point(6, 21);
            this.label_Wert0.Name = "label_Wert0";
            this.label_Wert0.Size = new System.Drawing.Size(64, 13);
            this.label_Wert0.TabIndex = 0;
            this.label_Wert0.Text = "label_Wert0";
            // 
            // panel_AllesOhneButtons
            // 
            this.panel_AllesOhneButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_AllesOhneButtons.AutoScroll = true;
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_DmxChannel);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_AnspAndim);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_Value);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_InitValue);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_Schalten);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_Dimming);
            this.panel_AllesOhneButtons.Controls.Add(this.groupBox_KnxObjects);
            this.panel_AllesOhneButtons.Location = new System.Drawing.Point(3, 3);
            this.panel_AllesOhneButtons.Name = "panel_AllesOhneButtons";
            this.panel_AllesOhneButtons.Size = new System.Drawing.Size(423, 567);
            this.panel_AllesOhneButtons.TabIndex = 6;
            // 
            // EditDmxMasterChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.panel_AllesOhneButtons);
            this.MinimumSize = new System.Drawing.Size(429, 300);
            this.Name = "EditDmxMasterChannel";
            this.Size = new System.Drawing.Size(429, 602);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DimDown)).EndInit();
            this.groupBox_Dimming.ResumeLayout(false);
            this.groupBox_Dimming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DimUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InitValue)).EndInit();
            this.groupBox_AnspAndim.ResumeLayout(false);
            this.groupBox_AnspAndim.PerformLayout();
            this.groupBox_InitValue.ResumeLayout(false);
            this.groupBox_InitValue.PerformLayout();
            this.groupBox_Value.ResumeLayout(false);
            this.groupBox_Value.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Min)).EndInit();
            this.groupBox_DmxChannel.ResumeLayout(false);
            this.groupBox_DmxChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wert0)).EndInit();
            this.groupBox_KnxObjects.ResumeLayout(false);
            this.groupBox_KnxObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wert1)).EndInit();
            this.groupBox_Schalten.ResumeLayout(false);
            this.groupBox_Schalten.PerformLayout();
            this.panel_AllesOhneButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDown_DimDown;
        private System.Windows.Forms.Label label_DimmzeitGesEinheitDown;
        private System.Windows.Forms.GroupBox groupBox_Dimming;
        private System.Windows.Forms.TextBox textBox_DimmingTimeSumDown;
        private System.Windows.Forms.TextBox textBox_TimeBaseDown;
        private System.Windows.Forms.Label label_DimmzeitGesamtAb;
        private System.Windows.Forms.Label label_ZeitZwDimmstufenAb;
        private System.Windows.Forms.Label label_DimmzeitGesEinheitUp;
        private System.Windows.Forms.TextBox textBox_DimmingTimeSumUp;
        private System.Windows.Forms.TextBox textBox_TimeBaseUp;
        private System.Windows.Forms.Label label_DimmzeitGesamtAuf;
        private System.Windows.Forms.NumericUpDown numericUpDown_DimUp;
        private System.Windows.Forms.Label label_ZeitZwDimmstufenAuf;
        private System.Windows.Forms.CheckBox checkBox_State;
        private System.Windows.Forms.CheckBox checkBox_Value;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.NumericUpDown numericUpDown_InitValue;
        private System.Windows.Forms.ComboBox comboBox_Anspr1Byte;
        private System.Windows.Forms.ComboBox comboBox_Anspr1Bit;
        private System.Windows.Forms.Label label_1Bit_Schalten;
        private System.Windows.Forms.GroupBox groupBox_AnspAndim;
        private System.Windows.Forms.Label label_1Byte_Helligkeit;
        private System.Windows.Forms.Label label_InitValue;
        private System.Windows.Forms.GroupBox groupBox_InitValue;
        private System.Windows.Forms.CheckBox checkBox_Switch;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Label label_Typ;
        private System.Windows.Forms.ComboBox comboBox_Typ;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.GroupBox groupBox_Value;
        private System.Windows.Forms.NumericUpDown numericUpDown_Max;
        private System.Windows.Forms.NumericUpDown numericUpDown_Min;
        private System.Windows.Forms.Label label_Max;
        private System.Windows.Forms.Label label_Min;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox groupBox_DmxChannel;
        private System.Windows.Forms.NumericUpDown numericUpDown_Wert0;
        private System.Windows.Forms.GroupBox groupBox_KnxObjects;
        private System.Windows.Forms.CheckBox checkBox_Dimming;
        private System.Windows.Forms.NumericUpDown numericUpDown_Wert1;
        private System.Windows.Forms.GroupBox groupBox_Schalten;
        private System.Windows.Forms.Label label_Wert1;
        private System.Windows.Forms.Label label_Wert0;
        private System.Windows.Forms.Panel panel_AllesOhneButtons;
    }
}
