/*
 * Every menu and tool bar click either opens a window itself or forwards to ButtonViewPresenter.
 * The IButtonView methods let the presenter read back the chosen paths and ETS mode, and set check
 * marks, enabled state and the recent-project list. Paths from the open and save dialogs are
 * stored in fields before the presenter is called, and the presenter fetches them through
 * GetFileLoadPath and GetFileSavePath rather than as arguments. Methods that touch controls and
 * may be called from another thread go through OnUiThread. Gateway download and delete jobs run in
 * modal progress windows, and their outcome comes back as a bool.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.Gateway.WinForms;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.XPort.WinForms;
using WelraTia.Ett.Gui.SettingsWindows;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Menu and tool bar at the top of the main window. Every entry hands its job to the
    /// ButtonViewPresenter; the presenter sets the check marks and the enabled state back through
    /// IButtonView.
    /// </summary>
    public partial class ButtonView : UserControl, IButtonView
    {
        /// <summary>
        /// Number of recent projects the profile keeps.
        /// </summary>
        private const int MAX_LAST_PROJECTS = 4;

        private ButtonViewPresenter m_Presenter;
        private string m_FilterProject;
        /// <summary>
        /// Holds the last opened or recent project path. While it is empty, the open dialog starts
        /// without a preset file.
        /// </summary>
        private string m_FileLoadPath = string.Empty;
        /// <summary>
        /// Changes only after a confirmed save dialog that passes the canOverride check, and
        /// otherwise keeps its previous value.
        /// </summary>
        private string m_FileSavePath = string.Empty;
        /// <summary>
        /// Holds the list last handed over by FillLastLoadedProjects, with the newest project last.
        /// LoadLastProject does nothing until this list has entries.
        /// </summary>
        private List<string> m_LastProjects = new List<string>();
        /// <summary>
        /// Stays Ets4 until an ETS import or export entry is clicked. The presenter reads it
        /// through IEMode.
        /// </summary>
        private ImportExportMode m_IEMode = ImportExportMode.Ets4;

        /// <summary>
        /// The presenter is created last: its constructor already sets the log level check marks
        /// and fills the recent projects, so the menus must exist.
        /// </summary>
        public ButtonView()
        {
            InitializeComponent();
            m_Presenter = new ButtonViewPresenter(this);
        }

        /// <summary>
        /// Filter of the open and save dialogs.
        /// </summary>
        public string FilterProject
        {
            get { return m_FilterProject; }
            set { m_FilterProject = value; }
        }

        public ImportExportMode IEMode
        {
            get { return m_IEMode; }
        }

        /// <summary>
        /// Runs the action on the UI thread; the presenter also calls in from the project loader
        /// thread.
        /// </summary>
        private void OnUiThread(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the delegate has run on the UI thread, so
                // the change is applied when the call returns.
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #region File

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            // Shown modeless with the main window as owner, so this handler does not wait for the
            // form.
            new GatewayModeSelectorForm().Show(this.ParentForm);
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            ShowLoadProject(m_FileLoadPath);
        }

        /// <summary>
        /// Lets the user pick a project, starting at the given file, and loads it. Nothing happens
        /// when the dialog is cancelled.
        /// </summary>
        public void ShowLoadProject(string p)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = m_FilterProject;
                if (!string.IsNullOrEmpty(p))
                {
                    // Both the directory and the file name are preset, so the dialog opens on the
                    // last used project.
                    dialog.InitialDirectory = Path.GetDirectoryName(p);
                    dialog.FileName = Path.GetFileName(p);
                }
                if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    m_FileLoadPath = dialog.FileName;
                    // The chosen path reaches the presenter only through the field, which
                    // GetFileLoadPath exposes.
                    m_Presenter.LoadProjectDepDirtyFlag();
                }
            }
        }

        public string GetFileLoadPath()
        {
            return m_FileLoadPath;
        }

        /// <summary>
        /// The list holds the newest project last; the menu shows it first.
        /// </summary>
        public void FillLastLoadedProjects(List<string> lastProjects)
        {
            OnUiThread(delegate
            {
                m_LastProjects = lastProjects;
                menuFileRecent.DropDownItems.Clear();
                // Walks from the newest entry backwards and numbers from 1, stopping after
                // MAX_LAST_PROJECTS. With six paths a to f, the menu shows &1 f, &2 e, &3 d and &4
                // c, and a and b are left out.
                for (int i = lastProjects.Count - 1, n = 1; i >= 0 && n <= MAX_LAST_PROJECTS; i--, n++)
                {
                    // The ampersand makes the digit the entry's access key.
                    ToolStripMenuItem item = new ToolStripMenuItem(string.Format("&{0} {1}", n, lastProjects[i]));
                    // The full path goes in Tag, so the click handler can load it without parsing
                    // the menu text.
                    item.Tag = lastProjects[i];
                    item.Click += new EventHandler(menuFileRecentItem_Click);
                    menuFileRecent.DropDownItems.Add(item);
                }
                // An empty list disables the Recent menu instead of showing an empty drop-down.
                menuFileRecent.Enabled = menuFileRecent.DropDownItems.Count > 0;
            });
        }

        private void menuFileRecentItem_Click(object sender, EventArgs e)
        {
            // All recent entries share this handler; the clicked item's Tag carries its path.
            m_FileLoadPath = (string)((ToolStripItem)sender).Tag;
            m_Presenter.LoadProjectDepDirtyFlag();
        }

        /// <summary>
        /// Loads the newest of the recent projects.
        /// </summary>
        public void LoadLastProject()
        {
            if (m_LastProjects.Count > 0)
            {
                // The newest project is the last element, matching the order
                // FillLastLoadedProjects expects.
                m_FileLoadPath = m_LastProjects[m_LastProjects.Count - 1];
                m_Presenter.LoadProjectDepDirtyFlag();
            }
        }

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            m_Presenter.SaveProject();
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            ShowSaveAsDialog(true);
        }

        /// <summary>
        /// Saves under the chosen path; a cancelled dialog saves nothing. Without canOverride an
        /// existing file is left alone.
        /// </summary>
        public void ShowSaveAsDialog(bool canOverride)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = m_FilterProject;
                // The dialog itself asks before an existing file is chosen, so with canOverride
                // the user has already confirmed overwriting.
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog(this.ParentForm) != DialogResult.OK)
                {
                    return;
                }
                // Without canOverride, an existing file ends the call silently, even if the user
                // agreed to overwrite in the dialog.
                if (!canOverride && File.Exists(dialog.FileName))
                {
                    return;
                }
                // The presenter reads the path back through GetFileSavePath.
                m_FileSavePath = dialog.FileName;
                m_Presenter.SaveProjectAs();
            }
        }

        public string GetFileSavePath()
        {
            return m_FileSavePath;
        }

        public void EnableSaveButtons(bool _DirtyFlag)
        {
            OnUiThread(delegate
            {
                // The menu entry and the tool button are always switched together, so they stay in
                // step.
                menuFileSave.Enabled = _DirtyFlag;
                toolButtonSave.Enabled = _DirtyFlag;
            });
        }

        public void SetDirtyFlag()
        {
            // Marking the project dirty only ever turns the save entries on; turning them off goes
            // through EnableSaveButtons(false).
            EnableSaveButtons(true);
        }

        /// <summary>
        /// Shows the print preview, from which the user prints. The presenter's printer prints
        /// only once, so it is made anew at the start of every print run.
        /// </summary>
        private void menuFilePrint_Click(object sender, EventArgs e)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                // BeginPrint fires before each print run, both when the preview renders and when
                // the user prints from it, so GetPrintData runs before each one.
                document.BeginPrint += new PrintEventHandler(document_BeginPrint);
                // Pages are drawn by the presenter's handler; this control only wires it up.
                document.PrintPage += new PrintPageEventHandler(m_Presenter.document_PrintPage);
                preview.Document = document;
                // The call is modal, and both objects are disposed once the preview window closes.
                preview.ShowDialog(this.ParentForm);
            }
        }

        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            m_Presenter.GetPrintData();
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            m_Presenter.ProgramExit();
        }

        #endregion

        #region Setup

        private void menuGroupAddrTripple_Click(object sender, EventArgs e)
        {
            m_Presenter.SetGroupAddressModeTrippleLayer();
        }

        private void menuGroupAddrDual_Click(object sender, EventArgs e)
        {
            m_Presenter.SetGroupAddressModeDoubleLayer();
        }

        private void menuGroupAddrFree_Click(object sender, EventArgs e)
        {
            m_Presenter.SetGroupAddressModeFreeLayer();
        }

        public void menuGroupAddrTrippleChecked(bool p)
        {
            OnUiThread(delegate { menuGroupAddrTripple.Checked = p; });
        }

        public void menuGroupAddrDualChecked(bool p)
        {
            OnUiThread(delegate { menuGroupAddrDual.Checked = p; });
        }

        public void menuGroupAddrFreeChecked(bool p)
        {
            OnUiThread(delegate { menuGroupAddrFree.Checked = p; });
        }

        /// <summary>
        /// The chosen language is kept in the profile under Setup/Language, where FormGui reads it
        /// at start; then every view is translated again.
        /// </summary>
        private void menuSetupLanguage_Click(object sender, EventArgs e)
        {
            ETTTranslator translator = ETTTranslator.Instance;
            string language = translator.Language;
            // Comparing with the previous language skips saving and retranslating when the user
            // kept the same one.
            translator.SelectLanguage();
            if (translator.Language != language)
            {
                ETTProfile.Instance.SetString("Setup", "Language", translator.Language);
                m_Presenter.LanguageChanged();
            }
        }

        /// <summary>
        /// The DMX settings exist in Master mode only.
        /// </summary>
        public void EnableMenuSetupGwDmxControl(bool enable)
        {
            OnUiThread(delegate { menuSetupGwDmxControl.Enabled = enable; });
        }

        private void menuSetupGwDmxControl_Click(object sender, EventArgs e)
        {
            new DmxWindows.DmxSettingsForm().Show(this.ParentForm);
        }

        private void menuSetupEmail_Click(object sender, EventArgs e)
        {
            new SettingsWindows.EmailSetup().Show(this.ParentForm);
        }

        private void menuSetupProjectGenerator_Click(object sender, EventArgs e)
        {
            new DmxWindows.ProjectGeneratorForm().Show(this.ParentForm);
        }

        #endregion

        #region ETS

        /// <summary>
        /// The window's control registers its presenter when created, so InitImport reaches it.
        /// </summary>
        private void menuEtsImport_Click(object sender, EventArgs e)
        {
            // Both the ETS3 and ETS4 entries share this handler, and any sender other than the
            // ETS3 entry means ETS4. The mode is set before the form and InitImport, so both see
            // the new value.
            m_IEMode = sender == menuEtsImportEts3 ? ImportExportMode.Ets3 : ImportExportMode.Ets4;
            Ets4ImportForm form = new Ets4ImportForm();
            m_Presenter.InitImport();
            form.Show(this.ParentForm);
        }

        private void menuEtsExport_Click(object sender, EventArgs e)
        {
            // Export also goes through InitImport, called after the export form has been created.
            m_IEMode = sender == menuEtsExportEts3 ? ImportExportMode.Ets3 : ImportExportMode.Ets4;
            Ets4ExportForm form = new Ets4ExportForm();
            m_Presenter.InitImport();
            form.Show(this.ParentForm);
        }

        private void menuEtsSync_Click(object sender, EventArgs e)
        {
            // Modal, unlike the import and export windows, so the menu handler waits until
            // synchronisation ends.
            new EtsSyncForm().ShowDialog(this.ParentForm);
        }

        #endregion

        #region Log

        private void menuLogLevel_Click(object sender, EventArgs e)
        {
            // Each log level entry carries its ETTLogLevel in Tag, so one handler serves all four.
            m_Presenter.SetLogLevel((ETTLogLevel)((ToolStripMenuItem)sender).Tag);
        }

        public void LogLevelChanged(ETTLogLevel _LogLevel)
        {
            OnUiThread(delegate
            {
                // Only the entry whose Tag equals the level is checked; a level without an entry
                // leaves all four unchecked.
                foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { menuLogOff, menuLogError, menuLogInfo, menuLogDebug })
                {
                    item.Checked = (ETTLogLevel)item.Tag == _LogLevel;
                }
            });
        }

        private void menuLogShow_Click(object sender, EventArgs e)
        {
            m_Presenter.LogShow();
        }

        #endregion

        #region Debug

        private void menuDebugDmxGatewayModeMaster_Click(object sender, EventArgs e)
        {
            m_Presenter.Debug_SetDmxGatewayModeMaster();
        }

        private void menuDebugDmxGatewayModeSlave_Click(object sender, EventArgs e)
        {
            m_Presenter.Debug_SetDmxGatewayModeSlave();
        }

        public void menuDebugDmxGatewayModeMasterChecked(bool p)
        {
            OnUiThread(delegate { menuDebugDmxGatewayModeMaster.Checked = p; });
        }

        public void menuDebugDmxGatewayModeSlaveChecked(bool p)
        {
            OnUiThread(delegate { menuDebugDmxGatewayModeSlave.Checked = p; });
        }

        #endregion

        #region Help

        private void menuHelpDocumentation_Click(object sender, EventArgs e)
        {
            m_Presenter.OpenDocumentationHelp();
        }

        private void menuHelpEts4Sync_Click(object sender, EventArgs e)
        {
            m_Presenter.OpenEts4SyncHelp();
        }

        private void menuHelpEts4Export_Click(object sender, EventArgs e)
        {
            m_Presenter.OpenEts3Ets4ExportHelp();
        }

        private void menuHelpEts4Import_Click(object sender, EventArgs e)
        {
            m_Presenter.OpenEts3Ets4ImportHelp();
        }

        #endregion

        #region Gateway

        private void menuGatewayDownloadProject_Click(object sender, EventArgs e)
        {
            m_Presenter.DownloadProject();
        }

        private void menuGatewayDownloadFirmware_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Lists Intel-HEX files first, with an all-files choice as the second filter.
                dialog.Filter = "Intel-HEX (*.hex)|*.hex|*.*|*.*";
                if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // The presenter only starts a firmware download when a file was confirmed.
                    m_Presenter.DownloadFirmware(dialog.FileName);
                }
            }
        }

        private void menuGatewayDeleteData_Click(object sender, EventArgs e)
        {
            m_Presenter.DeleteData();
        }

        private void menuGatewayDeletePalette_Click(object sender, EventArgs e)
        {
            m_Presenter.DeletePalette();
        }

        private void menuGatewayReconstructProject_Click(object sender, EventArgs e)
        {
            m_Presenter.ReconstructProjectDepDirtyFlag();
        }

        private void menuGatewayEthernetSettings_Click(object sender, EventArgs e)
        {
            // The form is disposed when its modal run ends.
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
        /// Firmware, project and web files in one window; true only when all three succeeded.
        /// </summary>
        public bool doFirmwareDownload(ETTGwFirmwareDownload _GwFwDownload,
                                       DMXGw3ProjectDownload _GwProjDownload,
                                       ETTGwDownloadWebData _GwDownloadWebData)
        {
            // The form runs the three jobs while it is shown, and IsDownloadOk is read after it
            // closes.
            FormDownloadFirmwareAndEraseProject form = new FormDownloadFirmwareAndEraseProject(_GwFwDownload, _GwProjDownload, _GwDownloadWebData);
            form.ShowDialog(this.ParentForm);
            return form.IsDownloadOk;
        }

        /// <summary>
        /// Shows the project download's progress; true when the download succeeded.
        /// </summary>
        public bool doProjectDownload(DMXGw3ProjectDownload _DMX3ProjectDownload)
        {
            using (FormProjectDownload form = new FormProjectDownload(_DMX3ProjectDownload))
            {
                form.ShowDialog(this.ParentForm);
                // The result is read inside the using block, before the form is disposed.
                return form.IsDownloadOk;
            }
        }

        /// <summary>
        /// Shows the progress of deleting files on the gateway; true when it succeeded.
        /// </summary>
        public bool doDeleteFiles(DMXGw3DeleteBasic _Delete, string _CaptionKey)
        {
            // The same progress window serves deletion; the caption key selects its title.
            using (FormProjectDownload form = new FormProjectDownload(_Delete, _CaptionKey))
            {
                form.ShowDialog(this.ParentForm);
                return form.IsDownloadOk;
            }
        }

        /// <summary>
        /// Lets the user pick the project's gateway from the ones found on the networks.
        /// </summary>
        public void EditPCIPAddress()
        {
            using (FormXPortProDiscover form = new FormXPortProDiscover())
            {
                if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // Only a confirmed choice reaches the presenter, and form.Data is read before
                    // the form is disposed.
                    m_Presenter.NewXPortData(form.Data);
                }
            }
        }

        public void RemoteTextTranslator(ETTTranslatedTextCollection _Text, string _RegionName)
        {
            // Translates the caller's text collection under the region the caller names, using
            // this method's namespace.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), _RegionName, _Text);
        }

        #endregion

        #region Messages

        public void ShowNotification(string text)
        {
            // The message text also serves as the window caption.
            MessageBox.Show(text, text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowNotification(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public CustomDialogResult ShowYesNoCancel(string p, string p_2)
        {
            // The cast maps by number, so CustomDialogResult must use the same values as
            // DialogResult for Yes, No and Cancel.
            return (CustomDialogResult)MessageBox.Show(p, p_2, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #endregion

        /// <summary>
        /// Translates every menu entry and tool button by its name.
        /// </summary>
        public void Translate()
        {
            // The namespace is taken outside the delegate, because inside it GetCurrentMethod
            // would name the anonymous method instead of Translate.
            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            OnUiThread(delegate { ETTTranslator.Instance.TranslateUserControl(nameSpace, this); });
        }
    }
}
