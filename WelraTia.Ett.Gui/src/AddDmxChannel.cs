/*
 * A user control that lists channel names, lets the user pick one or type a name, and passes
 * saving to a presenter that receives this control as its view. Picking a list entry copies its
 * text into the name box. Double-clicking the list, the OK button and the Return key all call the
 * presenter's Save. Cancel and Escape close the hosting form. The constructor translates the texts
 * before it creates the presenter.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	public partial class AddDmxChannel : UserControl, IAddDmxChannel
	{
		public AddDmxChannel()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Translate();
			m_Presenter = new AddDmxChannelPresenter( this );
		}

		private void Translate()
		{
			ETTTranslator.Instance.TranslateUserControl( ETTTranslator.NameSpace( MethodBase.GetCurrentMethod() ), this );
		}

		public ETTTranslatedTextCollection TranslateCollection( ETTTranslatedTextCollection eTTTranslatedTextCollection )
		{
			ETTTranslator.Instance.Translate( ETTTranslator.NameSpace( MethodBase.GetCurrentMethod() ), "AddDmxChannelCollection", eTTTranslatedTextCollection );
			// The same collection instance passed in is returned, so callers may use either
			// reference.
			return eTTTranslatedTextCollection;
		}

		public void TranslateNotifications( ETTTranslatedTextCollection eTTTranslatedTextCollection, string regionName, string nameSpace )
		{
			ETTTranslator.Instance.Translate( nameSpace, regionName, eTTTranslatedTextCollection );
		}

		public string GetName()
		{
			return textBox_name.Text;
		}

		public void SetName( string name )
		{
			textBox_name.Text = name;
		}

		/// <summary>
		/// This needs the control to sit inside a Form, because it closes the whole top-level
		/// window and not just this control.
		/// </summary>
		public void CloseWindow()
		{
			((Form)this.TopLevelControl).Close();
		}

		public string GetDmxChannel()
		{
			throw new System.NotImplementedException();
		}

		public int GetDmxChannelIndex()
		{
			// ListBox.SelectedIndex is -1 when no entry is selected.
			return listBox_DmxChannel.SelectedIndex;
		}

		public void SetDmxChannel( string[] channel )
		{
			// Entries are appended to what is already listed, so calling this twice shows every
			// name twice.
			listBox_DmxChannel.Items.AddRange( channel );
		}

		public void showNotification( string p )
		{
			// The same text is used as both message and caption.
			MessageBox.Show( p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
		}

		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// Returning true consumes Return and Escape before child controls see them; other keys
			// report false and are not handled here.
			if( keyData == ( Keys.Return ) )
			{
				// Both click handlers ignore sender and arguments, so placeholder objects are
				// enough.
				btn_Ok_Click( new object(), new System.EventArgs() );
			}
			else if( keyData == ( Keys.Escape ) )
			{
				btn_Cancel_Click( new object(), new System.EventArgs() );
			}
			else
				return false;

			return true;
		}

		private void btn_Ok_Click( object sender, System.EventArgs e )
		{
			m_Presenter.Save();
		}

		private void btn_Cancel_Click( object sender, System.EventArgs e )
		{
			CloseWindow();
		}

		public void EnableList( bool value )
		{
			throw new System.NotImplementedException();
		}

		private void listBox_DmxChannel_DoubleClick( object sender, System.EventArgs e )
		{
			m_Presenter.Save();
		}

		private void listBox_DmxChannel_SelectedIndexChanged( object sender, System.EventArgs e )
		{
         // After a pick, GetName returns the chosen entry unless the user edits the box.
         textBox_name.Text = listBox_DmxChannel.SelectedItem.ToString();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.ListBox listBox_DmxChannel;
		private System.Windows.Forms.Button btn_Ok;
		private System.Windows.Forms.GroupBox groupBox_DmxCh;
		private System.Windows.Forms.TextBox textBox_name;
		private System.Windows.Forms.Label label_Name;
		/// <summary>
		/// Created in the constructor after Translate has run.
		/// </summary>
		private AddDmxChannelPresenter m_Presenter;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.listBox_DmxChannel = new System.Windows.Forms.ListBox();
			this.btn_Ok = new System.Windows.Forms.Button();
			this.groupBox_DmxCh = new System.Windows.Forms.GroupBox();
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.label_Name = new System.Windows.Forms.Label();
			this.groupBox_DmxCh.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(255, 161);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "btn_Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// listBox_DmxChannel
			// 
			this.listBox_DmxChannel.FormattingEnabled = true;
			this.listBox_DmxChannel.Location = new System.Drawing.Point(6, 19);
			this.listBox_DmxChannel.Name = "listBox_DmxChannel";
			this.listBox_DmxChannel.Size = new System.Drawing.Size(313, 82);
			this.listBox_DmxChannel.TabIndex = 0;
			this.listBox_DmxChannel.SelectedIndexChanged += new System.EventHandler(this.listBox_DmxChannel_SelectedIndexChanged);
			this.listBox_DmxChannel.DoubleClick += new System.EventHandler(this.listBox_DmxChannel_DoubleClick);
			// 
			// btn_Ok
			// 
			this.btn_Ok.Location = new System.Drawing.Point(174, 161);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(75, 23);
			this.btn_Ok.TabIndex = 1;
			this.btn_Ok.Text = "btn_Ok";
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			// 
			// groupBox_DmxCh
			// 
			this.groupBox_DmxCh.Controls.Add(this.textBox_name);
			this.groupBox_DmxCh.Controls.Add(this.label_Name);
			this.groupBox_DmxCh.Controls.Add(this.listBox_DmxChannel);
			this.groupBox_DmxCh.Location = new System.Drawing.Point(3, 3);
			this.groupBox_DmxCh.Name = "groupBox_DmxCh";
			this.groupBox_DmxCh.Size = new System.Drawing.Size(327, 152);
			this.groupBox_DmxCh.TabIndex = 0;
			this.groupBox_DmxCh.TabStop = false;
			this.groupBox_DmxCh.Text = "groupBox_DmxCh";
			// 
			// textBox_name
			// 
			this.textBox_name.Location = new System.Drawing.Point(6, 120);
			this.textBox_name.Name = "textBox_name";
			this.textBox_name.Size = new System.Drawing.Size(313, 20);
			this.textBox_name.TabIndex = 1;
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new System.Drawing.Point(6, 104);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(63, 13);
			this.label_Name.TabIndex = 4;
			this.label_Name.Text = "label_Name";
			// 
			// AddDmxChannel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Ok);
			this.Controls.Add(this.groupBox_DmxCh);
			this.Name = "AddDmxChannel";
			this.Size = new System.Drawing.Size(338, 189);
			this.groupBox_DmxCh.ResumeLayout(false);
			this.groupBox_DmxCh.PerformLayout();
			this.ResumeLayout(false);

		}


		#endregion
	}
}
