/*
 * Tests that drive the program's main window through MainUi.Run. Each test starts the window with
 * a command line, usually the saved MainUi.Sample project, and acts through menu entries, trees,
 * forms and the status bar on the window's UI thread. Modal windows are answered with
 * MainUi.Answer, and their captions are checked in Messages; Run resets both on every start.
 * Several tests write to the shared profile (the recent list, the log level) or save the file they
 * opened, so later steps can depend on what earlier ones left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelraTia.Ett.Data;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Profile;
using Xunit;
using static WelraTia.Ett.Tests.Gui.MainUi;

namespace WelraTia.Ett.Tests.Gui
{
    /// <summary>The jobs of the main window, run through its own menus, trees and status bar.</summary>
    [Collection("Knx")]
    public class MainWindowTests
    {
        [Fact]
        public void Start_WithProjectFile_ShowsItWithoutAnyDialog() => Run(new[] { Sample }, gui =>
        {
            // The title is "DMX-Gate3 - " followed by the project file name without its extension.
            // The Sample file therefore shows its random name here.
            Assert.Equal("DMX-Gate3 - " + Path.GetFileNameWithoutExtension(Sample), gui.Text);
            Assert.Contains("'Licht'", Root(gui, "treeViewKnx").Nodes[0].Text);
            Assert.Contains("'RGB'", Root(gui, "treeViewDmx").Nodes[0].Text);
            Assert.Equal("DMX-Master", Status(gui, "status_Mode"));
            Assert.StartsWith("KNX-Objekte: ", Status(gui, "status_KNXObjects"));
            // Messages collects the caption of every modal window the answer timer closed, so an
            // empty list shows no dialog came up during loading.
            Assert.Empty(Messages);
        });

        [Fact]
        public void Start_WithMissingFile_ReportsItAndOpensANewProject() => Run(new[] { "/nonexistent/x.dmxgw3" }, gui =>
        {
            // The missing file yields exactly one modal window with this caption. The title
            // without a file name and the empty KNX tree show that a new project followed.
            Assert.Equal(new[] { "Das Projekt konnte nicht geladen werden." }, Messages);
            Assert.Equal("DMX-Gate3", gui.Text);
            Assert.Empty(Root(gui, "treeViewKnx").Nodes);
        });

        [Fact]
        public void Start_WithoutArgument_LoadsTheNewestRecentProject()
        {
            // The window loads Sample, the last entry of the list, so the last entry counts as the
            // newest. The missing first entry causes no message.
            ETTProfile.Instance.SetStringList("LAST_OPEN_PROJECTS", "LAST_OPEN_PROJECTS", new List<string> { "/nonexistent/alt.dmxgw3", Sample });
            Run(new string[0], gui => Assert.Equal("DMX-Gate3 - " + Path.GetFileNameWithoutExtension(Sample), gui.Text));
            // The newest one is gone: the program says so and opens a new project.
            List<string> recent = ETTProfile.Instance.GetStringList("LAST_OPEN_PROJECTS");
            // Only the newest entry is replaced by a missing path. The second run must then report
            // the failure and show a new project.
            recent[recent.Count - 1] = "/nonexistent/neu.dmxgw3";
            ETTProfile.Instance.SetStringList("LAST_OPEN_PROJECTS", "LAST_OPEN_PROJECTS", recent);
            Run(new string[0], gui =>
            {
                Assert.Equal(new[] { "Das Projekt konnte nicht geladen werden." }, Messages);
                Assert.Equal("DMX-Gate3", gui.Text);
            });
        }

        [Fact]
        public void SelectingTheKnxRoot_FillsTheDetailTable() => Run(new[] { Sample }, gui =>
        {
            TreeView tree = (TreeView)gui.Controls.Find("treeViewKnx", true)[0];
            // The child is selected first so that selecting the root changes the selection and the
            // tree raises its select event for the root.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            tree.SelectedNode = tree.Nodes[0];
            DataGridView grid = Get<DataGridView>(gui, "dataGridView");
            Assert.Equal(new[] { "Adresse", "Name" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Licht", grid.Rows[0].Cells[1].Value);
            // The caption label names what the table lists for the root: its main groups, here the
            // single one, "Licht".
            Assert.Equal("Hauptgruppen: ", Get<Label>(gui, "labelCaption").Text);
        });

        [Fact]
        public void Save_ThenReopenFromRecentList_AsksAndRestoresTheSavedMode() => Run(new[] { Sample }, gui =>
        {
            MenuItem(gui, "menuGroupAddrDual").PerformClick();
            // Changing the addressing mode marks the project dirty. Saving clears the mark, which
            // the disabled Save entry shows.
            Assert.Equal("*", Status(gui, "status_Dirty"));
            MenuItem(gui, "menuFileSave").PerformClick();
            Assert.False(MenuItem(gui, "menuFileSave").Enabled);

            MenuItem(gui, "menuGroupAddrFree").PerformClick();
            // No on the save prompt discards the Free mode. The reopened file must show Dual, the
            // mode saved above.
            Answer = DialogResult.No;
            MenuItem(gui, "menuFileRecent").DropDownItems[0].PerformClick();
            Assert.Equal(new[] { "Projekt speichern" }, Messages);
            Assert.True(MenuItem(gui, "menuGroupAddrDual").Checked);
            Assert.False(DataConnector.GetInstance().IsDirty);
            // The open project is changed to three-level addressing and saved into the file it was
            // opened from.
            MenuItem(gui, "menuGroupAddrTripple").PerformClick();
            MenuItem(gui, "menuFileSave").PerformClick();
        });

        [Fact]
        public void SaveAs_ThatFails_KeepsTheProjectMarkedAsChanged() => Run(new[] { Sample }, gui =>
        {
            MenuItem(gui, "menuGroupAddrDual").PerformClick();
            // What the save dialog's OK hands the presenter: a path in a folder that does not exist.
            ButtonView buttons = Get<ButtonView>(gui, "buttonViewControl");
            // The path is set as the save dialog's OK would set it. The presenter's save then
            // fails because the folder does not exist.
            buttons.GetType().GetField("m_FileSavePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(buttons, "/nonexistent/neu.dmxgw3");
            ((ButtonViewPresenter)Field(buttons, "m_Presenter")).SaveProjectAs();

            // After the failed save the project stays dirty and Save stays enabled.
            Assert.Equal("*", Status(gui, "status_Dirty"));
            Assert.True(MenuItem(gui, "menuFileSave").Enabled);
        });

        [Fact]
        public void Close_WithUnsavedChanges_AsksAndCancelKeepsTheWindow() => Run(new[] { Sample }, gui =>
        {
            MenuItem(gui, "menuGroupAddrDual").PerformClick();
            // Cancel on the save prompt stops the close. Run itself clears the dirty flag and
            // closes the window after the body.
            Answer = DialogResult.Cancel;
            gui.Close();
            Assert.Equal(new[] { "Projekt speichern" }, Messages);
            Assert.False(gui.IsDisposed);
        });

        [Fact]
        public void New_InSlaveMode_EmptiesTheProject() => Run(new[] { Sample }, gui =>
        {
            MenuItem(gui, "menuFileNew").PerformClick();
            // Single() throws unless File/New opened exactly one mode selector.
            GatewayModeSelectorForm form = Application.OpenForms.OfType<GatewayModeSelectorForm>().Single();
            Get<RadioButton>(form, "radioButton_DmxSlave").Checked = true;
            Get<Button>(form, "btn_Ok").PerformClick();

            Assert.Equal("DMX-Gate3", gui.Text);
            Assert.Equal("DMX-Slave", Status(gui, "status_Mode"));
            Assert.True(MenuItem(gui, "menuDebugDmxGatewayModeSlave").Checked);
            Assert.Empty(Root(gui, "treeViewKnx").Nodes);
        });

        [Fact]
        public void New_WithChanges_SavesIntoTheNewestRecentProjectFirst()
        {
            string copy = Path.Combine(Path.GetTempPath(), "ett-new-" + Guid.NewGuid().ToString("N") + ".dmxgw3");
            File.Copy(Sample, copy);
            Run(new[] { copy }, gui =>
            {
                MenuItem(gui, "menuGroupAddrDual").PerformClick();
                // A save that fails because the file is gone keeps the changed project, on opening
                // a recent project as on New.
                File.Move(copy, copy + ".away");
                // Yes answers the save prompt, but the file has been moved away, so the save fails
                // and the project keeps its changes. The same holds for New below.
                Answer = DialogResult.Yes;
                MenuItem(gui, "menuFileRecent").DropDownItems[0].PerformClick();
                Assert.True(DataConnector.GetInstance().IsDirty);
                MenuItem(gui, "menuFileNew").PerformClick();
                Get<Button>(Application.OpenForms.OfType<GatewayModeSelectorForm>().Single(), "btn_Ok").PerformClick();
                Assert.True(DataConnector.GetInstance().IsDirty);
                // The file is put back and the earlier captions dropped, so the final New can save
                // into it and only its own prompt is checked.
                File.Move(copy + ".away", copy);
                Messages.Clear();

                // The bytes before the save let the test prove that New's save wrote the changed
                // Dual project over the file.
                byte[] saved = File.ReadAllBytes(copy);
                Answer = DialogResult.Yes;
                MenuItem(gui, "menuFileNew").PerformClick();
                Get<Button>(Application.OpenForms.OfType<GatewayModeSelectorForm>().Single(), "btn_Ok").PerformClick();

                Assert.Equal(new[] { "Projekt speichern" }, Messages);
                Assert.NotEqual(saved, File.ReadAllBytes(copy));
            });
        }

        [Fact]
        public void DebugGatewayMode_SwitchesTheStatusBarAndTheDmxSettings() => Run(new[] { Sample }, gui =>
        {
            // In slave mode the DMX control settings entry is disabled; switching back to master
            // enables it again.
            MenuItem(gui, "menuDebugDmxGatewayModeSlave").PerformClick();
            Assert.Equal("DMX-Slave", Status(gui, "status_Mode"));
            Assert.False(MenuItem(gui, "menuSetupGwDmxControl").Enabled);
            MenuItem(gui, "menuDebugDmxGatewayModeMaster").PerformClick();
            Assert.Equal("DMX-Master", Status(gui, "status_Mode"));
            Assert.True(MenuItem(gui, "menuSetupGwDmxControl").Enabled);
        });

        [Fact]
        public void LogLevelMenu_ChecksTheLevelAndKeepsIt() => Run(new[] { Sample }, gui =>
        {
            MenuItem(gui, "menuLogDebug").PerformClick();
            Assert.True(MenuItem(gui, "menuLogDebug").Checked);
            Assert.False(MenuItem(gui, "menuLogError").Checked);
            // The chosen level is kept in the profile as an integer under section "Log", key
            // "Level".
            Assert.Equal((int)ETTLogLevel.Debug, ETTProfile.Instance.GetInt32("Log", "Level"));

            // After Off the log writes again.
            MenuItem(gui, "menuLogOff").PerformClick();
            // Off, then Error: the Error line written next must reach the log file.
            MenuItem(gui, "menuLogError").PerformClick();
            string line = "wieder an " + Guid.NewGuid();
            MainUi.Logic.WriteLog(ETTLogLevel.Error, line);
            // FileShare.ReadWrite lets the test open the log while the logger may still hold it
            // open for writing.
            using (var log = new StreamReader(new FileStream(ETTLog.Instance.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains(line, log.ReadToEnd());
        });
    }
}
