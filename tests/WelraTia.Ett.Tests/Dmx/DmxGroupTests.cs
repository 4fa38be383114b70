/*
 * Adds, edits, drags and deletes DMX groups through the project tree and the dialogs. It also
 * saves groups of each type, loads them back, and checks that they survive the round trip.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Tests.Knx;
using Xunit;
using static WelraTia.Ett.Tests.Dmx.DmxUi;
using Cm = WelraTia.Ett.Logic.ContextMenuItem.CmDmxTyp;

namespace WelraTia.Ett.Tests.Dmx
{
    /// <summary>Jobs on DMX groups: add, edit, move, delete.</summary>
    [Collection("Knx")]
    public class DmxGroupTests
    {
        [Fact]
        public void AddGroupOfEachType_ShowsItsChannelsAndIsSaved() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            // Adds one group of each type from 0 to 4.
            for (int i = 0; i < 5; i++) AddGroup(i);
            string file = Path.GetTempFileName();
            // Saving, starting a new project and loading the file means the asserts check loaded
            // data, not the groups built here.
            KnxUi.Logic.SaveProject(file);
            New(DmxGatewayMode.Master);
            Assert.True(KnxUi.Logic.LoadProject(file));
            File.Delete(file);

            // Groups follow each other without gaps. The start channels are 1, 2, 3, 4, and then 4
            // + 3 = 7 after the three-channel group.
            Assert.Equal(new[] { 1, 1, 1, 3, 4 }, Groups.Select(g => g.DmxChannelList.Count));
            Assert.Equal(new ushort[] { 1, 2, 3, 4, 7 }, Groups.Select(g => g.StartChannel));
            Assert.True(Groups[3].MasterChannel != null && Groups[4].MasterChannel != null);
            // The node of the type 4 group has five child nodes, against four entries in
            // DmxChannelList.
            Assert.Equal(5, Node(Groups[4]).Nodes.Count);
        });

        [Fact]
        public void EditGroup_RenamesAndRenumbersChannels() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxGroupData g = AddGroup(3);
            Form f = Menu<EditDmxGroupForm>(Node(g), Cm.CmDmxGroupEdit);
            Get<TextBox>(f, "textBox_name").Text = "Bühne";
            // A start channel of 10 renumbers the three channels to 10, 11 and 12.
            Get<NumericUpDown>(f, "numericUpDown_StartChannel").Value = 10;
            Ok(f);

            Assert.Equal(new ushort[] { 10, 11, 12 }, g.DmxChannelList.Select(c => c.ChannelNumber));
            Assert.Contains("'Bühne'", Node(g).Text);
        });

        [Fact]
        public void DragGroupOntoGroup_MovesItBehind() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxGroupData a = AddGroup(0), b = AddGroup(1), c = AddGroup(2);
            // Dropping c onto a puts c directly behind a, which gives the order a, c, b.
            Drag(Node(c), Node(a));

            Assert.Equal(new[] { a, c, b }, Groups);
        });

        [Fact]
        public void DeleteGroup_RemovesItFromTreeAndProject() => KnxUi.Run(() =>
        {
            New(DmxGatewayMode.Master);
            DmxGroupData g = AddGroup(4);
            Ok(Menu<DelDmxGroupForm>(Node(g), Cm.CmDmxGroupDel));

            Assert.Empty(Groups);
            // Node(null) gives the node the groups hang under, which is now empty.
            Assert.Empty(Node(null).Nodes);
        });
    }
}
