/*
 * Dialog window that hosts the decouple control filling its client area, translates its own texts,
 * and is registered with WindowManager while shown. When it has an owner and a manual start
 * position, as the designer sets, OnShown places it with WindowPositionHelper from the owner's
 * bounds and its number of owned forms. OnClosed unregisters it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.DmxWindows
{
	public partial class DecoupleSubGroupForm : Form
	{
		public DecoupleSubGroupForm()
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

			#region Stuff for window positioning
			if ((this.Owner != null) && (this.StartPosition == FormStartPosition.Manual))
			{
				// center win
				this.Location = WindowPositionHelper.CalculatePos(this.Owner.Left, this.Owner.Width, this.Width, this.Owner.Top, this.Owner.Height, this.Height, this.Owner.OwnedForms.Length);
			}

			WindowManager.Instance.AddWindow(this);
			#endregion
		}

		protected override void OnClosed(EventArgs e)
		{
			WindowManager.Instance.RemoveWindow(this);
		}
	}
}
