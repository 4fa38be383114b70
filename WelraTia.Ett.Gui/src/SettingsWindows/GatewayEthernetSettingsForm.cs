/*
 * Defines an event-args type carrying one text string, and a fixed dialog that hosts a single
 * docked gateway settings control. The dialog translates its texts when constructed. On show, if
 * it has an owner and a manual start position, it positions itself with WindowPositionHelper from
 * the owner's bounds, its own size and the owner's owned-form count. It then registers with
 * WindowManager and unregisters on close.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui.SettingsWindows
{
	/// <summary>
	/// The text is set by the constructor, and its public setter lets handlers replace it
	/// afterwards.
	/// </summary>
	public class SaveMailEventArgs : EventArgs
	{
		public string Text { get; set; }

		public SaveMailEventArgs( string text )
		{
			Text = text;
		}
	}

	public partial class GatewayEthernetSettingsForm : Form
	{
		public GatewayEthernetSettingsForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Translate();
		}

		private void Translate()
		{
			ETTTranslator.Instance.Translate( ETTTranslator.NameSpace( MethodBase.GetCurrentMethod() ), this );
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );

			if( Owner != null && StartPosition == FormStartPosition.Manual )
			{
				Location = WindowPositionHelper.CalculatePos( Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length );
			}
			WelraTia.Ett.Logic.Presenter.WindowManager.Instance.AddWindow( this );
		}

		protected override void OnClosed( EventArgs e )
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
		private IContainer components = null;
		private GatewayEthernetSettings gatewayEthernetSettings1;
		#endregion

		private void InitializeComponent()
		{
			this.gatewayEthernetSettings1 = new WelraTia.Ett.Gui.SettingsWindows.GatewayEthernetSettings();
			this.SuspendLayout();
			//
			// gatewayEthernetSettings1
			//
			this.gatewayEthernetSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gatewayEthernetSettings1.Location = new System.Drawing.Point( 0, 0 );
			this.gatewayEthernetSettings1.Name = "gatewayEthernetSettings1";
			this.gatewayEthernetSettings1.Size = new System.Drawing.Size( 384, 322 );
			this.gatewayEthernetSettings1.TabIndex = 0;
			//
			// GatewayEthernetSettingsForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 384, 322 );
			this.Controls.Add( this.gatewayEthernetSettings1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GatewayEthernetSettingsForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "GatewayEthernetSettingsForm";
			this.ResumeLayout( false );
		}
	}
}
