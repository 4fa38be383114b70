/*
 * Two fixed-layout dialogs each wrap one docked user control and share the same lifecycle. The
 * constructor builds the layout and then translates the form's texts. OnShown places the dialog
 * using its owner's geometry and registers it with the shared WindowManager, and OnClosed removes
 * it again. Both forms behave the same way; only the hosted control differs.
 */
using System.Windows.Forms;

using ZALNOVIO.ETT.Language;

using WelraTia.Ett.Logic.Presenter;


namespace WelraTia.Ett.Gui
{
	#region using

	using System;
	using System.Windows.Forms;
	using System.Reflection;
	
	#endregion using

	public partial class DelDmxGroupForm : Form
	{
		public DelDmxGroupForm()
		{
			InitializeComponent();
			this.Translate();
		}

		private void Translate()
		{
			ETTTranslator translator = ETTTranslator.Instance;
			string ns = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
			translator.Translate(ns, this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// center dialog
			if (Owner != null && StartPosition == FormStartPosition.Manual)
			{
				// This runs only for an owned dialog whose start position is Manual, as the
				// designer sets it. Both windows' left, top, width and height are passed, along
				// with the number of forms the owner already owns.
				this.Location = WindowPositionHelper.CalculatePos(Owner.Left,
					Owner.Width, this.Width, Owner.Top, Owner.Height, this.Height,
					Owner.OwnedForms.Length);
			}

			WindowManager.Instance.AddWindow(this);
		}

		protected override void OnClosed(EventArgs e)
		{
			WindowManager.Instance.RemoveWindow(this);
		}
	}

	public partial class AddDmxGroupAddressForm : Form
	{
		public AddDmxGroupAddressForm()
		{
			InitializeComponent();
			this.Translate();
		}

		private void Translate()
		{
			ETTTranslator translator = ETTTranslator.Instance;
			string ns = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
			translator.Translate(ns, this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// center dialog
			if (Owner != null && StartPosition == FormStartPosition.Manual)
			{
				this.Location = WindowPositionHelper.CalculatePos(Owner.Left,
					Owner.Width, this.Width, Owner.Top, Owner.Height, this.Height,
					Owner.OwnedForms.Length);
			}

			WindowManager.Instance.AddWindow(this);
		}

		protected override void OnClosed(EventArgs e)
		{
			WindowManager.Instance.RemoveWindow(this);
		}
	}
}
