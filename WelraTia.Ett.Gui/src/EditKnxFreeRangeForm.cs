using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	/// <summary>
	/// Dialog that hosts the EditKnxFreeRange control. It stays registered with the WindowManager from
	/// shown to closed.
	/// </summary>
	public partial class EditKnxFreeRangeForm : Form
	{
		public EditKnxFreeRangeForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so that the controls to translate already exist.
			Translate();
		}

		private void Translate()
		{
			ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Only an owned form with Manual start position is placed over its owner, cascading by
			// the number of forms the owner already owns.
			if (Owner != null && StartPosition == FormStartPosition.Manual)
			{
				this.Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, this.Width,
																  Owner.Top, Owner.Height, this.Height,
																  Owner.OwnedForms.Length);
			}
			WindowManager.Instance.AddWindow(this);
		}

		protected override void OnClosed(EventArgs e)
		{
			// Pairs with AddWindow in OnShown.
			WindowManager.Instance.RemoveWindow(this);
		}
	}
}
