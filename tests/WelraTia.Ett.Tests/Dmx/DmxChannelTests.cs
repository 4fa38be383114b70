/*
 * Drives the DMX channel dialogs through the project tree's context menu. Each test starts a new
 * project in master mode and adds groups with AddGroup. It opens a dialog with Menu, sets controls
 * by name with Get, and confirms with Ok. It then checks the channel data, the tree or the
 * messages. Every test runs inside KnxUi.Run and belongs to the Knx collection.
 */
using System.Linq;
using System.Windows.Forms;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Gui.DmxWindows;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Tests.Knx;
using Xunit;
using static WelraTia.Ett.Tests.Dmx.DmxUi;
using Cm = WelraTia.Ett.Logic.ContextMenuItem.CmDmxTyp;

namespace WelraTia.Ett.Tests.Dmx
{
    /// <summary>Jobs on channels and master channels: add, edit, delete, and the checks on them.</summary>
    [Collection("Knx")]
    public class DmxChannelTests
    {
        [Fact]
        public void AddChannelAndMaster_ToSwitchGroup() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxGroupData g = AddGroup(0);
            // A type 0 group starts with one channel. Picking the first list entry adds a second
            // channel.
            Form f = Menu<AddDmxChannelForm>(Node(g), Cm.CmDmxChannelAdd);
            Get<ListBox>(f, "listBox_DmxChannel").SelectedIndex = 0;
            Ok(f);
            f = Menu<AddDmxChannelForm>(Node(g), Cm.CmDmxChannelAdd);
            ListBox list = Get<ListBox>(f, "listBox_DmxChannel");
            // The last entry adds a master channel, which is kept apart from DmxChannelList, so
            // the count stays at 2.
            list.SelectedIndex = list.Items.Count - 1;
            Ok(f);

            Assert.Equal(2, g.DmxChannelList.Count);
            Assert.NotNull(g.MasterChannel);
        });

        [Fact]
        public void EditChannel_SavesValuesAndObjects() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxChannelData ch = AddGroup(1).DmxChannelList[0];
            Form f = Menu<EditDmxChannelForm>(Node(ch), Cm.CmDmxChannelEdit);
            Get<TextBox>(f, "textBox_Name").Text = "Spot";
            // Index 1 maps to DmxChannelType.Green.
            Get<ComboBox>(f, "comboBox_Typ").SelectedIndex = 1;
            // Min not below max keeps OK off, also when the switch values change to a valid pair.
            Get<NumericUpDown>(f, "numericUpDown_Min").Value = 255;
            Get<NumericUpDown>(f, "numericUpDown_Wert1").Value = 200;
            Assert.False(Get<Button>(f, "btn_Ok").Enabled);
            // The switch values are set again after the min value. The valid min and max are
            // entered only after them, so OK is enabled at the end.
            Get<NumericUpDown>(f, "numericUpDown_Wert0").Value = 10;
            Get<NumericUpDown>(f, "numericUpDown_Wert1").Value = 200;
            Get<NumericUpDown>(f, "numericUpDown_Min").Value = 5;
            Get<NumericUpDown>(f, "numericUpDown_Max").Value = 250;
            Get<NumericUpDown>(f, "numericUpDown_DimUp").Value = 3;
            // Index 1 maps to DmxChDimBehavior.UseStoredValue.
            Get<ComboBox>(f, "comboBox_Anspr1Bit").SelectedIndex = 1;
            Get<CheckBox>(f, "checkBox_Value").Checked = true;
            Ok(f);

            Assert.Equal("Spot", ch.Description);
            Assert.Equal(DmxChannelType.Green, ch.ChannelType);
            // 10, 200, 5, 250 and 3 are the values from the dialog, in the order the spin boxes
            // were set.
            Assert.Equal(new ushort[] { 10, 200, 5, 250, 3 }, new[] { ch.TransValue0, ch.TransValue1, ch.MinLimit, ch.MaxLimit, ch.DimUp });
            Assert.Equal(DmxChDimBehavior.UseStoredValue, ch.DimBehavior1Bit);
            Assert.Contains(ch.KnxObjectDataList, o => o.ObjectType == KnxObjectType.Value);
        });

        [Fact]
        public void EditMasterChannel_SavesValuesAndObjects() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxChannelData m = AddGroup(3).MasterChannel;
            Form f = Menu<EditDmxMasterChannelForm>(Node(m), Cm.CmDmxMasterChEdit);
            Get<TextBox>(f, "textBox_Name").Text = "Alle";
            Get<NumericUpDown>(f, "numericUpDown_DimDown").Value = 7;
            // Checking State adds a Status object to the master.
            Get<CheckBox>(f, "checkBox_State").Checked = true;
            Ok(f);

            Assert.Equal("Alle", m.Description);
            Assert.Equal(7, m.DimDown);
            Assert.Contains(m.KnxObjectDataList, o => o.ObjectType == KnxObjectType.Status);
        });

        [Fact]
        public void DeleteChannelAndMaster() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxGroupData g = AddGroup(3);
            // A type 3 group has three channels and a master channel. The same menu item deletes
            // both kinds, leaving two channels and no master.
            Ok(Menu<DelDmxChannelForm>(Node(g.DmxChannelList[2]), Cm.CmDmxChannelDel));
            Ok(Menu<DelDmxChannelForm>(Node(g.MasterChannel), Cm.CmDmxChannelDel));

            Assert.Equal(2, g.DmxChannelList.Count);
            Assert.Null(g.MasterChannel);
        });

        [Fact]
        public void ChannelNumberInUse_MarksTreeAndBlocksExport() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            // Two type 0 groups get start channels 1 and 2. Setting the second group's channel to
            // 1 clashes with the first group.
            AddGroup(0);
            DmxChannelData ch = AddGroup(0).DmxChannelList[0];
            Form f = Menu<EditDmxChannelForm>(Node(ch), Cm.CmDmxChannelEdit);
            Get<NumericUpDown>(f, "numericUpDown_ChNr").Value = 1;
            Ok(f);

            // The clash marks the node as overlaid and stops the project from being exported.
            Assert.True(((NodePropertyDmx)Node(ch).Tag).Overlaid);
            Assert.False(KnxUi.Logic.Exportable);
        });

        [Fact]
        public void ObjectLimit_RefusesNewObjectsWithMessage() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxChannelData full = AddGroup(0).DmxChannelList[0];
            // Switch objects are added straight to the other channel until the project counts 1024
            // objects. Enabling dimming on ch then adds nothing and shows a message instead.
            DmxChannelData ch = AddGroup(0).DmxChannelList[0];
            while (Dc.CountKNXObjects() < 1024) DcDmx.AddObjectDataToChannel(Dpt.Schalter, 1, KnxObjectType.Switch, full);
            Form f = Menu<EditDmxChannelForm>(Node(ch), Cm.CmDmxChannelEdit);
            Get<CheckBox>(f, "checkBox_Dimming").Checked = true;
            Ok(f);

            Assert.Single(ch.KnxObjectDataList);
            Assert.NotEmpty(KnxUi.Messages);
        });
    }
}
