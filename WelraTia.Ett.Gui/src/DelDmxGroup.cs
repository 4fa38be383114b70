/*
 * Shows a read-only list of elements about to be deleted and reduces OK, Enter, Cancel and Escape
 * to two actions: confirming through the presenter or closing the hosting form. The presenter
 * receives this control at construction, and its public methods let it fill the list, show a
 * warning and close the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Reflection.Emit;
using ZALNOVIO.ETT.Language;
using System.Resources;
using ZALNOVIO.ETT.Profile;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Confirmation control that lists the elements about to be deleted. OK hands the decision to
    /// the presenter, and Cancel closes the hosting form.
    /// </summary>
    public class DelDmxGroup : UserControl, IDelDmxGroup
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.GroupBox grBox_Delete;
        private System.Windows.Forms.TextBox textBox_Elements;
        private System.Windows.Forms.Label label_WarningMessage;
        private System.Windows.Forms.Button cancle_button;

        /// <summary>
        /// Receives this control as its view; OK and Enter reach it only through Confirm.
        /// </summary>
        DelDmxGroupPresenter presenter;

        /// <summary>
        /// Texts are translated before the presenter is attached.
        /// </summary>
        public DelDmxGroup()
        {
            InitializeComponent();
            Translate();
            presenter = new DelDmxGroupPresenter(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.ok_button = new System.Windows.Forms.Button();
            this.grBox_Delete = new System.Windows.Forms.GroupBox();
            this.textBox_Elements = new System.Windows.Forms.TextBox();
            this.label_WarningMessage = new System.Windows.Forms.Label();
            this.cancle_button = new System.Windows.Forms.Button();
            this.grBox_Delete.SuspendLayout();
            this.SuspendLayout();
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(175, 181);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 0;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // grBox_Delete
            // 
            this.grBox_Delete.Controls.Add(this.textBox_Elements);
            this.grBox_Delete.Controls.Add(this.label_WarningMessage);
            this.grBox_Delete.Location = new System.Drawing.Point(3, 3);
            this.grBox_Delete.Name = "grBox_Delete";
            this.grBox_Delete.Size = new System.Drawing.Size(328, 172);
            this.grBox_Delete.TabIndex = 35;
            this.grBox_Delete.TabStop = false;
            this.grBox_Delete.Text = "Löschen";
            // 
            // textBox_Elements
            // 
            this.textBox_Elements.BackColor = System.Drawing.Color.White;
            this.textBox_Elements.Location = new System.Drawing.Point(9, 32);
            this.textBox_Elements.Multiline = true;
            this.textBox_Elements.Name = "textBox_Elements";
            this.textBox_Elements.ReadOnly = true;
            this.textBox_Elements.Size = new System.Drawing.Size(313, 130);
            this.textBox_Elements.TabIndex = 1;
            // 
            // label_WarningMessage
            // 
            this.label_WarningMessage.AutoSize = true;
            this.label_WarningMessage.Location = new System.Drawing.Point(6, 16);
            this.label_WarningMessage.Name = "label_WarningMessage";
            this.label_WarningMessage.Size = new System.Drawing.Size(182, 13);
            this.label_WarningMessage.TabIndex = 0;
            this.label_WarningMessage.Text = "Folgende Elemente werden gelöscht:";
            // 
            // cancle_button
            // 
            this.cancle_button.Location = new System.Drawing.Point(256, 181);
            this.cancle_button.Name = "cancle_button";
            this.cancle_button.Size = new System.Drawing.Size(75, 23);
            this.cancle_button.TabIndex = 1;
            this.cancle_button.Text = "Abbrechen";
            this.cancle_button.UseVisualStyleBackColor = true;
            this.cancle_button.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // DelDmxGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.grBox_Delete);
            this.Controls.Add(this.cancle_button);
            this.Name = "DelDmxGroup";
            this.Size = new System.Drawing.Size(339, 212);
            this.grBox_Delete.ResumeLayout(false);
            this.grBox_Delete.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private void Translate()
        {
            // The lookup key is computed from this method's reflection info, and the translator
            // then rewrites the texts of this control's children.
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }
        public void SetElements(string text)
        {
            // Replaces the whole list; the box is multiline and read-only, so the user can scroll
            // but not edit it.
            textBox_Elements.Text = text;

        }

        public void showNotification(string p)
        {
            // The same text serves as both the message and the caption.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Requires this control to sit inside a Form, because the cast fails for any other
        /// top-level control.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)(this.TopLevelControl)).Close();
        }

        /// <summary>
        /// Enter confirms and Escape cancels, whichever child has focus. Returning true stops those
        /// keys from reaching the child. All other keys return false and stay unhandled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // The handlers ignore the sender and arguments, so throwaway objects are enough
                // here.
                btn_Ok_Click(new object(), new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                btn_Cancel_Click(new object(), new EventArgs());
            }
            else
            {
                return false;
            }

            return true;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // This handler does not close anything itself; the presenter decides what follows
            // confirmation.
            presenter.Confirm();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel never calls the presenter, so nothing is deleted.
            CloseWindow();
        }


    }
}
