using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	/// <summary>
	/// Confirmation control that lists the KNX elements about to be deleted and the DMX channels
	/// bound to them. OK hands the delete to the presenter, and Cancel closes the hosting form.
	/// </summary>
	public partial class DeleteKnxElement : UserControl, IDeleteKnxElement
	{
		private DeleteKnxElementPresenter m_Presenter;

		/// <summary>
		/// Texts are translated before the presenter is attached.
		/// </summary>
		public DeleteKnxElement()
		{
			InitializeComponent();
			Translate();
			m_Presenter = new DeleteKnxElementPresenter(this);
		}

		private void Translate()
		{
			ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
		}

		public void SetTextBox(string[] text)
		{
			textBox_Elements.Lines = text;
		}

		public void SetTextBox(String text)
		{
			textBox_Elements.Text = text;
		}

		/// <summary>
		/// Requires this control to sit inside a Form.
		/// </summary>
		public void CloseWindow()
		{
			((Form)this.TopLevelControl).Close();
		}

		/// <summary>
		/// Enter confirms and Escape cancels, whichever child has focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				button_Ok_Click(new object(), new EventArgs());
			}
			else if (keyData == Keys.Escape)
			{
				button_Cancel_Click(new object(), new EventArgs());
			}
			else
			{
				return false;
			}

			return true;
		}

		private void button_Ok_Click(object sender, EventArgs e)
		{
			m_Presenter.Execute();
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			CloseWindow();
		}
	}
}
