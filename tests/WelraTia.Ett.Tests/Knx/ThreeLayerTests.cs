/*
 * Tests three-layer group addresses (main/mid/sub) through the KNX tree's menus, dialogs and drag
 * handlers, all reached via KnxUi. Seed builds main 1, mid 1/2 and address 1/2/3 through the data
 * connector and rebuilds the tree. The tests then add, edit, drag or delete, and check data, tree
 * nodes and DMX channel links together. One test also saves the project and loads it back into a
 * fresh one. Refused edits show up as captions in Messages.
 */
using System.IO;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using Xunit;
using static WelraTia.Ett.Tests.Knx.KnxUi;

namespace WelraTia.Ett.Tests.Knx
{
    [Collection("Knx")]
    public class ThreeLayerTests
    {
        /// <summary>
        /// Full address of 1/2/3, the address that Seed creates and most tests act on.
        /// </summary>
        private static readonly ushort A123 = AddressCalc.FullAddress(1, 2, 3);

        /// <summary>Main 1, mid 1/2 and address 1/2/3 (Dimmer) made through the data, tree refreshed.</summary>
        private static KnxAddressData Seed()
        {
            New(GroupAddressMode.TrippleLayer);
            Dc.AddMainGroup(AddressCalc.MainGroupAsFullAdress(1), "Haus");
            Dc.AddMidGroup(AddressCalc.MidGroupAsFullAdress(1, 2), "Licht");
            KnxAddressData a = Dc.AddAddress(A123, Dpt.Dimmer, "Flur");
            KnxUi.Logic.RefreshKnxTree();
            return a;
        }

        [Fact]
        public void AddMainMidAndAddressShowsInTreeAndSavedProject()
        {
            Run(() =>
            {
                New(GroupAddressMode.TrippleLayer);
                // Main groups are added from the root's menu, mid groups from a main node and
                // addresses from a mid node, each level with its own entry name.
                var f = Menu<AddKnxGroupForm>(Root, "KnxParentNodeAdd");
                var v = (IAddKnxGroup)f.Controls[0];
                v.SetMainAdress(20);
                v.SetName("Haus");
                Ok(f);
                f.Close();
                ushort main = AddressCalc.MainGroupAsFullAdress(20);
                Assert.Equal("Haus", Dc.GetRangeDataMain3LayerByAdress(main).Name);

                f = Menu<AddKnxGroupForm>(Node(RangeTyp.MainGroup, main), "KnxMiddleGroupAdd");
                v = (IAddKnxGroup)f.Controls[0];
                v.SetMidAdress(2);
                Ok(f);
                f.Close();
                ushort mid = AddressCalc.MidGroupAsFullAdress(20, 2);
                Assert.NotNull(Dc.GetRangeDataMid3LayerByAdress(mid));

                f = Menu<AddKnxGroupForm>(Node(RangeTyp.MidGroup, mid), "KnxNodeAdd");
                v = (IAddKnxGroup)f.Controls[0];
                v.SetSubAdress(3);
                // Dpt index 1 is stored as Dpt.Dimmer, which the check after reloading expects.
                v.SetDmxSelectedDpt(1);
                v.SetName("Dimmer Flur");
                Ok(f);
                ushort full = AddressCalc.FullAddress(20, 2, 3);
                Assert.NotNull(Addr(full));
                NoMessages();

                string file = Path.Combine(Path.GetTempPath(), "knx3.dmxgw3");
                KnxUi.Logic.SaveProject(file);
                // The project is cleared before the saved file is loaded, so the name and Dpt read
                // back come from the file and not from memory.
                New(GroupAddressMode.TrippleLayer);
                Assert.True(KnxUi.Logic.LoadProject(file));
                Assert.Equal(Dpt.Dimmer, Dc.GetAdressDataFromAdress(full).Dpt);
                Assert.Equal("Dimmer Flur", Dc.GetAdressDataFromAdress(full).Name);
            });
        }

        [Fact]
        public void EditAddressChangesNameDptAndNumber()
        {
            Run(() =>
            {
                KnxAddressData a = Seed();
                var f = Menu<EditKnxGroupForm>(Addr(A123), "KnxNodeEdit");
                var v = (IEditKnxGroup)f.Controls[0];
                // Changing sub 3 to 9 is expected to move the same data object to 1/2/9
                // (Assert.Same), to take Dpt index 2 as Dpt.Wert and to hide the dialog after OK.
                v.SetSubAddress(9);
                v.SetName("Bad");
                v.SetDmxSelectedDpt(2);
                Ok(f);
                ushort moved = AddressCalc.FullAddress(1, 2, 9);
                Assert.Null(Dc.GetAdressDataFromAdress(A123));
                Assert.Same(a, Dc.GetAdressDataFromAdress(moved));
                Assert.Equal(Dpt.Wert, a.Dpt);
                Assert.Equal("Bad", a.Name);
                Assert.NotNull(Addr(moved));
                Assert.False(f.Visible);
            });
        }

