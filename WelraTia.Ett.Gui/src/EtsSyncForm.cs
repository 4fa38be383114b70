/*
 * Window hosting an EtsSync control. When shown, it sizes itself to the control, positions itself
 * next to its owner, registers with WindowManager and only then starts the control's transaction.
 * On closing, FormClosing first closes the control's connection, then OnClosed unregisters the
 * window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	public partial class EtsSyncForm : Form
	{
		public EtsSyncForm()
		{
			InitializeComponent();
			Translate();
		}

		private void Translate()
		{
			ETTTranslator t = ETTTranslator.Instance;
			t.Translate(ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Fitting comes first so CalculatePos below works with the final window size.
			WindowPositionHelper.FitToContent(this, etsSync1);

			#region Stuff for window positioning
			if ((this.Owner != null) && (this.StartPosition == FormStartPosition.Manual))
			{
				// center win
				this.Location = WindowPositionHelper.CalculatePos(this.Owner.Left, this.Owner.Width, this.Width, this.Owner.Top, this.Owner.Height, this.Height, this.Owner.OwnedForms.Length);
			}

			WindowManager.Instance.AddWindow(this);
			#endregion

			etsSync1.InitTransaction();
		}

		protected override void OnClosed(EventArgs e)
		{
			WindowManager.Instance.RemoveWindow(this);
		}

		private void etsSync1_Load(object sender, EventArgs e)
		{

		}

		private void EtsSyncForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.etsSync1.CloseConnection();
		}
	}
}
