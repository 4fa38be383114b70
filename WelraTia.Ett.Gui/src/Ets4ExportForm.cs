using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    public partial class Ets4ExportForm : Form
    {
        public Ets4ExportForm()
        {
            this.InitializeComponent();
            this.Translate();
        }

        /// <summary>
        /// Übersetzt die Gui Elemente des Forms.
        /// </summary>
        private void Translate()
        {
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }

        /// <summary>
        /// Neuausrichtung des Dialogfensters wenn er geöffnet wird.
        /// </summary>
        /// <param name="e">EventArgs : Argumente/Werte des Events</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            WindowPositionHelper.FitToContent(this, ets4Export1);
            // The window is placed relative to its owner only when it has one and the start
            // position is Manual, as the designer sets. Otherwise the default location stays.
            if (Owner != null && this.StartPosition == System.Windows.Forms.FormStartPosition.Manual)
            {
                Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length);
            }
            // Registered on show and removed again in OnClosed, so the two calls must stay paired.
            WindowManager.Instance.AddWindow(this);
        }

        /// <summary>
        /// Aktualisierung der verwendeten Fenster bei Schließen des Dialogfensters.
        /// </summary>
        /// <param name="e">EventArgs : Argumente/Werte des Events</param>
        protected override void OnClosed(EventArgs e)
        {
            WindowManager.Instance.RemoveWindow(this);
        }
    }
}
