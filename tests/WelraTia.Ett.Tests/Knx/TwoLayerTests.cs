/*
 * Tests two-layer group addresses, a main group plus one sub number, through the KNX tree's menus
 * and dialogs. It also checks that the same data is shown in each of the three address formats
 * when the mode changes. Data is built either through the dialogs or directly, followed by a tree
 * refresh.
 */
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
    public class TwoLayerTests
    {
        [Fact]
        public void AddMainGroupAndAddress()
        {
            Run(() =>
            {
                New(GroupAddressMode.DoubleLayer);
                var f = Menu<AddKnxGroupForm>(Root, "KnxParentNodeAdd");
                var v = (IAddKnxGroup)f.Controls[0];
                v.SetMainAdress(3);
                v.SetName("EG");
                Ok(f);
                f.Close();
                Assert.NotNull(Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(3)));

                // In two-layer mode addresses are added straight under a main group through their
                // own entry, and sub number 1000 is accepted; Dpt index 2 is stored as Dpt.Wert.
                f = Menu<AddKnxGroupForm>(Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(3)), "KnxMainNodeAdd");
                v = (IAddKnxGroup)f.Controls[0];
                v.SetSubAdress(1000);
                v.SetDmxSelectedDpt(2);
                v.SetName("Wert");
                Ok(f);
                ushort full = AddressCalc.FullAddress(3, 1000);
                Assert.Equal(Dpt.Wert, Dc.GetAdressDataFromAdress(full).Dpt);
                Assert.Same(Node(RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(3)), Addr(full).Parent);
                NoMessages();
            });
        }

        [Fact]
        public void EditAddressAndMainGroupAbove15()
        {
            Run(() =>
            {
                New(GroupAddressMode.DoubleLayer);
                ushort main20 = AddressCalc.MainGroupAsFullAdress(20);
                Dc.AddMainGroup(main20, "Garten");
                Dc.AddAddress(AddressCalc.FullAddress(20, 1000), Dpt.Schalter, "Tor");
                KnxUi.Logic.RefreshKnxTree();

                var f = Menu<EditKnxGroupForm>(Addr(AddressCalc.FullAddress(20, 1000)), "KnxNodeEdit");
                var v = (IEditKnxGroup)f.Controls[0];
                // Sub 1000 becomes 1500; moving main group 20 to 21 afterwards carries the address
                // along to 21/1500.
                v.SetSubAddress(1500);
                v.SetName("Tor 2");
                Ok(f);
                Assert.Equal("Tor 2", Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(20, 1500)).Name);

                f = Menu<EditKnxGroupForm>(Node(RangeTyp.MainGroup, main20), "KnxGroupEdit");
                v = (IEditKnxGroup)f.Controls[0];
                v.SetMainAddress(21);
                Ok(f);
                Assert.Equal("Garten", Dc.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(21)).Name);
                Assert.NotNull(Addr(AddressCalc.FullAddress(21, 1500)));
                NoMessages();
            });
        }

        [Fact]
        public void SwitchingModeShowsTheTreeInEachFormat()
        {
            Run(() =>
            {
                New(GroupAddressMode.TrippleLayer);
                ushort full = AddressCalc.FullAddress(1, 2, 3);
                Dc.AddAddress(full, Dpt.Schalter, "X");
                Dc.AddTopLevelFreeRange(2500, 100, "Frei");
                KnxUi.Logic.RefreshKnxTree();
                Assert.StartsWith("(1/2/3)", Addr(full).Text);
                // Setting the mode re-displays the tree with no refresh call. In two layers, mid 2
                // and sub 3 merge into one sub number, 2*256+3 = 515, and the address sits at tree
                // level 2, directly under its main group.
                KnxUi.Logic.GrpAddrMode = GroupAddressMode.DoubleLayer;
                Assert.StartsWith("(1/515)", Addr(full).Text);
                Assert.Equal(2, Addr(full).Level);
                // In free mode the full number is shown: 1/2/3 is 1*2048 + 515 = 2563, which lies
                // in the range 2500..2599, so that range's node is its parent.
                KnxUi.Logic.GrpAddrMode = GroupAddressMode.FreeLayer;
                Assert.StartsWith("(" + full + ")", Addr(full).Text);
                Assert.Same(Node(RangeTyp.FreeGroup, 2500), Addr(full).Parent);
            });
        }
    }
}
