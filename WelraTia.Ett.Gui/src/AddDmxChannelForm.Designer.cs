namespace WelraTia.Ett.Gui
{
    partial class AddDmxChannelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.addDmxChannel1 = new AddDmxChannel();
            this.SuspendLayout();
            // 
            // addDmxChannel1
            // 
            this.addDmxChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addDmxChannel1.Location = new System.Drawing.Point(6, 6);
            this.addDmxChannel1.Name = "addDmxChannel1";
            this.addDmxChannel1.Size = new System.Drawing.Size(335, 189);
            this.addDmxChannel1.TabIndex = 0;
            // 
            // AddDmxChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 201);
            this.Controls.Add(this.addDmxChannel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDmxChannelForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AddDmxChannelForm";
            this.ResumeLayout(false);
        }

        #endregion

        private AddDmxChannel addDmxChannel1;
    }
}
