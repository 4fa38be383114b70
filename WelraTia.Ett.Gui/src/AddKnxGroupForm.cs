/*
 * Hosts the AddKnxGroup control in a fixed, non-resizable dialog and translates its texts once the
 * designer has built them. When shown, it places itself next to its owner and registers with
 * WindowManager. When closed, it unregisters again, so the manager only knows the form while it is
 * on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Dialog that hosts the AddKnxGroup control. It stays registered with the WindowManager from
    /// shown to closed.
    /// </summary>
    public class AddKnxGroupForm : Form
    {
        private System.ComponentModel.IContainer components;

        private AddKnxGroup addKnxGroup1;



        public AddKnxGroupForm()
        {
            InitializeComponent();
            // Translation must follow InitializeComponent, because the designer code sets Text to
            // the form's name and would overwrite any translated title set before it.
            Translate();
       }

        private void Translate()
        {
            ZALNOVIO.ETT.Language.ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }

        /// <summary>
        /// Positions itself only when it has an owner and a Manual start position, which the
        /// designer sets. OwnedForms.Length already counts this form once Owner is assigned.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (Owner != null && StartPosition == FormStartPosition.Manual)
            {
                // The helper gets the owner's left edge and width with this form's width, then the
                // same three values for the vertical axis, and the number of forms the owner
                // holds.
                this.Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, this.Width,
                                                                  Owner.Top, Owner.Height, this.Height,
                                                                  Owner.OwnedForms.Length);
            }
            WelraTia.Ett.Logic.Presenter.WindowManager.Instance.AddWindow(this);

        }

        /// <summary>
        /// Unregisters the window, pairing with AddWindow in OnShown.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            WelraTia.Ett.Logic.Presenter.WindowManager.Instance.RemoveWindow(this);
        }

        /// <summary>
        /// Tidy up
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base class disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Wird zum Creeiren aller Controls verwendet
        /// </summary>
        private void InitializeComponent()
        {
            this.addKnxGroup1 = new WelraTia.Ett.Gui.AddKnxGroup();
            this.SuspendLayout();
            // 
            // addKnxGroup1
            // 
            this.addKnxGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.addKnxGroup1.Location = new System.Drawing.Point(6, 6);
            this.addKnxGroup1.Margin = new System.Windows.Forms.Padding(0);
            this.addKnxGroup1.Name = "addKnxGroup1";
            this.addKnxGroup1.Size = new System.Drawing.Size(316, 162);
            this.addKnxGroup1.TabIndex = 0;
            // 
            // AddKnxGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 165);
            this.Controls.Add(this.addKnxGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddKnxGroupForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AddKnxGroupForm";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
