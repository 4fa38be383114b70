/*
 * Drives the KNX tree in free-layer mode through its context menus and dialogs. In this mode a
 * range is a start number plus a size, and an address is a plain number. Each test runs its body
 * on the UI thread via Run. It starts either from an empty project made by New or from Seed's
 * data-built tree, then checks both the data connector and the tree nodes. Refusals are counted
 * through Messages, which holds the captions of the message boxes that KnxUi closes.
 */
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using Xunit;
using static WelraTia.Ett.Tests.Knx.KnxUi;

namespace WelraTia.Ett.Tests.Knx
{
    /// <summary>
    /// Every KNX test class shares this collection, which KnxUi defines with parallelization off,
    /// because they all drive one main window and one data singleton.
    /// </summary>
    [Collection("Knx")]
    public class FreeLayerTests
    {
        /// <summary>Range 1000..1099 holding range 1010..1019 with address 1015.</summary>
        private static KnxAddressData Seed()
        {
            New(GroupAddressMode.FreeLayer);
            KnxRangeData top = Dc.AddTopLevelFreeRange(1000, 100, "Etage");
            Dc.AddRangeToRange(top, new KnxRangeData(1010) { Size = 10, Name = "Flur" });
            KnxAddressData a = Dc.AddAddress(1015, Dpt.Schalter, "Licht");
            // Node and Addr search tree nodes rather than the data, so the tree is rebuilt after
            // the data calls. The top range covers 1000..1099, the sub range 1010..1019, and 1015
            // falls inside the sub range.
            KnxUi.Logic.RefreshKnxTree();
            return a;
        }

        [Fact]
        public void AddRangeSubRangeAndAddress()
        {
            Run(() =>
            {
                New(GroupAddressMode.FreeLayer);
                // From the root this entry makes a top-level range; picked on a range node
                // (below), the same entry makes a sub range, whose node must end up as that
                // range's child.
                var f = Menu<AddKnxFreeRangeForm>(Root, "KnxFreeAdd");
                var v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1000);
                v.SetSize(100);
                v.SetName("Etage");
                Ok(f);
                // Closed by hand before the next pick, since Menu returns the last open dialog of
                // the requested type.
                f.Close();
                Assert.NotNull(Node(RangeTyp.FreeGroup, 1000));

                f = Menu<AddKnxFreeRangeForm>(Node(RangeTyp.FreeGroup, 1000), "KnxFreeAdd");
                v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1010);
                v.SetSize(10);
                v.SetName("Flur");
                Ok(f);
                f.Close();
                Assert.Same(Node(RangeTyp.FreeGroup, 1000), Node(RangeTyp.FreeGroup, 1010).Parent);

                f = Menu<AddKnxFreeRangeForm>(Node(RangeTyp.FreeGroup, 1010), "KnxFreeNodeAdd");
                v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1012);
                // Dpt index 0 of the dialog's list is stored as Dpt.Schalter, as checked below;
                // 1012 lies inside 1010..1019, so its node is expected under that range.
                v.SetDmxSelectedDpt(0);
                v.SetName("Licht");
                Ok(f);
                Assert.Equal(Dpt.Schalter, Dc.GetAdressDataFromAdress(1012).Dpt);
                Assert.Same(Node(RangeTyp.FreeGroup, 1010), Addr(1012).Parent);
                NoMessages();
            });
        }

        [Fact]
        public void RangesThatDoNotFitAreRefusedWithMessage()
        {
            Run(() =>
            {
                // Four changes, three of them refused. Start 1090 with size 20 ends at 1109, past
                // the parent's last number 1099. Top-level 1099 collides with the end of
                // 1000..1099. 1100..1109 fits. Moving the 1010 range to 1095 would end at 1104,
                // outside its parent.
                Seed();
                var f = Menu<AddKnxFreeRangeForm>(Node(RangeTyp.FreeGroup, 1000), "KnxFreeAdd");
                var v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1090);
                v.SetSize(20);
                Ok(f);
                f.Close();
                // Both ends of a range belong to it: 1099 is taken, 1100 is free.
                f = Menu<AddKnxFreeRangeForm>(Root, "KnxFreeAdd");
                v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1099);
                v.SetSize(10);
                Ok(f);
                f.Close();
                f = Menu<AddKnxFreeRangeForm>(Root, "KnxFreeAdd");
                v = (IAddKnxFreeRange)f.Controls[0];
                v.SetStartAddress(1100);
                v.SetSize(10);
                Ok(f);
                f.Close();
                var e = Menu<EditKnxFreeRangeForm>(Node(RangeTyp.FreeGroup, 1010), "KnxFreeEdit");
                ((IEditKnxFreeRange)e.Controls[0]).SetStartAdress(1095);
                Ok(e);
                // One message per refusal; the sub range whose move was refused keeps its size 10
                // and its start 1010.
                Assert.Equal(3, Messages.Count);
                Assert.Null(Node(RangeTyp.FreeGroup, 1090));
                Assert.Null(Node(RangeTyp.FreeGroup, 1099));
                Assert.NotNull(Node(RangeTyp.FreeGroup, 1100));
                Assert.Equal(10, Dc.GetRangeAtDepth(1010, 3).Size);
                Assert.Null(Node(RangeTyp.FreeGroup, 1095));
            });
        }

        [Fact]
        public void EditRangeAndAddress()
        {
            Run(() =>
            {
                Seed();
                // Growing the top range to 200 makes it cover 1000..1199, which the address move
                // below relies on.
                var f = Menu<EditKnxFreeRangeForm>(Node(RangeTyp.FreeGroup, 1000), "KnxFreeEdit");
                var v = (IEditKnxFreeRange)f.Controls[0];
                v.SetSize(200);
                v.SetName("OG");
                Ok(f);
                KnxRangeData top = Dc.GetRangeAtDepth(1000, 2);
                Assert.Equal(200, top.Size);
                Assert.Equal("OG", top.Name);

                f = Menu<EditKnxFreeRangeForm>(Addr(1015), "KnxFreeNodeEdit");
                v = (IEditKnxFreeRange)f.Controls[0];
                // 1150 lies outside 1010..1019 but inside the enlarged top range, so the address
                // node is expected directly under 1000; Dpt index 2 is stored as Dpt.Wert.
                v.SetStartAdress(1150);
                v.SetDmxSelectedDpt(2);
                Ok(f);
                Assert.Null(Dc.GetAdressDataFromAdress(1015));
                Assert.Equal(Dpt.Wert, Dc.GetAdressDataFromAdress(1150).Dpt);
                Assert.Same(Node(RangeTyp.FreeGroup, 1000), Addr(1150).Parent);
                NoMessages();
            });
        }

        [Fact]
        public void DeleteRangeRemovesItsAddressesAndLinks()
        {
            Run(() =>
            {
                KnxAddressData a = Seed();
                // The address is linked to a DMX channel, so deleting the range must also drop
                // that link; the tree is rebuilt afterwards.
                var ch = Bind(a);
                KnxUi.Logic.RefreshKnxTree();
                var f = Menu<DeleteKnxElementForm>(Node(RangeTyp.FreeGroup, 1000), "KnxFreeDelete");
                // Before OK, the delete dialog lists what will go: the address name and the
                // description of the linked channel.
                string preview = f.Controls.Find("textBox_Elements", true)[0].Text;
                Assert.Contains("Licht", preview);
                Assert.Contains(ch.Description, preview);
                Ok(f);
                Assert.Null(Node(RangeTyp.FreeGroup, 1000));
                Assert.Null(Dc.GetAdressDataFromAdress(1015));
                Assert.False(IsBound(ch, 1015));
            });
        }
    }
}
