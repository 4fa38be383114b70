/*
 * A topmost, fixed dialog that hosts one docked free-range control and translates its texts on
 * construction. When shown with an owner and a manual start position, it computes its location
 * from the owner's bounds, its own size and the owner's count of owned forms. It registers with
 * WindowManager after positioning and unregisters when closed.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
	public partial class AddKnxFreeRangeForm : Form
	{
		public AddKnxFreeRangeForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Translate();
		}

		private void Translate()
		{
			ETTTranslator.Instance.Translate( ETTTranslator.NameSpace( MethodBase.GetCurrentMethod() ), this );
		}

		private void InitializeComponent()
		{
			this.addKnxFreeRange1 = new WelraTia.Ett.Gui.AddKnxFreeRange();
			this.SuspendLayout();
			// 
			// addKnxFreeRange1
			// 
			this.addKnxFreeRange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.addKnxFreeRange1.Location = new System.Drawing.Point(6, 6);
			this.addKnxFreeRange1.Name = "addKnxFreeRange1";
			this.addKnxFreeRange1.Size = new System.Drawing.Size(245, 163);
			this.addKnxFreeRange1.TabIndex = 0;
			// 
			// AddKnxFreeRangeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(257, 175);
			this.Controls.Add(this.addKnxFreeRange1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddKnxFreeRangeForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "AddKnxFreeRangeForm";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		protected override void OnShown( System.EventArgs e )
		{
			base.OnShown( e );

			if( Owner != null && StartPosition == FormStartPosition.Manual )
			{
				Location = WindowPositionHelper.CalculatePos( Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length );
			}
			// Registration happens even when no owner was set and the location was left as is.
			WelraTia.Ett.Logic.Presenter.WindowManager.Instance.AddWindow( this );
		}

		protected override void OnClosed( System.EventArgs e )
		{
			WelraTia.Ett.Logic.Presenter.WindowManager.Instance.RemoveWindow( this );
		}

	   protected override void Dispose( bool disposing )
	   {
		   if( disposing && ( components != null ) )
		   {
			   components.Dispose();
		   }
		   base.Dispose( disposing );
	   }

		#region Vom Windows Form-Designer generierter Code
		private IContainer components;
		private WelraTia.Ett.Gui.AddKnxFreeRange addKnxFreeRange1;
		#endregion
   }
}
