/*
 * Drives the DMX dialogs of the shared main window through DmxUi helpers and checks the project
 * data they leave behind. The dialogs checked are the settings form, the add-group dialog of a
 * Slave project, deletion of limits after a save, and the project generator with address linking.
 * Each test starts from a fresh project via New or LoadProject, so the tests do not depend on each
 * other's data. The DeleteLimits test alone runs its own window from the sample file through
 * MainUi.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Gui.DmxWindows;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Tests.Gui;
using WelraTia.Ett.Tests.Knx;
using Xunit;
using static WelraTia.Ett.Tests.Dmx.DmxUi;

namespace WelraTia.Ett.Tests.Dmx
{
    /// <summary>Project-wide DMX jobs: settings, a Slave project with limits and their deletion, the generator.</summary>
    [Collection("Knx")]
    public class DmxProjectTests
    {
        [Fact]
        public void DmxSettings_WrittenToProject() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            var f = new DmxSettingsForm();
            f.Show(MainForm);
            Get<NumericUpDown>(f, "numericUpDown_Quantitiy").Value = 100;
            Get<NumericUpDown>(f, "numericUpDown_Delay").Value = 20;
            // The test expects time-base entry 2 to be stored as RampTimeBase.x1s.
            Get<ComboBox>(f, "comboBox_TimeBase").SelectedIndex = 2;
            Ok(f);

            ProjectData p = Dc.GetDataRoot().ProjData;
            Assert.Equal(new ushort[] { 100, 20 }, new[] { p.SendingChannelQuantitiy, p.DmxDelay });
            Assert.Equal(RampTimeBase.x1s, p.RmpTBase);
        });

        [Fact]
        public void SlaveProject_OffersNoDimmingButFourLimits() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Slave);
            Form f = Menu<AddDmxGroupForm>(Node(null), ContextMenuItem.CmDmxTyp.CmDmxGroupAdd);
            ListBox list = Get<ListBox>(f, "listBox_DmxGroups");
            // In Slave mode the group list has five entries, and the last one (index 4) is
            // expected to add four limits.
            Assert.Equal(5, list.Items.Count);
            list.SelectedIndex = 4;
            Ok(f);

            Assert.Equal(4, Dc.GetDataRoot().LimitListe.Count);
            Assert.Contains(All(Tree.Nodes), n => ((NodePropertyDmx)n.Tag)?.Typ == DmxTyp.LimitItem);
        });

        [Fact]
        public void DeleteLimits_IsAChangeToSave() => MainUi.Run(new[] { MainUi.Sample }, gui =>
        {
            KnxUi.Logic.LoadProject(DmxGatewayMode.Slave);
            KnxUi.Logic.RefreshDmxTree();
            string objects = MainUi.Status(gui, "status_KNXObjects");
            DcDmx.InitLimits(4);
            KnxUi.Logic.RefreshDmxTree();
            // Saving clears the dirty flag, so the Save entry is disabled before the delete;
            // afterwards the deletion alone has to re-enable it.
            KnxUi.Logic.SaveProject(Path.Combine(Path.GetTempPath(), "ett-limits-" + Guid.NewGuid().ToString("N") + ".dmxgw3"));
            Assert.False(MainUi.MenuItem(gui, "menuFileSave").Enabled);
            // MainUi's timer answers the modal confirmation with Answer, so OK lets the delete go
            // through.
            MainUi.Answer = DialogResult.OK;
            Click(All(Tree.Nodes).First(n => ((NodePropertyDmx)n.Tag)?.Typ == DmxTyp.LimitGroup), ContextMenuItem.CmDmxTyp.CmDmxDeleteLimits);

            Assert.Empty(Dc.GetDataRoot().LimitListe);
            Assert.Equal(objects, MainUi.Status(gui, "status_KNXObjects"));
            Assert.Equal("*", MainUi.Status(gui, "status_Dirty"));
            Assert.True(MainUi.MenuItem(gui, "menuFileSave").Enabled);
        });

        [Fact]
        public void GenerateProject_GroupsWithLinkedAddresses() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            // The generator links groups to these two addresses in turn, so three groups are
            // expected to get a, b, a.
            KnxAddressData a = Address(2049, Dpt.None), b = Address(2050, Dpt.None);
            var f = new ProjectGeneratorForm();
            f.Show(MainForm);
            Get<NumericUpDown>(f, "numericUpDown_ChannelCount").Value = 3;
            Get<CheckBox>(f, "checkBox_AssocAddre").Checked = true;
            Ok(f);

            Assert.Equal(3, Groups.Count);
            Assert.Equal(new[] { a, b, a }, Groups.Select(g => g.DmxChannelList[0].KnxObjectDataList[0].AssociatedKnxAdressList.Single()));

            // A second run links only the group it adds.
            f = new ProjectGeneratorForm();
            f.Show(MainForm);
            // The channel count is left at its default here, and the run is expected to add one
            // group linked to a.
            Get<CheckBox>(f, "checkBox_AssocAddre").Checked = true;
            Ok(f);
            Assert.Equal(new[] { a, b, a, a }, Groups.Select(g => g.DmxChannelList[0].KnxObjectDataList[0].AssociatedKnxAdressList.Single()));

            // Linking by name: an empty piece between the tags is passed over.
            KnxObjectData last = Groups[3].DmxChannelList[0].KnxObjectDataList[0];
            b.Name = "Licht [" + last.ObjectNumber + ",]";
            f = new ProjectGeneratorForm();
            f.Show(MainForm);
            // Associate links by the object numbers in address names, so last gains b beside a.
            Get<Button>(f, "btn_Associate").PerformClick();
            Assert.Equal(new[] { a, b }, last.AssociatedKnxAdressList);
        });
    }
}
