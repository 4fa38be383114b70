namespace WelraTia.Ett.Gui
{
    partial class ButtonView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGroupAddr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGroupAddrTripple = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGroupAddrDual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGroupAddrFree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGwDmxControl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupProjectGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEts = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEtsImportEts3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEtsImportEts4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEtsExportEts3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEtsExportEts4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEtsSync = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogError = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLog = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugDmxGatewayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugDmxGatewayModeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugDmxGatewayModeSlave = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpDocumentation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpEts4Sync = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpEts4Export = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpEts4Import = new System.Windows.Forms.ToolStripMenuItem();
            this.toolButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuSetup,
            this.menuEts,
            this.menuLog,
            this.menuDebug,
            this.menuGateway,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1148, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonNew,
            this.toolButtonOpen,
            this.toolButtonSave,
            this.toolButtonSaveAs,
            this.toolButtonPrint});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1148, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Text = "menuFileNew";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Text = "menuFileOpen";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileRecent
            // 
            this.menuFileRecent.Name = "menuFileRecent";
            this.menuFileRecent.Text = "menuFileRecent";
            // 
            // menuFileSave
            // 
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Text = "menuFileSave";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Text = "menuFileSaveAs";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // menuFilePrint
            // 
            this.menuFilePrint.Name = "menuFilePrint";
            this.menuFilePrint.Text = "menuFilePrint";
            this.menuFilePrint.Click += new System.EventHandler(this.menuFilePrint_Click);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Text = "menuFileExit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileRecent,
            this.toolStripSeparatorFile1,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.toolStripSeparatorFile2,
            this.menuFilePrint,
            this.toolStripSeparatorFile3,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "menuFile";
            // 
            // menuGroupAddrTripple
            // 
            this.menuGroupAddrTripple.Name = "menuGroupAddrTripple";
            this.menuGroupAddrTripple.Text = "menuGroupAddrTripple";
            this.menuGroupAddrTripple.Click += new System.EventHandler(this.menuGroupAddrTripple_Click);
            // 
            // menuGroupAddrDual
            // 
            this.menuGroupAddrDual.Name = "menuGroupAddrDual";
            this.menuGroupAddrDual.Text = "menuGroupAddrDual";
            this.menuGroupAddrDual.Click += new System.EventHandler(this.menuGroupAddrDual_Click);
            // 
            // menuGroupAddrFree
            // 
            this.menuGroupAddrFree.Name = "menuGroupAddrFree";
            this.menuGroupAddrFree.Text = "menuGroupAddrFree";
            this.menuGroupAddrFree.Click += new System.EventHandler(this.menuGroupAddrFree_Click);
            // 
            // menuSetupGroupAddr
            // 
            this.menuSetupGroupAddr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGroupAddrTripple,
            this.menuGroupAddrDual,
            this.menuGroupAddrFree});
            this.menuSetupGroupAddr.Name = "menuSetupGroupAddr";
            this.menuSetupGroupAddr.Text = "menuSetupGroupAddr";
            // 
            // menuSetupLanguage
            // 
            this.menuSetupLanguage.Name = "menuSetupLanguage";
            this.menuSetupLanguage.Text = "menuSetupLanguage";
            this.menuSetupLanguage.Click += new System.EventHandler(this.menuSetupLanguage_Click);
            // 
            // menuSetup
            // 
            this.menuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetupGroupAddr,
            this.menuSetupLanguage,
            this.menuSetupGwDmxControl,
            this.menuSetupEmail,
            this.menuSetupProjectGenerator});
            this.menuSetup.Name = "menuSetup";
            this.menuSetup.Text = "menuSetup";
            // 
            // menuSetupGwDmxControl
            // 
            this.menuSetupGwDmxControl.Name = "menuSetupGwDmxControl";
            this.menuSetupGwDmxControl.Text = "menuSetupGwDmxControl";
            this.menuSetupGwDmxControl.Click += new System.EventHandler(this.menuSetupGwDmxControl_Click);
            // 
            // menuSetupEmail
            // 
            this.menuSetupEmail.Name = "menuSetupEmail";
            this.menuSetupEmail.Text = "menuSetupEmail";
            this.menuSetupEmail.Click += new System.EventHandler(this.menuSetupEmail_Click);
            // 
            // menuSetupProjectGenerator
            // 
            this.menuSetupProjectGenerator.Name = "menuSetupProjectGenerator";
            this.menuSetupProjectGenerator.Text = "menuSetupProjectGenerator";
            this.menuSetupProjectGenerator.Click += new System.EventHandler(this.menuSetupProjectGenerator_Click);
            // 
            // menuEts
            // 
            this.menuEts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEtsImportEts3,
            this.menuEtsImportEts4,
            this.menuEtsExportEts3,
            this.menuEtsExportEts4,
            this.menuEtsSync});
            this.menuEts.Name = "menuEts";
            this.menuEts.Text = "menuEts";
            // 
            // menuEtsImportEts3
            // 
            this.menuEtsImportEts3.Name = "menuEtsImportEts3";
            this.menuEtsImportEts3.Text = "menuEtsImportEts3";
            this.menuEtsImportEts3.Click += new System.EventHandler(this.menuEtsImport_Click);
            // 
            // menuEtsImportEts4
            // 
            this.menuEtsImportEts4.Name = "menuEtsImportEts4";
            this.menuEtsImportEts4.Text = "menuEtsImportEts4";
            this.menuEtsImportEts4.Click += new System.EventHandler(this.menuEtsImport_Click);
            // 
            // menuEtsExportEts3
            // 
            this.menuEtsExportEts3.Name = "menuEtsExportEts3";
            this.menuEtsExportEts3.Text = "menuEtsExportEts3";
            this.menuEtsExportEts3.Click += new System.EventHandler(this.menuEtsExport_Click);
            // 
            // menuEtsExportEts4
            // 
            this.menuEtsExportEts4.Name = "menuEtsExportEts4";
            this.menuEtsExportEts4.Text = "menuEtsExportEts4";
            this.menuEtsExportEts4.Click += new System.EventHandler(this.menuEtsExport_Click);
            // 
            // menuEtsSync
            // 
            this.menuEtsSync.Name = "menuEtsSync";
            this.menuEtsSync.Text = "menuEtsSync";
            this.menuEtsSync.Click += new System.EventHandler(this.menuEtsSync_Click);
            // 
            // menuLogOff
            // 
            this.menuLogOff.Name = "menuLogOff";
            this.menuLogOff.Text = "menuLogOff";
            this.menuLogOff.Tag = ZALNOVIO.ETT.Core.Logging.ETTLogLevel.Off;
            this.menuLogOff.Click += new System.EventHandler(this.menuLogLevel_Click);
            // 
            // menuLogError
            // 
            this.menuLogError.Name = "menuLogError";
            this.menuLogError.Text = "menuLogError";
            this.menuLogError.Tag = ZALNOVIO.ETT.Core.Logging.ETTLogLevel.Error;
            this.menuLogError.Click += new System.EventHandler(this.menuLogLevel_Click);
            // 
            // menuLogInfo
            // 
            this.menuLogInfo.Name = "menuLogInfo";
            this.menuLogInfo.Text = "menuLogInfo";
            this.menuLogInfo.Tag = ZALNOVIO.ETT.Core.Logging.ETTLogLevel.Info;
            this.menuLogInfo.Click += new System.EventHandler(this.menuLogLevel_Click);
            // 
            // menuLogDebug
            // 
            this.menuLogDebug.Name = "menuLogDebug";
            this.menuLogDebug.Text = "menuLogDebug";
            this.menuLogDebug.Tag = ZALNOVIO.ETT.Core.Logging.ETTLogLevel.Debug;
            this.menuLogDebug.Click += new System.EventHandler(this.menuLogLevel_Click);
            // 
            // menuLogShow
            // 
            this.menuLogShow.Name = "menuLogShow";
            this.menuLogShow.Text = "menuLogShow";
            this.menuLogShow.Click += new System.EventHandler(this.menuLogShow_Click);
            // 
            // menuLog
            // 
            this.menuLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogOff,
            this.menuLogError,
            this.menuLogInfo,
            this.menuLogDebug,
            this.toolStripSeparatorLog,
            this.menuLogShow});
            this.menuLog.Name = "menuLog";
            this.menuLog.Text = "menuLog";
            // 
            // menuDebugDmxGatewayModeMaster
            // 
            this.menuDebugDmxGatewayModeMaster.Name = "menuDebugDmxGatewayModeMaster";
            this.menuDebugDmxGatewayModeMaster.Text = "menuDebugDmxGatewayModeMaster";
            this.menuDebugDmxGatewayModeMaster.Click += new System.EventHandler(this.menuDebugDmxGatewayModeMaster_Click);
            // 
            // menuDebugDmxGatewayModeSlave
            // 
            this.menuDebugDmxGatewayModeSlave.Name = "menuDebugDmxGatewayModeSlave";
            this.menuDebugDmxGatewayModeSlave.Text = "menuDebugDmxGatewayModeSlave";
            this.menuDebugDmxGatewayModeSlave.Click += new System.EventHandler(this.menuDebugDmxGatewayModeSlave_Click);
            // 
            // menuDebugDmxGatewayMode
            // 
            this.menuDebugDmxGatewayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugDmxGatewayModeMaster,
            this.menuDebugDmxGatewayModeSlave});
            this.menuDebugDmxGatewayMode.Name = "menuDebugDmxGatewayMode";
            this.menuDebugDmxGatewayMode.Text = "menuDebugDmxGatewayMode";
            // 
            // menuDebug
            // 
            this.menuDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugDmxGatewayMode});
            this.menuDebug.Name = "menuDebug";
            this.menuDebug.Text = "menuDebug";
            // 
            // menuHelpDocumentation
            // 
            this.menuHelpDocumentation.Name = "menuHelpDocumentation";
            this.menuHelpDocumentation.Text = "menuHelpDocumentation";
            this.menuHelpDocumentation.Click += new System.EventHandler(this.menuHelpDocumentation_Click);
            // 
            // menuHelpEts4Sync
            // 
            this.menuHelpEts4Sync.Name = "menuHelpEts4Sync";
            this.menuHelpEts4Sync.Text = "menuHelpEts4Sync";
            this.menuHelpEts4Sync.Click += new System.EventHandler(this.menuHelpEts4Sync_Click);
            // 
            // menuHelpEts4Export
            // 
            this.menuHelpEts4Export.Name = "menuHelpEts4Export";
            this.menuHelpEts4Export.Text = "menuHelpEts4Export";
            this.menuHelpEts4Export.Click += new System.EventHandler(this.menuHelpEts4Export_Click);
            // 
            // menuHelpEts4Import
            // 
            this.menuHelpEts4Import.Name = "menuHelpEts4Import";
            this.menuHelpEts4Import.Text = "menuHelpEts4Import";
            this.menuHelpEts4Import.Click += new System.EventHandler(this.menuHelpEts4Import_Click);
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
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpDocumentation,
            this.menuHelpEts4Sync,
            this.menuHelpEts4Export,
            this.menuHelpEts4Import});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "menuHelp";
            // 
            // toolButtonNew
            // 
            this.toolButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonNew.Name = "toolButtonNew";
            this.toolButtonNew.Text = "toolButtonNew";
            this.toolButtonNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // toolButtonOpen
            // 
            this.toolButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonOpen.Name = "toolButtonOpen";
            this.toolButtonOpen.Text = "toolButtonOpen";
            this.toolButtonOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // toolButtonSave
            // 
            this.toolButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonSave.Name = "toolButtonSave";
            this.toolButtonSave.Text = "toolButtonSave";
            this.toolButtonSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // toolButtonSaveAs
            // 
            this.toolButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonSaveAs.Name = "toolButtonSaveAs";
            this.toolButtonSaveAs.Text = "toolButtonSaveAs";
            this.toolButtonSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // toolButtonPrint
            // 
            this.toolButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonPrint.Name = "toolButtonPrint";
            this.toolButtonPrint.Text = "toolButtonPrint";
            this.toolButtonPrint.Click += new System.EventHandler(this.menuFilePrint_Click);
            // 
            // ButtonView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Name = "ButtonView";
            this.Size = new System.Drawing.Size(1148, 48);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile1;
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile2;
        private System.Windows.Forms.ToolStripMenuItem menuFilePrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile3;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuSetup;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGroupAddr;
        private System.Windows.Forms.ToolStripMenuItem menuGroupAddrTripple;
        private System.Windows.Forms.ToolStripMenuItem menuGroupAddrDual;
        private System.Windows.Forms.ToolStripMenuItem menuGroupAddrFree;
        private System.Windows.Forms.ToolStripMenuItem menuSetupLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGwDmxControl;
        private System.Windows.Forms.ToolStripMenuItem menuSetupEmail;
        private System.Windows.Forms.ToolStripMenuItem menuSetupProjectGenerator;
        private System.Windows.Forms.ToolStripMenuItem menuEts;
        private System.Windows.Forms.ToolStripMenuItem menuEtsImportEts3;
        private System.Windows.Forms.ToolStripMenuItem menuEtsImportEts4;
        private System.Windows.Forms.ToolStripMenuItem menuEtsExportEts3;
        private System.Windows.Forms.ToolStripMenuItem menuEtsExportEts4;
        private System.Windows.Forms.ToolStripMenuItem menuEtsSync;
        private System.Windows.Forms.ToolStripMenuItem menuLog;
        private System.Windows.Forms.ToolStripMenuItem menuLogOff;
        private System.Windows.Forms.ToolStripMenuItem menuLogError;
        private System.Windows.Forms.ToolStripMenuItem menuLogInfo;
        private System.Windows.Forms.ToolStripMenuItem menuLogDebug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLog;
        private System.Windows.Forms.ToolStripMenuItem menuLogShow;
        private System.Windows.Forms.ToolStripMenuItem menuDebug;
        private System.Windows.Forms.ToolStripMenuItem menuDebugDmxGatewayMode;
        private System.Windows.Forms.ToolStripMenuItem menuDebugDmxGatewayModeMaster;
        private System.Windows.Forms.ToolStripMenuItem menuDebugDmxGatewayModeSlave;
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
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuHelpDocumentation;
        private System.Windows.Forms.ToolStripMenuItem menuHelpEts4Sync;
        private System.Windows.Forms.ToolStripMenuItem menuHelpEts4Export;
        private System.Windows.Forms.ToolStripMenuItem menuHelpEts4Import;
        private System.Windows.Forms.ToolStripButton toolButtonNew;
        private System.Windows.Forms.ToolStripButton toolButtonOpen;
        private System.Windows.Forms.ToolStripButton toolButtonSave;
        private System.Windows.Forms.ToolStripButton toolButtonSaveAs;
        private System.Windows.Forms.ToolStripButton toolButtonPrint;
    }
}
