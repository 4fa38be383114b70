/*
 * Works on the KNX objects of a DMX channel. Each test takes the first object of a new type 0
 * group and creates group addresses with Address. It links them by dialog or by dragging address
 * nodes onto the object node, then checks the object's links and the tree.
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
    /// <summary>Jobs on a channel's KNX objects and their group addresses.</summary>
    [Collection("Knx")]
    public class DmxObjectTests
    {
        /// <summary>
        /// Starts a new project and returns the first KNX object of the single channel of a type 0
        /// group.
        /// </summary>
        static KnxObjectData SwitchObject()
        {
            New(DmxGatewayMode.Master);
            return AddGroup(0).DmxChannelList[0].KnxObjectDataList[0];
        }

        [Fact]
        public void EditObject_SavesFlags() => KnxUi.Run(() =>
        {
            KnxObjectData o = SwitchObject();
            Form f = Menu<EditDmxObjectForm>(Node(o), Cm.CmDmxObjectEdit);
            Get<CheckBox>(f, "checkBox_Read").Checked = !o.FlagRead;
            // The expected value is the flag before OK, inverted, as the check box was set.
            bool read = !o.FlagRead;
            Ok(f);

            Assert.Equal(read, o.FlagRead);
        });

        [Fact]
        public void LinkByDialog_OffersFittingAddressesOnly() => KnxUi.Run(() =>
        {
            KnxObjectData o = SwitchObject();
            // Of the two addresses, only the one without a data type is listed, so a Dimmer
            // address does not fit this object.
            Address(2049, Dpt.Dimmer);
            KnxAddressData a = Address(2050, Dpt.None);
            Form f = Menu<AddDmxGroupAddressForm>(Node(o), Cm.CmDmxGroupAddressAdd);
            Assert.Equal(1, Get<DataGridView>(f, "dataGridView_AddressTable").RowCount);
            Ok(f);

            // The linked address becomes the transmitting one and takes the object's Dpt.Schalter.
            Assert.Same(a, o.TransmittingKnxAdress);
            Assert.Equal(Dpt.Schalter, a.Dpt);
            // The first child of the object node holds the linked address.
            Assert.Same(a, ((NodePropertyDmx)Node(o).Nodes[0].Tag).DataObject);
        });

        [Fact]
        public void LinkByDrag_TakesMatchingAddressOnly() => KnxUi.Run(() =>
        {
            KnxObjectData o = SwitchObject();
            KnxAddressData wrong = Address(2049, Dpt.Dimmer), fit = Address(2050, Dpt.Schalter);
            // The Dimmer address is refused on drop, and the Schalter address is taken.
            Drag(KnxUi.Addr(2049), Node(o));
            Drag(KnxUi.Addr(2050), Node(o));

            Assert.Equal(new[] { fit }, o.AssociatedKnxAdressList);
        });

        [Fact]
        public void SetTransmittingAddress() => KnxUi.Run(() =>
        {
            KnxObjectData o = SwitchObject();
            // Addresses without a data type are accepted when dragged.
            Address(2049, Dpt.None); Address(2050, Dpt.None);
            Drag(KnxUi.Addr(2049), Node(o));
            Drag(KnxUi.Addr(2050), Node(o));
            KnxAddressData second = o.AssociatedKnxAdressList[1];
            // The menu item makes the clicked address node the transmitting address.
            Click(Node(second), Cm.CmTransmitting);

            Assert.Same(second, o.TransmittingKnxAdress);
        });

        [Fact]
        public void DecoupleAddress() => KnxUi.Run(() =>
        {
            KnxObjectData o = SwitchObject();
            Address(2049, Dpt.None);
            Drag(KnxUi.Addr(2049), Node(o));
            // Decoupling the only address leaves the object with no links and no transmitting
            // address.
            Ok(Menu<DecoupleSubGroupForm>(Node(o.AssociatedKnxAdressList[0]), Cm.CmDmxSubGroupDecouple));

            Assert.Empty(o.AssociatedKnxAdressList);
            Assert.Null(o.TransmittingKnxAdress);
        });
    }
}
