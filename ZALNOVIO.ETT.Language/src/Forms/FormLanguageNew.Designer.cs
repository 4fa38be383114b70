namespace ZALNOVIO.ETT.Language.Forms
{
    partial class FormLanguageNew
    {
        /// <summary>
        /// erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Label labelEnglish;
        private System.Windows.Forms.Label labelNative;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.TextBox textBoxEnglish;
        private System.Windows.Forms.TextBox textBoxNative;
        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private System.Windows.Forms.TextBox textBoxTemplateNative;
        private System.Windows.Forms.Label labelTemplateNative;
        private System.Windows.Forms.TextBox textBoxTemplateEnglish;
        private System.Windows.Forms.Label labelTEmplateEnglish;
        private System.Windows.Forms.Label labelTEmplateKey;
        private System.Windows.Forms.ComboBox comboBoxTemplateKey;
        private System.Windows.Forms.Label labelTemplateName;
        private System.Windows.Forms.ComboBox comboBoxTemplateName;
        private System.Windows.Forms.Button buttonTakeTemplate;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.textBoxEnglish = new System.Windows.Forms.TextBox();
            this.labelEnglish = new System.Windows.Forms.Label();
            this.textBoxNative = new System.Windows.Forms.TextBox();
            this.labelNative = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.buttonTakeTemplate = new System.Windows.Forms.Button();
            this.textBoxTemplateNative = new System.Windows.Forms.TextBox();
            this.labelTemplateNative = new System.Windows.Forms.Label();
            this.textBoxTemplateEnglish = new System.Windows.Forms.TextBox();
            this.labelTEmplateEnglish = new System.Windows.Forms.Label();
            this.labelTEmplateKey = new System.Windows.Forms.Label();
            this.comboBoxTemplateKey = new System.Windows.Forms.ComboBox();
            this.labelTemplateName = new System.Windows.Forms.Label();
            this.comboBoxTemplateName = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxEdit.SuspendLayout();
            this.groupBoxTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(203, 362);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 24);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "&Ok";
            // 
            // labelKey
            // 
            this.labelKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(270, 25);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(28, 13);
            this.labelKey.TabIndex = 2;
            this.labelKey.Text = "Key:";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKey.Location = new System.Drawing.Point(270, 41);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(97, 20);
            this.textBoxKey.TabIndex = 3;
            this.textBoxKey.Text = "textBoxKey";
            // 
            // textBoxEnglish
            // 
            this.textBoxEnglish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEnglish.Location = new System.Drawing.Point(6, 80);
            this.textBoxEnglish.Name = "textBoxEnglish";
            this.textBoxEnglish.Size = new System.Drawing.Size(361, 20);
            this.textBoxEnglish.TabIndex = 5;
            this.textBoxEnglish.Text = "textBoxEnglish";
            // 
            // labelEnglish
            // 
            this.labelEnglish.AutoSize = true;
            this.labelEnglish.Location = new System.Drawing.Point(6, 64);
            this.labelEnglish.Name = "labelEnglish";
            this.labelEnglish.Size = new System.Drawing.Size(44, 13);
            this.labelEnglish.TabIndex = 4;
            this.labelEnglish.Text = "English:";
            // 
            // textBoxNative
            // 
            this.textBoxNative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNative.Location = new System.Drawing.Point(6, 119);
            this.textBoxNative.Name = "textBoxNative";
            this.textBoxNative.Size = new System.Drawing.Size(361, 20);
            this.textBoxNative.TabIndex = 7;
            this.textBoxNative.Text = "textBoxNative";
            // 
            // labelNative
            // 
            this.labelNative.AutoSize = true;
            this.labelNative.Location = new System.Drawing.Point(6, 103);
            this.labelNative.Name = "labelNative";
            this.labelNative.Size = new System.Drawing.Size(41, 13);
            this.labelNative.TabIndex = 6;
            this.labelNative.Text = "Native:";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(6, 41);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(258, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.Text = "textBoxName";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(6, 25);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(38, 13);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "Name:";
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEdit.Controls.Add(this.textBoxKey);
            this.groupBoxEdit.Controls.Add(this.textBoxNative);
            this.groupBoxEdit.Controls.Add(this.textBoxName);
            this.groupBoxEdit.Controls.Add(this.labelNative);
            this.groupBoxEdit.Controls.Add(this.textBoxEnglish);
            this.groupBoxEdit.Controls.Add(this.labelKey);
            this.groupBoxEdit.Controls.Add(this.labelFile);
            this.groupBoxEdit.Controls.Add(this.labelEnglish);
            this.groupBoxEdit.Location = new System.Drawing.Point(12, 207);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(373, 149);
            this.groupBoxEdit.TabIndex = 2;
            this.groupBoxEdit.TabStop = false;
            this.groupBoxEdit.Text = "Editor";
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.Controls.Add(this.buttonTakeTemplate);
            this.groupBoxTemplate.Controls.Add(this.textBoxTemplateNative);
            this.groupBoxTemplate.Controls.Add(this.labelTemplateNative);
            this.groupBoxTemplate.Controls.Add(this.textBoxTemplateEnglish);
            this.groupBoxTemplate.Controls.Add(this.labelTEmplateEnglish);
            this.groupBoxTemplate.Controls.Add(this.labelTEmplateKey);
            this.groupBoxTemplate.Controls.Add(this.comboBoxTemplateKey);
            this.groupBoxTemplate.Controls.Add(this.labelTemplateName);
            this.groupBoxTemplate.Controls.Add(this.comboBoxTemplateName);
            this.groupBoxTemplate.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTemplate.Name = "groupBoxTemplate";
            this.groupBoxTemplate.Size = new System.Drawing.Size(373, 187);
            this.groupBoxTemplate.TabIndex = 1;
            this.groupBoxTemplate.TabStop = false;
            this.groupBoxTemplate.Text = "Vorlagen";
            // 
            // buttonTakeTemplate
            // 
            this.buttonTakeTemplate.Location = new System.Drawing.Point(279, 155);
            this.buttonTakeTemplate.Name = "buttonTakeTemplate";
            this.buttonTakeTemplate.Size = new System.Drawing.Size(88, 23);
            this.buttonTakeTemplate.TabIndex = 3;
            this.buttonTakeTemplate.Text = "&Übernahme";
            this.buttonTakeTemplate.UseVisualStyleBackColor = true;
            this.buttonTakeTemplate.Click += new System.EventHandler(this.buttonTakeTemplate_Click);
            // 
            // textBoxTemplateNative
            // 
            this.textBoxTemplateNative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTemplateNative.Location = new System.Drawing.Point(6, 129);
            this.textBoxTemplateNative.Name = "textBoxTemplateNative";
            this.textBoxTemplateNative.ReadOnly = true;
            this.textBoxTemplateNative.Size = new System.Drawing.Size(361, 20);
            this.textBoxTemplateNative.TabIndex = 7;
            this.textBoxTemplateNative.TabStop = false;
            this.textBoxTemplateNative.Text = "textBoxTemplateNative";
            // 
            // labelTemplateNative
            // 
            this.labelTemplateNative.AutoSize = true;
            this.labelTemplateNative.Location = new System.Drawing.Point(6, 113);
            this.labelTemplateNative.Name = "labelTemplateNative";
            this.labelTemplateNative.Size = new System.Drawing.Size(41, 13);
            this.labelTemplateNative.TabIndex = 6;
            this.labelTemplateNative.Text = "Native:";
            // 
            // textBoxTemplateEnglish
            // 
            this.textBoxTemplateEnglish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTemplateEnglish.Location = new System.Drawing.Point(6, 90);
            this.textBoxTemplateEnglish.Name = "textBoxTemplateEnglish";
            this.textBoxTemplateEnglish.ReadOnly = true;
            this.textBoxTemplateEnglish.Size = new System.Drawing.Size(361, 20);
            this.textBoxTemplateEnglish.TabIndex = 5;
            this.textBoxTemplateEnglish.TabStop = false;
            this.textBoxTemplateEnglish.Text = "textBoxTemplateEnglish";
            // 
            // labelTEmplateEnglish
            // 
            this.labelTEmplateEnglish.AutoSize = true;
            this.labelTEmplateEnglish.Location = new System.Drawing.Point(6, 74);
            this.labelTEmplateEnglish.Name = "labelTEmplateEnglish";
            this.labelTEmplateEnglish.Size = new System.Drawing.Size(44, 13);
            this.labelTEmplateEnglish.TabIndex = 4;
            this.labelTEmplateEnglish.Text = "English:";
            // 
            // labelTEmplateKey
            // 
            this.labelTEmplateKey.AutoSize = true;
            this.labelTEmplateKey.Location = new System.Drawing.Point(273, 25);
            this.labelTEmplateKey.Name = "labelTEmplateKey";
            this.labelTEmplateKey.Size = new System.Drawing.Size(25, 13);
            this.labelTEmplateKey.TabIndex = 2;
            this.labelTEmplateKey.Text = "Key";
            // 
            // comboBoxTemplateKey
            // 
            this.comboBoxTemplateKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemplateKey.FormattingEnabled = true;
            this.comboBoxTemplateKey.Location = new System.Drawing.Point(273, 41);
            this.comboBoxTemplateKey.Name = "comboBoxTemplateKey";
            this.comboBoxTemplateKey.Size = new System.Drawing.Size(94, 21);
            this.comboBoxTemplateKey.TabIndex = 3;
            this.comboBoxTemplateKey.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplateKey_SelectedIndexChanged);
            // 
            // labelTemplateName
            // 
            this.labelTemplateName.AutoSize = true;
            this.labelTemplateName.Location = new System.Drawing.Point(6, 25);
            this.labelTemplateName.Name = "labelTemplateName";
            this.labelTemplateName.Size = new System.Drawing.Size(35, 13);
            this.labelTemplateName.TabIndex = 0;
            this.labelTemplateName.Text = "Name";
            // 
            // comboBoxTemplateName
            // 
            this.comboBoxTemplateName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemplateName.FormattingEnabled = true;
            this.comboBoxTemplateName.Location = new System.Drawing.Point(6, 41);
            this.comboBoxTemplateName.Name = "comboBoxTemplateName";
            this.comboBoxTemplateName.Size = new System.Drawing.Size(258, 21);
            this.comboBoxTemplateName.TabIndex = 1;
            this.comboBoxTemplateName.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplateName_SelectedIndexChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "&Abbruch";
            // 
            // FormLanguageNew
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(397, 398);
            this.Controls.Add(this.groupBoxTemplate);
            this.Controls.Add(this.groupBoxEdit);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLanguageNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "neue Sprache";
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.groupBoxTemplate.ResumeLayout(false);
            this.groupBoxTemplate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
