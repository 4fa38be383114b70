/*
 * Shows the KNX element deletion panel as a borderless-icon, always-on-top window that the panel
 * fills. Its texts are translated once the controls are built. When shown, the window places
 * itself next to its owner and registers with the shared window manager, and it unregisters when
 * it closes, so it is tracked only from first show until close.
 */
using System.Reflection;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Window hosting the panel to delete a KNX element
    /// </summary>
    public class DeleteKnxElementForm : Form
    {
        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DeleteKnxElement deleteKnxElement1;

        
        #endregion

        #region Ctor
        /// <summary>
        /// Default ctor.
        /// </summary>
        public DeleteKnxElementForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the panel and its texts already exist when the
            // translator replaces them.
            Translate();
        }

        
        #endregion

        #region Private Methods

        private void Translate()
        {
            // The translation key is the namespace derived from this method, so moving the class
            // to another namespace changes which texts it receives.
            ZALNOVIO.ETT.Language.ETTTranslator.Instance.Translate(ZALNOVIO.ETT.Language.ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
        }

        
        #endregion

        #region Dispose

        /// <summary>
        /// Clean-up overrid for <see cref="DeleteKnxElementForm"/>.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion

        #region Windows-Form-Designer-generierter Code

        /// <summary>
        /// ARequired method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteKnxElement1 = new DeleteKnxElement();
            this.SuspendLayout();

            //
            // deleteKnxElement
            //
            this.deleteKnxElement1.Dock = DockStyle.Fill;
            this.deleteKnxElement1.Location = new System.Drawing.Point(6, 6);
            this.deleteKnxElement1.Name = "deleteKnxElement1";
            this.deleteKnxElement1.Size = new System.Drawing.Size(370, 223);
            this.deleteKnxElement1.TabIndex = 0;
            //
            // WelraTia.Ett.Gui.DeleteKnxElementForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 235);
            this.Controls.Add(this.deleteKnxElement1);
            this.MinimumSize = new System.Drawing.Size(388, 263);
            this.Name = "DeleteKnxElementForm";
            this.Padding = new Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DeleteKnxElementForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        #region EvenHandling

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // Positioning happens only when there is an owner and the designer's Manual start
            // position is kept; the count of the owner's owned forms is passed so the result can
            // depend on how many windows that owner already holds.
            if (Owner != null && StartPosition == FormStartPosition.Manual)
            {
                this.Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, this.Width, Owner.Top, Owner.Height, this.Height, Owner.OwnedForms.Length);
            }

            // Registration follows positioning, so the manager only ever sees an already placed
            // window.
            Ett.Logic.Presenter.WindowManager.Instance.AddWindow(this);
        }
        
        protected override void OnClosed(System.EventArgs e)
        {
            // Counterpart to AddWindow in OnShown.
            Ett.Logic.Presenter.WindowManager.Instance.RemoveWindow(this);
        }

        #endregion
    }
}