        [Fact]
        public void EditMainGroupAbove15MovesIt()
        {
            Run(() =>
            {
                Seed();
                Dc.AddMainGroup(AddressCalc.MainGroupAsFullAdress(20), "Garten");
                KnxUi.Logic.RefreshKnxTree();
                var f = Menu<EditKnxGroupForm>(Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(20)), "KnxGroupEdit");
                var v = (IEditKnxGroup)f.Controls[0];
                // The edit dialog opens filled with the node's current main number 20; moving it
                // to 21 keeps the name and leaves no group at 20.
                Assert.Equal(20, v.GetActualMainGr());
                v.SetMainAddress(21);
                Ok(f);
                Assert.Null(Dc.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(20)));
                Assert.Equal("Garten", Dc.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(21)).Name);
            });
        }

        [Fact]
        public void EditToOccupiedNumberShowsMessageAndKeepsBoth()
        {
            Run(() =>
            {
                Seed();
                Dc.AddAddress(AddressCalc.FullAddress(1, 2, 4), Dpt.Dimmer, "Treppe");
                KnxUi.Logic.RefreshKnxTree();
                var f = Menu<EditKnxGroupForm>(Addr(A123), "KnxNodeEdit");
                ((IEditKnxGroup)f.Controls[0]).SetSubAddress(4);
                Ok(f);
                Assert.Single(Messages);
                Assert.Equal("Flur", Dc.GetAdressDataFromAdress(A123).Name);
                Assert.Equal("Treppe", Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(1, 2, 4)).Name);
            });
        }

        [Fact]
        public void DragAddressOntoOtherMidMovesItWithItsLink()
        {
            Run(() =>
            {
                KnxAddressData a = Seed();
                // Binding to a channel makes the link part of the move: the address keeps sub
                // number 3 under the new mid 1/5, and the channel is expected to point at 1/5/3.
                var ch = Bind(a);
                Dc.AddMidGroup(AddressCalc.MidGroupAsFullAdress(1, 5), "Rollo");
                KnxUi.Logic.RefreshKnxTree();
                Drag(Addr(A123), Node(RangeTyp.MidGroup, AddressCalc.MidGroupAsFullAdress(1, 5)));
                ushort moved = AddressCalc.FullAddress(1, 5, 3);
                Assert.Null(Dc.GetAdressDataFromAdress(A123));
                Assert.NotNull(Addr(moved));
                Assert.True(IsBound(ch, moved));
            });
        }

        [Fact]
        public void DragAddressOntoTakenNumberMergesKeepingLinks()
        {
            Run(() =>
            {
                KnxAddressData a = Seed();
                var ch = Bind(a);
                // 1/5/3 already exists, so dropping 1/2/3 onto mid 1/5 merges the two: 1/2/3
                // disappears and the channel's link is expected on the existing 1/5/3.
                Dc.AddAddress(AddressCalc.FullAddress(1, 5, 3), Dpt.Dimmer, "Ziel");
                KnxUi.Logic.RefreshKnxTree();
                Drag(Addr(A123), Node(RangeTyp.MidGroup, AddressCalc.MidGroupAsFullAdress(1, 5)));
                Assert.Null(Dc.GetAdressDataFromAdress(A123));
                Assert.True(IsBound(ch, AddressCalc.FullAddress(1, 5, 3)));
            });
        }

        [Fact]
        public void DragMidGroupOntoOtherMainMovesIt()
        {
            Run(() =>
            {
                Seed();
                Dc.AddMainGroup(AddressCalc.MainGroupAsFullAdress(4), "Keller");
                KnxUi.Logic.RefreshKnxTree();
                // Dropping mid 1/2 onto main 4 keeps the mid and sub numbers, so the seeded 1/2/3
                // is expected at 4/2/3 in both data and tree.
                Drag(Node(RangeTyp.MidGroup, AddressCalc.MidGroupAsFullAdress(1, 2)), Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(4)));
                Assert.Null(Dc.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(1, 2)));
                Assert.NotNull(Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(4, 2, 3)));
                Assert.NotNull(Addr(AddressCalc.FullAddress(4, 2, 3)));
            });
        }

        [Fact]
        public void DeleteMainGroupPreviewsAndRemovesAddressesAndLinks()
        {
            Run(() =>
            {
                KnxAddressData a = Seed();
                var ch = Bind(a);
                KnxUi.Logic.RefreshKnxTree();
                // The delete dialog previews the address name and the bound channel's description;
                // OK then removes the group, the address, the link and the tree node.
                var f = Menu<DeleteKnxElementForm>(Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(1)), "KnxGroupDelete");
                string preview = f.Controls.Find("textBox_Elements", true)[0].Text;
                Assert.Contains("Flur", preview);
                Assert.Contains(ch.Description, preview);
                Ok(f);
                Assert.Null(Dc.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(1)));
                Assert.Null(Dc.GetAdressDataFromAdress(A123));
                Assert.False(IsBound(ch, A123));
                Assert.Null(Addr(A123));
            });
        }
    }
}
