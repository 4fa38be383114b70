/*
 * Dialog that hosts one AddDmxChannel control filling its client area. The constructor builds the
 * controls and then translates them; when shown, the form places itself next to its owner and
 * registers with the window manager, and on close it unregisters.
 */
using System;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using System.Reflection;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// gui for add dmx channel
    /// </summary>
    public partial class AddDmxChannelForm : Form
    {
        #region AddDmxChannel constructors

        /// <summary>
        /// constructor
        /// </summary>
        public AddDmxChannelForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the controls must exist before their texts
            // can be translated.
            Translate();
        }

        #endregion

        #region Translate

        /// <summary>
        /// translate ui
        /// </summary>
        private void Translate()
        {
            // The translation namespace is taken from this method via reflection.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
        }

        #endregion

        #region OnShown

        /// <summary>
        /// form was shown
        /// </summary>
        /// <param name="e">parameters</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The designer sets StartPosition to Manual, so without an owner the form keeps its
            // designer location.
            if (this.Owner != null && this.StartPosition == System.Windows.Forms.FormStartPosition.Manual)
            {
                // The position uses the owner's bounds, this form's size and how many forms the
                // owner owns.
                this.Location = WindowPositionHelper.CalculatePos(this.Owner.Left, this.Owner.Width, this.Width, this.Owner.Top, this.Owner.Height, this.Height, this.Owner.OwnedForms.Length);
            }

            WindowManager.Instance.AddWindow(this);
        }
        #endregion

        #region OnClosed

        /// <summary>
        /// forms were closed
        /// </summary>
        /// <param name="e">parameter</param>
        protected override void OnClosed(EventArgs e)
        {
            // Matches the AddWindow call in OnShown.
            WindowManager.Instance.RemoveWindow(this);
        }
        #endregion
    }
}
