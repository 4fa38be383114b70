using System;
using System.IO;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using Xunit;

namespace WelraTia.Ett.Tests.Data
{
    // Both tests use the DataConnector singletons, as MainLogic does.
    [Collection("DataConnector")]
    public class ProjectFileTests
    {
        private readonly DataConnector m_DCon = DataConnector.GetInstance();
        private readonly DataConnectorDmx m_DConDmx = DataConnectorDmx.GetInstance();

        private static string TempFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ett-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "project.dmxgw3");
        }

        private void SaveAndLoad(string path)
        {
            Assert.True(m_DCon.PersistAllData(path));
            Assert.False(m_DCon.IsDirty);
            m_DCon.ClearProject();
            Assert.True(m_DCon.GetDataFromPersistence(path));
        }

        [Fact]
        public void ProjectSavedToFileLoadsBackWithGroupsChannelsObjectsAndAddresses()
        {
            m_DCon.ClearProject();
            m_DCon.AddMainGroup(AddressCalc.MainGroupAsFullAdress(1), "Licht");
            m_DCon.AddMidGroup(AddressCalc.MidGroupAsFullAdress(1, 2), "EG");
            ushort full = AddressCalc.FullAddress(1, 2, 3);
            KnxAddressData address = m_DCon.AddAddress(full, Dpt.Wert, "Rot");

            DmxGroupData group = m_DConDmx.BuildGroup(DmxGroupTyp.RGB, (ushort)m_DConDmx.GetFirstFreeDmxGroup(), true);
            Assert.True(m_DConDmx.DmxRootAddGroup(group));
            DmxChannelData direct = m_DConDmx.BuildChannelData(group, "Direkt", DmxChannelType.Direct);
            Assert.True(m_DConDmx.DmxGroupDataAddChannelList(group, direct));
            KnxObjectData red = group.DmxChannelList[0].KnxObjectDataList[0];
            Assert.True(m_DCon.KnxObjDataAddKnxAddressData(red, address));
            m_DCon.SetKnxObjDataTransmAddressData(red, address);
            m_DConDmx.InitLimits(1);

            SaveAndLoad(TempFile());

            DataRoot root = m_DCon.GetDataRoot();
            Assert.Equal(DmxGatewayMode.Master, m_DCon.GetDmxGatewayMode());
            Assert.Equal("Licht", m_DCon.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(1)).Name);
            Assert.Equal("EG", m_DCon.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(1, 2)).Name);
            KnxAddressData loadedAddress = m_DCon.GetAdressDataFromAdress(full);
            Assert.Equal("Rot", loadedAddress.Name);
            Assert.Equal(Dpt.Wert, loadedAddress.Dpt);

            DmxGroupData loaded = Assert.Single(root.DmxDataRoot.DmxGroupDataList);
            Assert.Equal("RGB", loaded.Description);
            Assert.Equal(2102, loaded.MasterChannel.KnxObjectDataList[0].ObjectNumber);
            Assert.Equal(new[] { DmxChannelType.Red, DmxChannelType.Green, DmxChannelType.Blue, DmxChannelType.Direct },
                loaded.DmxChannelList.ConvertAll(c => c.ChannelType).ToArray());
            Assert.Equal(new[] { 1, 2, 3, 4 }, loaded.DmxChannelList.ConvertAll(c => (int)c.ChannelNumber).ToArray());
            Assert.Equal(new[] { 2, 6, 10, 12 }, loaded.DmxChannelList.ConvertAll(c => (int)c.KnxObjectDataList[0].ObjectNumber).ToArray());

            // The object's link is the same address object as in the address list.
            KnxObjectData loadedRed = loaded.DmxChannelList[0].KnxObjectDataList[0];
            Assert.Same(loadedAddress, Assert.Single(loadedRed.AssociatedKnxAdressList));
            Assert.Same(loadedAddress, loadedRed.TransmittingKnxAdress);
            Assert.Single(m_DCon.CheckAddressForAssociation(loadedAddress));
            Assert.Single(root.LimitListe);
        }

        [Fact]
        public void RefusedAddressAndGroupAreNotInTheSavedProject()
        {
            m_DCon.ClearProject();
            ushort full = AddressCalc.FullAddress(0, 0, 1);
            m_DCon.AddAddress(full, Dpt.Schalter, "Erste");
            Assert.Null(m_DCon.AddAddress(full, Dpt.Wert, "Zweite"));

            // 1024 one-object groups fill the object limit; the next group is refused.
            for (int i = 0; i < 1024; i++)
            {
                Assert.True(m_DConDmx.DmxRootAddGroup(m_DConDmx.BuildGroup(DmxGroupTyp.Switch, 1, false)));
            }
            Assert.False(m_DConDmx.DmxRootAddGroup(m_DConDmx.BuildGroup(DmxGroupTyp.Switch, 1, false)));

            SaveAndLoad(TempFile());

            Assert.Equal("Erste", Assert.Single(m_DCon.GetAllKnxAdresses()).Value.Name);
            Assert.Equal(1024, m_DCon.CountKNXObjects());
        }
    }
}
