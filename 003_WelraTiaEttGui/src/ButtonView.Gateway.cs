using System;
using System.Windows.Forms;
using WelraTia.Ett.Gui.SettingsWindows;
using WelraTia.Ett.Logic;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.XPort;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// The Gateway menu of the main window: project and firmware download, deleting data and
    /// palettes on the gateway, rebuilding the project from the gateway, its Ethernet settings
    /// and the diagnostics. Every job talks to the project's gateway (XPortData.IPAddr).
    /// </summary>
    public partial class ButtonView
    {
        private System.Windows.Forms.ToolStripMenuItem menuGateway;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayDownloadProject;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayDownloadFirmware;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorGateway1;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayDeleteData;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayDeletePalette;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorGateway2;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayReconstructProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorGateway3;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayEthernetSettings;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayDiagnostics;

        /// <summary>
        /// Builds the Gateway menu in front of the Help menu.
        /// </summary>
        private void InitializeGatewayMenu()
        {
            this.menuGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGatewayDownloadProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGatewayDownloadFirmware = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorGateway1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuGatewayDeleteData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGatewayDeletePalette = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorGateway2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuGatewayReconstructProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorGateway3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuGatewayEthernetSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGatewayDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // menuGateway
            // 
            this.menuGateway.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGatewayDownloadProject,
            this.menuGatewayDownloadFirmware,
            this.toolStripSeparatorGateway1,
            this.menuGatewayDeleteData,
            this.menuGatewayDeletePalette,
            this.toolStripSeparatorGateway2,
            this.menuGatewayReconstructProject,
            this.toolStripSeparatorGateway3,
            this.menuGatewayEthernetSettings,
            this.menuGatewayDiagnostics});
            this.menuGateway.Name = "menuGateway";
            this.menuGateway.Text = "menuGateway";
            // 
            // menuGatewayDownloadProject
            // 
            this.menuGatewayDownloadProject.Name = "menuGatewayDownloadProject";
            this.menuGatewayDownloadProject.Text = "menuGatewayDownloadProject";
            this.menuGatewayDownloadProject.Click += new System.EventHandler(this.menuGatewayDownloadProject_Click);
            // 
            // menuGatewayDownloadFirmware
            // 
            this.menuGatewayDownloadFirmware.Name = "menuGatewayDownloadFirmware";
            this.menuGatewayDownloadFirmware.Text = "menuGatewayDownloadFirmware";
            this.menuGatewayDownloadFirmware.Click += new System.EventHandler(this.menuGatewayDownloadFirmware_Click);
            // 
            // menuGatewayDeleteData
            // 
            this.menuGatewayDeleteData.Name = "menuGatewayDeleteData";
            this.menuGatewayDeleteData.Text = "menuGatewayDeleteData";
            this.menuGatewayDeleteData.Click += new System.EventHandler(this.menuGatewayDeleteData_Click);
            // 
            // menuGatewayDeletePalette
            // 
            this.menuGatewayDeletePalette.Name = "menuGatewayDeletePalette";
            this.menuGatewayDeletePalette.Text = "menuGatewayDeletePalette";
            this.menuGatewayDeletePalette.Click += new System.EventHandler(this.menuGatewayDeletePalette_Click);
            // 
            // menuGatewayReconstructProject
            // 
            this.menuGatewayReconstructProject.Name = "menuGatewayReconstructProject";
            this.menuGatewayReconstructProject.Text = "menuGatewayReconstructProject";
            this.menuGatewayReconstructProject.Click += new System.EventHandler(this.menuGatewayReconstructProject_Click);
            // 
            // menuGatewayEthernetSettings
            // 
            this.menuGatewayEthernetSettings.Name = "menuGatewayEthernetSettings";
            this.menuGatewayEthernetSettings.Text = "menuGatewayEthernetSettings";
            this.menuGatewayEthernetSettings.Click += new System.EventHandler(this.menuGatewayEthernetSettings_Click);
            // 
            // menuGatewayDiagnostics
            // 
            this.menuGatewayDiagnostics.Name = "menuGatewayDiagnostics";
            this.menuGatewayDiagnostics.Text = "menuGatewayDiagnostics";
            this.menuGatewayDiagnostics.Click += new System.EventHandler(this.menuGatewayDiagnostics_Click);

            this.menuStrip.Items.Insert(this.menuStrip.Items.IndexOf(this.menuHelp), this.menuGateway);
        }

        private void menuGatewayDownloadProject_Click(object sender, EventArgs e)
        {
            m_Presenter.DownloadProject();
        }

        private void menuGatewayDownloadFirmware_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Intel-HEX (*.hex)|*.hex|*.*|*.*";
                if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    m_Presenter.DownloadFirmware(dialog.FileName);
                }
            }
        }

        private void menuGatewayDeleteData_Click(object sender, EventArgs e)
        {
            DeleteOnGateway(new DMXGw3DeleteData(), "DeleteData");
        }

        private void menuGatewayDeletePalette_Click(object sender, EventArgs e)
        {
            DeleteOnGateway(new DMXGw3DeletePalette(), "DeletePalette");
        }

        private void menuGatewayReconstructProject_Click(object sender, EventArgs e)
        {
            m_Presenter.ReconstructProjectDepDirtyFlag();
        }

        private void menuGatewayEthernetSettings_Click(object sender, EventArgs e)
        {
            using (GatewayEthernetSettingsForm form = new GatewayEthernetSettingsForm())
            {
                form.ShowDialog(this.ParentForm);
            }
        }

        private void menuGatewayDiagnostics_Click(object sender, EventArgs e)
        {
            using (FormDiagnostics form = new FormDiagnostics())
            {
                form.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// Deletes the job's files in the gateway's data folder, with the communicators the
        /// project download uses for the project's gateway, and shows its progress.
        /// </summary>
        private void DeleteOnGateway(DMXGw3DeleteBasic _Delete, string _CaptionKey)
        {
            IMainLogic logic = MainLogic.GetInstance;
            XPortData xport = m_Presenter.GetXPortData();

            ETTHttpCommunicator http = new ETTHttpCommunicator();
            http.IPAddr = xport.IPAddr;
            http.UseAuthentication = true;
            http.User = "<http-user>";
            http.Password = "<http-password>";
            http.Processor = "/remote/gateway.php?data=";
            http.MsgException += new EventHandler<EventException>(logic.EventHandler_MsgException);
            http.MsgError += new EventHandler<EventString>(logic.EventHandler_MsgError);

            ETTFtpCommunicator ftp = new ETTFtpCommunicator();
            ftp.IPAddr = xport.IPAddr;
            ftp.UseAuthentication = true;
            ftp.User = "<ftp-user>";
            ftp.Password = "<ftp-password>";
            ftp.MsgException += new EventHandler<EventException>(logic.EventHandler_MsgException);
            ftp.MsgError += new EventHandler<EventString>(logic.EventHandler_MsgError);

            DMXGw3ProjectDownloadParameter parameter = new DMXGw3ProjectDownloadParameter();
            parameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            parameter.HttpCommunicator = http;
            parameter.FtpCommunicator = ftp;
            parameter.MajorVersion = 10;

            _Delete.Parameter = parameter;
            _Delete.MsgException += new EventHandler<EventException>(logic.EventHandler_MsgException);
            _Delete.MsgError += new EventHandler<EventString>(logic.EventHandler_MsgError);
            _Delete.MsgInfo += new EventHandler<EventString>(logic.EventHandler_MsgInfo);
            _Delete.MsgDebug += new EventHandler<EventString>(logic.EventHandler_MsgDebug);

            using (FormProjectDownload form = new FormProjectDownload(_Delete, _CaptionKey))
            {
                form.ShowDialog(this.ParentForm);
            }
        }
    }
}
