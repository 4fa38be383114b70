/*
 * Compiles the project held by the data connectors into a list of download blocks, each an
 * ETTGwData pairing a start address in gateway memory with the bytes to write there. BuildDlData
 * chooses the master layout or the slave layout from the gateway mode. An empty project always
 * uses the master layout, built from empty connector instances. Each layout builds its tables in
 * an order where later tables look up the keys of earlier ones: parameters, then groups, then
 * objects, then references to objects. State shared between steps lives in fields: m_MasterListe,
 * m_KnxObjects and m_SendingTable. Progress is reported through fireMinorData after each block is
 * added.
 */
using System;
using System.Collections.Generic;

using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Common;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;

using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Dmx;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler
{
	/// <summary>
	/// Holds the connectors and the tables shared by one compile run; the two dictionaries passed
	/// to the constructor belong to the caller and are filled in place.
	/// </summary>
	internal class DMXGw3CompilerGateway
	{
		/// <summary>
		/// Start addresses of the download blocks in gateway memory, used as ETTGwData targets and
		/// as the first keys of the address-keyed dictionaries.
		/// </summary>
		private const int PARAMETER_START_ADDR = 22018;
		private const int CHANNEL_GR_START_ADDR = 17152;
		private const int OBJECTS_START_ADDR = 12004;
		/// <summary>
		/// Same address as OBJECTS_START_ADDR: the master layout writes the KNX object table there
		/// and the slave layout writes the object type table there.
		/// </summary>
		private const int OBJECTS_TYPE_START_ADDR = 12004;
		private const int SENDING_TABLE_START_ADDR = 14080;
		private const int ADDRESSES_START_ADDR = 0;
		private const int CONNECTIONS_START_ADDR = 4002;
		private const int DATASET_QUANTITY_START_ADDR = 22016;
		/// <summary>
		/// Settings region: 1-byte mode at 32768, 1-byte start byte at 32769, then 2-byte fields at
		/// 32770, 32772, 32774 and 32776, and a 1-byte time base at 32778, directly followed by the
		/// min-value table at 32779.
		/// </summary>
		private const int GATEWAYMODE_START_ADDR = 32768;
		private const int STARTBYTE_START_ADDR = 32769;
		private const int SENDING_CHANNEL_QUNTITY_START_ADDR = 32770;
		private const int DELAY_START_ADDR = 32772;
		private const int PHYSICALADDR_START_ADDR = 32774;
		private const int KNX_TELEGRAMRATE_LIMIT_START_ADDR = 32776;
		private const int TIME_BASE_START_ADDR = 32778;
		private const int MIN_VALUE_START_ADDR = 32779;
		private const int MAX_VALUE_START_ADDR = 33291;
		private const int PARAMETER_LIMIT_START_ADDR = 34048;
		private const int PARMETER_MAIL_START_ADDR = 34176;
		private const int RESPONSE_TABLE_START_ADDR = 34304;
		private const int MASTER_TABLE_START_ADDR = 35840;
		private const int INIT_TABLE_START_ADDR = 36608;

		/// <summary>
		/// Master layout. BuildMasterSourceList must run first, because BuildKanalparameter,
		/// BuildMasterList and BuildRückmeldeTab all read m_MasterListe.
		/// </summary>
		private void BuildMasterDlData( List<ETTGwData> sendDataList,
			DMXGw3ProjectDownload projDl )
		{
			// Phase 1
			BuildMasterSourceList();

			projDl.fireMinorData("(1/17)", 5);

			// Phase 2
			EDmxChannelParamDictionary chParams = new EDmxChannelParamDictionary( PARAMETER_START_ADDR );
			// Parameter keys are byte addresses counted from PARAMETER_START_ADDR; their bytes are
			// queued only after PostprocessParameters has written object numbers into them.
			BuildKanalparameter( chParams );

			projDl.fireMinorData("(2/17)", 10);

			// Phase 3
			EDmxChannelGroupDictionary channelGroups = new EDmxChannelGroupDictionary( CHANNEL_GR_START_ADDR );
			// Groups store parameter keys, so the parameters must already exist.
			BuildKanalgruppenliste( chParams, channelGroups );
			// add to dl as late as possible because of dependeds in the knx object list
			sendDataList.Add( new ETTGwData( channelGroups.StartAddress, channelGroups.ByteList ) );

			projDl.fireMinorData("(3/17)", 15);

			// Phase 4
			m_KnxObjects.StartAddress = OBJECTS_START_ADDR;
			// CopyObjectProperties reads the group keys built above to set each object's
			// ChannelGroupItem.
			BuildKnxObjekttabelle( channelGroups, m_KnxObjects );
			// add to dl as late as possible because of dependeds in the knx object list
			sendDataList.Add( new ETTGwData( m_KnxObjects.StartAddress, m_KnxObjects.ByteList ) );

			projDl.fireMinorData("(4/17)", 20);

			// Phase 7
			List<byte> responseByteList = BuildRückmeldeTab( m_KnxObjects, channelGroups, chParams );
			// Response table needs the object keys and the zero-based parameter channel numbers,
			// both complete at this point.
			sendDataList.Add( new ETTGwData( RESPONSE_TABLE_START_ADDR, responseByteList ) );

			projDl.fireMinorData("(5/17)", 25);

			// Phase 5
			PostprocessParameters( chParams, m_KnxObjects );
			// Queued only now, so that the ObjNrSwitch and ObjNrValue fields filled in by
			// PostprocessParameters are part of the byte list.
			sendDataList.Add( new ETTGwData(chParams.StartAddress,  chParams.ByteList) );

			projDl.fireMinorData("(6/17)", 30);

			// Phase 6
			EKnxAddressDictionary knxAddresses = new EKnxAddressDictionary(ADDRESSES_START_ADDR);
			BuildAdresstabelle(knxAddresses);
			sendDataList.Add(new ETTGwData(knxAddresses.StartAddress, knxAddresses.ByteList));

			projDl.fireMinorData("(7/17)", 35);

			// Phase 8
			List<byte> masterByteList = BuildMasterList(channelGroups);
			sendDataList.Add(new ETTGwData(MASTER_TABLE_START_ADDR, masterByteList));

			projDl.fireMinorData("(8/17)", 40);

			// Phase 9
			List<byte> connectionList = BuildVerbindungstabelle( knxAddresses, m_KnxObjects );
			sendDataList.Add(new ETTGwData(CONNECTIONS_START_ADDR, connectionList));

			projDl.fireMinorData("(9/17)", 45);

			// Phase 10
			List<byte> initByteList = BuildInitialisierungstabelle(chParams);
			sendDataList.Add(new ETTGwData(INIT_TABLE_START_ADDR, initByteList));

			projDl.fireMinorData("(10/17)", 50);

			// Number of channel parameter entries, including master parameters, written as two
			// bytes.
			sendDataList.Add(new ETTGwData(DATASET_QUANTITY_START_ADDR,
				TypeConvert.Int32To2ByteList(chParams.Count, ByteOrder.Regular)));

			projDl.fireMinorData("(11/17)", 55);

			// Mode byte 1 here; the slave layout writes 0 to the same address.
			sendDataList.Add(new ETTGwData(GATEWAYMODE_START_ADDR, BYTEARRAY_ONE));

			projDl.fireMinorData("(12/17)", 60);

			sendDataList.Add(new ETTGwData(STARTBYTE_START_ADDR, BYTEARRAY_ZERO));

			projDl.fireMinorData("(13/17)", 65);

			sendDataList.Add(new ETTGwData(SENDING_CHANNEL_QUNTITY_START_ADDR, TypeConvert.UInt16To2ByteArray(m_DCon.GetDataRoot().ProjData.SendingChannelQuantitiy, ByteOrder.Regular)));

			projDl.fireMinorData("(14/17)", 70);

			sendDataList.Add(new ETTGwData(DELAY_START_ADDR, TypeConvert.UInt16To2ByteArray(m_DCon.GetDataRoot().ProjData.DmxDelay, ByteOrder.Regular)));

			projDl.fireMinorData("(15/17)", 75);

			sendDataList.Add(new ETTGwData(PHYSICALADDR_START_ADDR, TypeConvert.UInt16To2ByteArray(m_DCon.GetDataRoot().ProjData.PhysicalAddress, ByteOrder.Regular)));

			projDl.fireMinorData("(16/17)", 80);

			sendDataList.Add(new ETTGwData(KNX_TELEGRAMRATE_LIMIT_START_ADDR, TypeConvert.Int32To2ByteArray(m_DCon.GetDataRoot().ProjData.TelegramRate, ByteOrder.Regular)));

			projDl.fireMinorData("(17/17)", 90);

			// Ramp time base enum value written as a single byte.
			sendDataList.Add(new ETTGwData(TIME_BASE_START_ADDR, TypeConvert.Int32ToByte((int)m_DCon.GetDataRoot().ProjData.RmpTBase)));

			projDl.fireMinorData("(17/17)", 95);

			List<byte> mailTableList = BuildEmailtabelle();
			sendDataList.Add(new ETTGwData(PARMETER_MAIL_START_ADDR, mailTableList));

			projDl.fireMinorData("(17/17)", 100);
		}

		/// <summary>
		/// Slave layout. The object type table comes first, because the limits, the sending table
		/// and the connections all resolve KNX objects to its keys.
		/// </summary>
		private void BuildSlaveDlData(List<ETTGwData> sendDataList, DMXGw3ProjectDownload projDl)
		{
			// Phase 2.2
			projDl.fireMinorData("(2/14)", 5);
			EObjectTypeTableDictionary objectTypeDict = new EObjectTypeTableDictionary(OBJECTS_TYPE_START_ADDR);
			BuildObjektTypeTabelle(objectTypeDict);
			sendDataList.Add(new ETTGwData(objectTypeDict.StartAddress, objectTypeDict.ByteList));
			projDl.fireMinorData("(1/14)", 3);

			// Phase 2.3
			ELimitsDict limitsDict = new ELimitsDict(PARAMETER_LIMIT_START_ADDR);
			// Limits are keyed 0, 1, 2 in list order and refer to object type keys.
			BuildGrenzwertParameter(objectTypeDict, limitsDict);
			sendDataList.Add(new ETTGwData(PARAMETER_LIMIT_START_ADDR, limitsDict.ByteList));

			projDl.fireMinorData("(3/14)", 15);

			// Phase 3 und 4
			m_SendingTable.StartAddress = SENDING_TABLE_START_ADDR;
			BuildDmxSendeTabelle(m_SendingTable, objectTypeDict);
			sendDataList.Add(new ETTGwData(m_SendingTable.StartAddress, m_SendingTable.ByteList));
			projDl.fireMinorData("(4/14)", 25);

			// Phase 5
			List<byte> minValTabByteList = BuildMinValueTable();
			sendDataList.Add(new ETTGwData(MIN_VALUE_START_ADDR, minValTabByteList));
			projDl.fireMinorData("(5/14)", 35);

			// Phase 6
			List<byte> maxValTabByteList = BuildMaxValueTable();
			sendDataList.Add(new ETTGwData(MAX_VALUE_START_ADDR, maxValTabByteList));
			projDl.fireMinorData("(6/14)", 50);

			// Phase 1
			EKnxAddressDictionary knxAddresses = new EKnxAddressDictionary(ADDRESSES_START_ADDR);
			BuildAdresstabelle(knxAddresses);
			sendDataList.Add(new ETTGwData(knxAddresses.StartAddress, knxAddresses.ByteList));

			projDl.fireMinorData("(7/14)", 55);

			// Phase 2.4
			List<byte> connectionList = BuildSlaveVerbindungstabelle(knxAddresses, objectTypeDict);
			sendDataList.Add(new ETTGwData(CONNECTIONS_START_ADDR, connectionList));

			projDl.fireMinorData("(8/14)", 60);

			// A slave has no channel parameters, so the init table is written as 712 zero bytes.
			List<byte> initByteList = BuildLeereInitialisierungstabelle();
			sendDataList.Add(new ETTGwData(INIT_TABLE_START_ADDR, initByteList));

			projDl.fireMinorData("(9/14)", 65);

			sendDataList.Add(new ETTGwData(GATEWAYMODE_START_ADDR, BYTEARRAY_ZERO));

			projDl.fireMinorData("(10/14)", 70);

			sendDataList.Add(new ETTGwData(STARTBYTE_START_ADDR, BYTEARRAY_ZERO));

			projDl.fireMinorData("(11/14)", 75);

			sendDataList.Add(new ETTGwData(SENDING_CHANNEL_QUNTITY_START_ADDR, TypeConvert.UInt16To2ByteArray(m_DCon.GetDataRoot().ProjData.SendingChannelQuantitiy, ByteOrder.Regular)));

			projDl.fireMinorData("(12/14)", 80);

			sendDataList.Add(new ETTGwData(PHYSICALADDR_START_ADDR, TypeConvert.UInt16To2ByteArray(m_DCon.GetDataRoot().ProjData.PhysicalAddress, ByteOrder.Regular)));

			projDl.fireMinorData("(13/14)", 85);

			sendDataList.Add(new ETTGwData(KNX_TELEGRAMRATE_LIMIT_START_ADDR, TypeConvert.Int32To2ByteArray(m_DCon.GetDataRoot().ProjData.TelegramRate, ByteOrder.Regular)));

			projDl.fireMinorData("(13,5/14)", 90);

			sendDataList.Add(new ETTGwData(TIME_BASE_START_ADDR, TypeConvert.Int32ToByte((int)m_DCon.GetDataRoot().ProjData.RmpTBase)));

			projDl.fireMinorData("(13,75/14)", 95);

			List<byte> mailTableList = BuildEmailtabelle();
			sendDataList.Add(new ETTGwData(PARMETER_MAIL_START_ADDR, mailTableList));

			projDl.fireMinorData("(14/14)", 100);
		}

		/// <summary>
		/// Layout: three bytes hold the 1-based positions in EMailSettingArray of the restart,
		/// bus-voltage-loss and communication-failure settings (0 when absent), followed by three
		/// zero bytes. Then for each slave entry come bytes for SwitchOn and SwitchOff (0 when
		/// null). Then each master event gives a 2-byte address, a 4-byte value, a DPT code, an
		/// operation code and a 1-based mail position. Example: if the restart setting is element 2
		/// of the array, byte 0 is 3.
		/// </summary>
		private List<byte> BuildEmailtabelle()
		{
			List<byte> retList = new List<byte>();

			//EMailEvents
			byte[] tmp = new byte[3];
			EMailSettings busVLossSettings = m_DCon.GetDataRoot().EMailDatas.BusVoltageLossEvent;
			EMailSettings restartSettings = m_DCon.GetDataRoot().EMailDatas.RestartEvent;
			EMailSettings comFailSettings = m_DCon.GetDataRoot().EMailDatas.ComunicationFailureEvent;
			EMailSettings[] allMailSettingsArray = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;
			EMailSlaveParams[] slaveParamsArray = m_DCon.GetDataRoot().EMailDatas.EMailSlaveParamsArray;
			EMailMasterEvents[] masterEventsArray = m_DCon.GetDataRoot().EMailDatas.EMailMasterEventsArray;
			for (int mailIndex = 0; mailIndex < allMailSettingsArray.Length; mailIndex++)
			{
				// Settings are matched with ==, so only the entry found this way is counted.
				if (allMailSettingsArray[mailIndex] == restartSettings)
				{
					tmp[0] = TypeConvert.Int32ToByte(mailIndex + 1);
				}
				if (allMailSettingsArray[mailIndex] == busVLossSettings)
				{
					tmp[1] = TypeConvert.Int32ToByte(mailIndex + 1);
				}
				if (allMailSettingsArray[mailIndex] == comFailSettings)
				{
					tmp[2] = TypeConvert.Int32ToByte(mailIndex + 1);
				}
			}
			retList.AddRange(tmp);
			//Padding
			retList.Add(0);
			retList.Add(0);
			retList.Add(0);

			//EMailSlaveParameters
			for (int slaveParIndex = 0; slaveParIndex < slaveParamsArray.Length; slaveParIndex++)
			{
				// The 1-based position is written for every array element that matches; a null
				// reference writes a single 0.
				if (slaveParamsArray[slaveParIndex].SwitchOn != null)
				{
					int helpInt = 0;
					foreach (EMailSettings setting in allMailSettingsArray)
					{
						if (slaveParamsArray[slaveParIndex].SwitchOn == setting)
						{
							retList.Add(TypeConvert.Int32ToByte(helpInt + 1));
						}
						helpInt++;
					}
				}
				else
				{
					retList.Add(0);
				}

				if (slaveParamsArray[slaveParIndex].SwitchOff != null)
				{
					int helpInt = 0;
					foreach (EMailSettings setting in allMailSettingsArray)
					{
						if (slaveParamsArray[slaveParIndex].SwitchOff == setting)
						{
							retList.Add(TypeConvert.Int32ToByte(helpInt + 1));
						}
						helpInt++;
					}
				}
				else
				{
					retList.Add(0);
				}
			}

			//MailSettings
			for (int mailSettIndex = 0; mailSettIndex < masterEventsArray.Length; mailSettIndex++)
			{
				// A missing group address is written as two zero bytes, and its DPT byte below
				// falls back to 0.
				retList.AddRange(masterEventsArray[mailSettIndex].Address == null ? new byte[2] : TypeConvert.Int32To2ByteArray(masterEventsArray[mailSettIndex].Address.Address, ByteOrder.Regular));
				retList.AddRange(TypeConvert.Int32To4ByteArray(masterEventsArray[mailSettIndex].Value, ByteOrder.Regular));
				retList.Add(TypeConvert.Int32ToByte(masterEventsArray[mailSettIndex].Address != null ? MailDptToInt(masterEventsArray[mailSettIndex].Address.Dpt) : 0));
				retList.Add(TypeConvert.Int32ToByte(MailOperationToInt(masterEventsArray[mailSettIndex].Operation)));
				int helpInt = 0;
				bool mailFound = false;
				// The position counter runs over the whole array; mailFound makes sure a 0 is
				// written when nothing matched, so that the event record keeps its last byte.
				foreach (EMailSettings setting in allMailSettingsArray)
				{
					if (masterEventsArray[mailSettIndex].Mail == setting)
					{
						retList.Add(TypeConvert.Int32ToByte(helpInt + 1));
						mailFound = true;
					}
					helpInt++;
				}
				if (!mailFound)
					retList.Add(0);
			}
			return retList;
		}

		/// <summary>
		/// Maps the comparison of a master mail event to its byte code 0 to 5; any other value
		/// gives 0, the same code as Equal.
		/// </summary>
		private int MailOperationToInt(BoolElement el)
		{
			switch (el)
			{
				case BoolElement.Equal://Gleich
					return 0;
				case BoolElement.NotEqual://Ungleich
					return 1;
				case BoolElement.LargerThan:
					return 2;
				case BoolElement.SmallerThan:
					return 3;
				case BoolElement.NoOperation:
					return 4;
				case BoolElement.UndefinedOperation:
					return 5;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Maps the DPT of the event address to its byte code: Schalter 0, Byte4 1, Wert 3,
		/// anything else 0.
		/// </summary>
		private int MailDptToInt(Dpt dpt)
		{
			switch (dpt)
			{
				case Dpt.Schalter:
					return 0;
				case Dpt.Byte4:
					return 1;
				case Dpt.Wert:
					return 3;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Builds one ELimits per LimitListe entry. The input and output objects are resolved to
		/// the key of the object type entry holding the same KnxObject; the last matching key wins,
		/// and with no match the number stays at its default.
		/// </summary>
		private void BuildGrenzwertParameter(EObjectTypeTableDictionary objectsTypeDict, ELimitsDict limitsDict)
		{
			int key = 0;
			foreach (LimitsData limit in m_DCon.GetDataRoot().LimitListe)
			{
				ELimits limitInstance = new ELimits();
				limitInstance.DmxChannel = limit.DmxChannel;
				limitInstance.ExtLimitGuideline = TypeConvert.Int32ToByte((int)limit.ExtLimigGuideline);
				foreach (KeyValuePair<int, EObjectType> kvp in objectsTypeDict)
				{
					// The input object is optional; without it no input number is set.
					if (limit.LimitInputObj != null && kvp.Value.KnxObject == limit.LimitInputObj)
					{
						limitInstance.GwInObject = limit.LimitInputObj;
						limitInstance.GwInObjectNr = kvp.Key;
					}
				}
				// BuildObjektTypeTabelle added every limit output object at a key from 1024
				// upward, so this search finds that key.
				foreach (KeyValuePair<int, EObjectType> kvp in objectsTypeDict)
				{
					if (kvp.Value.KnxObject == limit.LimitOutputObj)
					{
						limitInstance.GwOutObject = limit.LimitOutputObj;
						limitInstance.GwOutObjectNr = kvp.Key;
					}
				}
				limitInstance.LimitFunctions = TypeConvert.Int32ToByte((int)limit.LimitFunctions);
				limitInstance.PowerUpDelay = limit.PowerUpDelay;
				limitInstance.PowerDownDelay = limit.PowerDownDelay;
				limitInstance.LimitValue = limit.LimitValue;
				limitInstance.Hysteresis = limit.Hysteresis;
				limitInstance.SendOnChange = limit.SendOnChange;
				limitInstance.CyclicSending = limit.CyclicSending;
				limitsDict.Add(key++, limitInstance);
			}
		}

		/// <summary>
		/// One byte per DMX channel from 1 to MaxChannels, holding TransValue0; channels not
		/// present in any group get 0.
		/// </summary>
		private List<byte> BuildMinValueTable()
		{
			List<byte> retList = new List<byte>();
			SortedList<int, DmxChannelData> allChannels = GetAllChannels();
			for (int index = 1; index <= (int)DmxNumbers.MaxChannels; index++)
			{
				if (allChannels.ContainsKey(index))
				{
					retList.Add((byte)allChannels[index].TransValue0);
				}
				else { retList.Add(0x00); }
			}
			return retList;
		}

		/// <summary>
		/// Same layout as the min table, holding TransValue1; channels not present in any group get
		/// 1.
		/// </summary>
		private List<byte> BuildMaxValueTable()
		{
			List<byte> retList = new List<byte>();
			SortedList<int, DmxChannelData> allChannels = GetAllChannels();
			for (int index = 1; index <= (int)DmxNumbers.MaxChannels; index++)
			{
				if (allChannels.ContainsKey(index))
				{
					retList.Add((byte)allChannels[index].TransValue1);
				}
				else { retList.Add(0x01); }
			}
			return retList;
		}

		/// <summary>
		/// Adds two entries per channel, switch then value, so channel n gets keys 2(n-1) and
		/// 2(n-1)+1. Example: channel 3 gets key 4 for Schalter and key 5 for Wert.
		/// </summary>
		private void BuildDmxSendeTabelle(EDmxSendingTableDict sendingTable, EObjectTypeTableDictionary objectsTypeDict)
		{
			int counter = 0;
			for (int index = 1; index <= (int)DmxNumbers.MaxChannels; index++)
			{
				CalculateObjNumber(index, Dpt.Schalter, objectsTypeDict, sendingTable, ref counter);
				CalculateObjNumber(index, Dpt.Wert, objectsTypeDict, sendingTable, ref counter);
			}
		}

		/// <summary>
		/// The entry is added and the counter advanced before the search, so every channel/DPT pair
		/// gets a slot even without an object. The first object of the channel with the requested
		/// DPT that appears in the object type table fills the entry and ends the search.
		/// </summary>
		private void CalculateObjNumber(int channel, Dpt dpt, EObjectTypeTableDictionary objectsTypeDict, EDmxSendingTableDict sendingTable, ref int counter)
		{
			EDmxSendingObject sendingObject = new EDmxSendingObject();
			SortedList<int, DmxChannelData> channelList = GetAllChannels();
			sendingTable.Add(counter, sendingObject);
			counter++;
			if (channelList.ContainsKey(channel) && channelList[channel].KnxObjectDataList.Count > 0)
			{
				foreach (KnxObjectData knxObj in channelList[channel].KnxObjectDataList)
				{
					if (knxObj.Dpt == dpt)
					{
						foreach (KeyValuePair<int, EObjectType> o in objectsTypeDict)
						{
							if (o.Value.KnxObject == knxObj)
							{
								sendingObject.ChannelNumber = channel;
								sendingObject.DmxChannelObject = channelList[channel];
								sendingObject.EDmxObjectTypeProp = o.Value;
								sendingObject.ObjTypeTableAddress = o.Key;
								sendingObject.DmxObjectObject = knxObj;
								return;
							}
						}
					}
				}
			}
			// Only reached when nothing matched: the entry keeps no channel data and its table
			// address is 65535.
			sendingObject.ObjTypeTableAddress = 65535;
		}

		/// <summary>
		/// Collects the channels of all groups keyed by channel number, in ascending order; a
		/// channel number occurring twice makes SortedList.Add throw.
		/// </summary>
		private SortedList<int, DmxChannelData> GetAllChannels()
		{
			List<DmxGroupData> allGroups = m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList;
			SortedList<int, DmxChannelData> channelList = new SortedList<int, DmxChannelData>();
			foreach (DmxGroupData group in allGroups)
			{
				foreach (DmxChannelData chData in group.DmxChannelList)
				{
					channelList.Add(chData.ChannelNumber, chData);
				}
			}
			return channelList;
		}

		/// <summary>
		/// Slots 0 to 1023 start as empty EObjectType placeholders with no KnxObject. Each channel
		/// object replaces the slot ObjectNumber / 2, using integer division; for example
		/// ObjectNumber 9 goes to slot 4. Limit objects are appended from 1024 upward, output first
		/// and then the optional input. Example: a first limit with an input uses 1024 and 1025,
		/// and a second limit without one uses 1026.
		/// </summary>
		private void BuildObjektTypeTabelle(EObjectTypeTableDictionary knxObjects)
		{
			for (int i = 0; i < 1024; i++)
			{
				knxObjects.Add(i, new EObjectType());
			}
			List<DmxGroupData> list = m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList;
			int limitItemCounter = 1024;
			EObjectType el = new EObjectType();
			foreach (DmxGroupData gr in list)
			{
				foreach (DmxChannelData ch in gr.DmxChannelList)
				{
					foreach (KnxObjectData ob in ch.KnxObjectDataList)
					{
						el = new EObjectType();
						BuildEObjectType(el, ob);
						knxObjects[ob.ObjectNumber / 2] = el;
					}
				}
			}
			//add limit objects
			foreach (LimitsData limit in m_DCon.GetDataRoot().LimitListe)
			{
				el = new EObjectType();
				BuildEObjectType(el, limit.LimitOutputObj);
				knxObjects.Add(limitItemCounter, el);
				limitItemCounter++;
				if (limit.LimitInputObj != null)
				{
					el = new EObjectType();
					BuildEObjectType(el, limit.LimitInputObj);
					knxObjects.Add(limitItemCounter, el);
					limitItemCounter++;
				}
			}
		}


		/// <summary>
		/// Schalter becomes a 1-bit switch type and Wert an 8-bit value type; other DPTs leave the
		/// type at its default. The flags are copied unchanged.
		/// </summary>
		private static void BuildEObjectType(EObjectType objType, KnxObjectData dmxObject)
		{
			if (dmxObject.Dpt == Dpt.Schalter)
			{
				objType.PeKnxObjectType = EnumKnxObjectType.Schalten1Bit;
			}
			else if (dmxObject.Dpt == Dpt.Wert)
			{
				objType.PeKnxObjectType = EnumKnxObjectType.Wert8Bit;
			}

			objType.KnxObject = dmxObject;
			objType.FlagReadOnInit = dmxObject.FlagReadOnInit;
			objType.FlagTransmit = dmxObject.FlagTransmit;
			objType.FlagWrite = dmxObject.FlagWrite;
			objType.FlagRead = dmxObject.FlagRead;
			objType.FlagCommunication = dmxObject.FlagCommunication;
			objType.FlagUpdate = dmxObject.FlagUpdate;
		}

		/// <summary>
		/// A 600-byte buffer filled with 0xFF. For each master in MasterID order, the 3-byte key of
		/// every group whose channel object is that master is written one after another. Unused
		/// slots stay 0xFF; more than 200 writes would make Array.Copy throw.
		/// </summary>
		private List<byte> BuildMasterList(EDmxChannelGroupDictionary channelGroups)
		{
			int counter = 0;
			int itemIndexLen = 3;
			byte[] byteArray = new byte[600];
			for (counter = 0; counter < byteArray.Length; counter++)
			{
				byteArray[counter] = 0xFF;
			}
			counter = 0;
			foreach (KeyValuePair<int, DmxChannelData> mChannel in m_MasterListe)
			{
				foreach (KeyValuePair<int, EDmxChannelGroup> group in channelGroups)
				{
					if (mChannel.Value == group.Value.DmxChannelObject)
					{
						System.Array.Copy(TypeConvert.Int32To3ByteArray(group.Key, ByteOrder.Regular), 0, byteArray, counter, itemIndexLen);
						counter += itemIndexLen;
					}
				}
			}
			return new List<byte>(byteArray);
		}

		/// <summary>
		/// Collects the master channels of all groups keyed by MasterID, which gives the order used
		/// for master parameters, master list entries and master response slots; a duplicate
		/// MasterID makes Add throw.
		/// </summary>
		private void BuildMasterSourceList()
		{
			m_MasterListe = new SortedList<int, DmxChannelData>();
			foreach (DmxGroupData d in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
			{
				if (d.MasterChannel != null)
				{ m_MasterListe.Add(d.MasterChannel.MasterID, d.MasterChannel); }
			}
		}

		private List<byte> BuildLeereInitialisierungstabelle()
		{
			byte[] initByteList = new byte[712];
			for (int index = 0; index < initByteList.Length; index++) { initByteList[index] = 0; }

			return new List<byte>(initByteList);
		}

		/// <summary>
		/// Writes the InitValue of each parameter's channel at the index of its zero-based channel
		/// number. Master parameters are numbered after MaxChannels, so they land behind the
		/// regular channels. An index of 712 or more would throw.
		/// </summary>
		private List<byte> BuildInitialisierungstabelle(EDmxChannelParamDictionary parameters)
		{
			byte[] initByteList = new byte[712];
			int counter = 0;
			for (counter = 0; counter < initByteList.Length; counter++) { initByteList[counter] = 0; }

			foreach (KeyValuePair<int, EDmxChannelParameter> param in parameters)
			{
				initByteList[param.Value.ChannelNumber] = (byte)((DmxChannelData)param.Value.DmxChannelObject).InitValue;
			}
			return new List<byte>(initByteList);
		}

		private List<byte> BuildRückmeldeTab(EKnxObjectDictionary gatewayObjectList, EDmxChannelGroupDictionary channelGroupDictionary, EDmxChannelParamDictionary parameters)
		{
			//2 Byte je Eintrag 2 x 712 = 1424
			byte[] responseList = new byte[1424];

			// Every 2-byte slot starts as 0xFF, which is the content of any slot that receives no
			// object key.
			int counter = 0;

			for (counter = 0; counter < responseList.Length; counter++)
			{
				responseList[counter] = 0xFF;
			}

			foreach (KeyValuePair<int, EKnxObject> item in gatewayObjectList)
			{
				//Nur 1 Bit coms kommen in Anzeigetabelle.
				if (((KnxObjectData)item.Value.KnxObject).ObjectType == KnxObjectType.Status)
				{
					// For a status object, its key is written into the slot of every non-master
					// parameter whose channel has an object with the same ObjectNumber. Example:
					// DMX channel 5 has ChannelNumber 4, so the key goes into bytes 8 and 9.
					foreach (KeyValuePair<int, EDmxChannelParameter> param in parameters)
					{
						//master olimits do not display coms
						if (!((DmxChannelData)param.Value.DmxChannelObject).IsMaster)
						{
							foreach (KnxObjectData knxObject2 in ((DmxChannelData)param.Value.DmxChannelObject).KnxObjectDataList)
							{
								//ObjNr entspricht Gruppennummer.
								//Nur für Kanäle mit Koms in Tabelle aufnehmen.
								if (((KnxObjectData)item.Value.KnxObject).ObjectNumber == knxObject2.ObjectNumber)
								{
									System.Array.Copy(TypeConvert.Int32To2ByteArray(item.Key, ByteOrder.Regular), 0, responseList, param.Value.ChannelNumber * 0x02, 0x02);
								}
							}
						}
					}
				}
			}

			//und jetzt noch die Master ins Rückmeldeobjekt Teil (hinter maximal mögl. Kanal-Coms)
			int akt = (int)DmxNumbers.MaxChannels;
			// Master slots follow the channel slots: the n-th master in m_MasterListe uses slot
			// MaxChannels + n - 1. Each master takes a slot even when it has no status object,
			// because akt advances for every master.
			foreach (KeyValuePair<int, DmxChannelData> listElement in m_MasterListe)
			{
				foreach (KnxObjectData knxObject1 in listElement.Value.KnxObjectDataList)
				{
					if (knxObject1.ObjectType == KnxObjectType.Status)
					{
						foreach (KeyValuePair<int, EKnxObject> item in gatewayObjectList)
						{
							if (item.Value.KnxObject == knxObject1)
							{
								//ObjNr entspricht Gruppennummer.
								//Nur für Kanäle mit Koms.
								System.Array.Copy(TypeConvert.Int32To2ByteArray(item.Key, ByteOrder.Regular), 0, responseList, akt * 0x02, 0x02);
							}
						}
					}
				}
				akt++;
			}

			return new List<byte>(responseList);
		}

		/// <summary>
		/// Postprozessierung der Kanalparameter; erst möglich wenn die Objektliste ermittelt ist
		/// </summary>
		internal void PostprocessParameters(EDmxChannelParamDictionary parameters, EKnxObjectDictionary knxObjects)
		{

			// For every Switch and Value object of a parameter's channel, the key of the
			// m_KnxObjects entry holding that same object is stored, cast to ushort; with no match
			// the field keeps its previous value.
			foreach (KeyValuePair<int, EDmxChannelParameter> item in parameters)
			{
				DmxChannelData ch = (DmxChannelData)item.Value.DmxChannelObject;
				foreach (KnxObjectData knxObject1 in ch.KnxObjectDataList)
				{
					if (knxObject1.ObjectType == KnxObjectType.Switch)
					{
						foreach (KeyValuePair<int, EKnxObject> kvp in knxObjects)
						{
							KnxObjectData actObjData = (KnxObjectData)(kvp.Value.KnxObject);
							if (actObjData == knxObject1)
							{
								item.Value.ObjNrSwitch = (ushort)kvp.Key;
							}
						}
					}
					else if (knxObject1.ObjectType == KnxObjectType.Value)
					{
						foreach (KeyValuePair<int, EKnxObject> kvp in knxObjects)
						{
							KnxObjectData actObjData = (KnxObjectData)(kvp.Value.KnxObject);
							if (actObjData == knxObject1)
							{
								item.Value.ObjNrValue = (ushort)kvp.Key;
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Aufteilung: 2 Byte Anzahl Einträge,
		/// danach je Verbindung 2 Byte Adressindex und 2 Byte Objektnummer
		/// </summary>
		internal List<byte> BuildVerbindungstabelle(EKnxAddressDictionary knxAddresses, EKnxObjectDictionary knxObjects)
		{
			// The initial capacity is only a hint; entries are collected first so that the count
			// can be written in front of them.
			List<byte> retList = new List<byte>(6);

			//Existieren Kanäle, die zwar eine Verbindung haben, aber nicht verwendet werden?!
			//Dies wurde so im ESF als falsche Verbindung gefunden.
			//Es wird in den Kanalklassen nur auf tatsächlich Verwendete geprüft, um die Verbindung hinzuzufügen.
			//Deshalb sind sie hier nicht unbedingt in der Objektliste.
			//Zudem kann es nicht mehr passieren, dass Verbindungstabelle und Objektliste nicht übereinstimmen.
			foreach (KeyValuePair<int, EKnxObject> kvp in knxObjects)
			{
				KnxObjectData actObjData = (KnxObjectData)(kvp.Value.KnxObject);
				foreach (KnxAddressData adrData in actObjData.AssociatedKnxAdressList)
				{
					// Only the first address entry with an equal address is used; addresses
					// missing from the address table produce no connection.
					foreach (KeyValuePair<ushort, EKnxAddress> knxAddr in knxAddresses)
					{
						if (knxAddr.Value.Address == adrData.Address)
						{
							retList.AddRange(TypeConvert.UInt16To2ByteList(knxAddr.Key, ByteOrder.Regular));
							retList.AddRange(TypeConvert.UInt16To2ByteList((ushort)kvp.Key, ByteOrder.Regular));
							break;
						}
					}
				}
			}

			List<byte> ret = new List<byte>();
			// 1 Stelle - 0x00AB
			ret.AddRange(TypeConvert.Int32To2ByteList(retList.Count / 4, ByteOrder.Regular));
			// und n Stellen
			ret.AddRange(retList);
			return ret;
		}

		/// <summary>
		/// Same format as BuildVerbindungstabelle, but the object number is the object type slot,
		/// so channel objects use slot ObjectNumber / 2 and limit objects use keys from 1024.
		/// </summary>
		private List<byte> BuildSlaveVerbindungstabelle(EKnxAddressDictionary knxAddresses, EObjectTypeTableDictionary objectTypeDict)
		{
			List<byte> retList = new List<byte>(6);

			foreach (KeyValuePair<int, EObjectType> kvp in objectTypeDict)
			{
				// Skips the empty placeholder slots that BuildObjektTypeTabelle created.
				if (kvp.Value.KnxObject != null)
				{
					foreach (KnxAddressData adrDat in ((KnxObjectData)kvp.Value.KnxObject).AssociatedKnxAdressList)
					{
						foreach (KeyValuePair<ushort, EKnxAddress> item in knxAddresses)
						{
							if (item.Value.Address == adrDat.Address)
							{
								retList.AddRange(TypeConvert.UInt16To2ByteList(item.Key, ByteOrder.Regular));
								retList.AddRange(TypeConvert.UInt16To2ByteList((ushort)kvp.Key, ByteOrder.Regular));
								break;
							}
						}
					}
				}
			}

			List<byte> ret = new List<byte>();
			// 1 Stelle - 0x00AB
			ret.AddRange(TypeConvert.Int32To2ByteList(retList.Count / 4, ByteOrder.Regular));
			// und n Stellen
			ret.AddRange(retList);
			return ret;
		}

		/// <summary>
		/// Keys run 0, 1, 2 in group order, master objects before each group's channel objects.
		/// Every channel is included here, even Direct channels left out of the parameters; such
		/// objects get no group key.
		/// </summary>
		internal void BuildKnxObjekttabelle(EDmxChannelGroupDictionary channelGroups, EKnxObjectDictionary knxObjects)
		{
			// The counter is shared across all groups, so the object keys form one contiguous
			// range.
			int counter = 0;
			foreach (DmxGroupData group in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
			{
				if (group.MasterChannel != null)
				{
					foreach (KnxObjectData knxObject in group.MasterChannel.KnxObjectDataList)
					{
						EKnxObject eKnxObject = CopyObjectProperties(knxObject, channelGroups, group.MasterChannel, true);
						knxObjects.Add(counter++, eKnxObject);
					}
				}
				foreach (DmxChannelData channel in group.DmxChannelList)
				{
					foreach (KnxObjectData knxObject in channel.KnxObjectDataList)
					{
						EKnxObject eKnxObject = CopyObjectProperties(knxObject, channelGroups, channel, false);
						knxObjects.Add(counter++, eKnxObject);
					}
				}
			}
		}

		/// <summary>
		/// Copies the flags and the source reference, and chooses the gateway object type from the
		/// KNX object type, with master variants for master channels. Status maps to the same type
		/// either way, and unlisted types keep their default. The group key is found by comparing
		/// srcChannel with each group's channel object by reference.
		/// </summary>
		private EKnxObject CopyObjectProperties(KnxObjectData srcKnxObject, EDmxChannelGroupDictionary channelGroups, object srcChannel, bool master)
		{
			EKnxObject eKnxObject = new EKnxObject();
			eKnxObject.FlagCommunication = srcKnxObject.FlagCommunication;
			eKnxObject.FlagRead = srcKnxObject.FlagRead;
			eKnxObject.FlagReadOnInit = srcKnxObject.FlagReadOnInit;
			eKnxObject.FlagTransmit = srcKnxObject.FlagTransmit;
			eKnxObject.FlagUpdate = srcKnxObject.FlagUpdate;
			eKnxObject.FlagWrite = srcKnxObject.FlagWrite;
			eKnxObject.KnxObject = srcKnxObject;
			if (master == true)
			{
				switch (srcKnxObject.ObjectType)
				{
					case KnxObjectType.Dimmer:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Masterdimmen4Bit;
						break;
					case KnxObjectType.Status:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Status8Bit;
						break;
					case KnxObjectType.Switch:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Masterdimmen1Bit;
						break;
					case KnxObjectType.Value:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Masterdimmen8Bit;
						break;
				}
			}
			else
			{
				switch (srcKnxObject.ObjectType)
				{
					case KnxObjectType.Dimmer:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Dimmen4Bit;
						break;
					case KnxObjectType.Status:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Status8Bit;
						break;
					case KnxObjectType.Switch:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Schalten1Bit;
						break;
					case KnxObjectType.Value:
						eKnxObject.PeKnxObjectType = EnumKnxObjectType.Wert8Bit;
						break;
				}
			}

			foreach (KeyValuePair<int, EDmxChannelGroup> grp in channelGroups)
			{
				if (srcChannel == grp.Value.DmxChannelObject)
				{
					eKnxObject.ChannelGroupItem = grp.Key;
				}
			}
			return eKnxObject;
		}

		/// <summary>
		/// Group keys are byte addresses. Master groups come first, one per block with a master
		/// channel, and each takes 2 + 3 × Quantity bytes; for example, a group starting at 17152
		/// with Quantity 3 is followed by the next at 17163. Then every channel except a Direct
		/// channel without associations gets its own 5-byte group.
		/// </summary>
		internal void BuildKanalgruppenliste(EDmxChannelParamDictionary parameters, EDmxChannelGroupDictionary destGroups)
		{
			int startAdress = destGroups.StartAddress;
			//Coms für Masterkanal
			foreach (DmxGroupData dg in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
			{
				if (dg.MasterChannel != null)
				{
					EDmxChannelGroup chGroup = new EDmxChannelGroup();
					chGroup.DmxChannelObject = dg.MasterChannel;
					destGroups.Add(startAdress, chGroup);

					foreach (DmxChannelData dc in dg.DmxChannelList)
					{
						// Direct channels are never referenced from the master group, even when
						// they have associations and therefore a parameter.
						if (dc.ChannelType != DmxChannelType.Direct)
						{
							KanalParameterZuordnen(parameters, chGroup, dc);
						}
					}
					//Masterkanal getrennt zuordnen weil er nicht in der Kanalliste dc sondern im MasterChannel steht!
					KanalParameterZuordnen(parameters, chGroup, dg.MasterChannel);
					// Advances by the group's reported Quantity; the return value of
					// KanalParameterZuordnen is not used for this.
					startAdress += 2 + 3 * chGroup.Quantity;
				}
			}
			//Einzelkanäle
			foreach (DmxGroupData dg in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
			{
				foreach (DmxChannelData dc in dg.DmxChannelList)
				{
					// Direct channels without associations get no group, which matches the rule
					// used when building the parameters.
					if (!(dc.ChannelType == DmxChannelType.Direct && !m_DconDmx.CheckIfChannelHasAssociations(dc)))
					{
						EDmxChannelGroup chGroup = new EDmxChannelGroup();
						destGroups.Add(startAdress, chGroup);
						chGroup.DmxChannelObject = dc;

						startAdress += 5;
						// Refers to the first parameter entry of the channel; if none exists, the
						// group has an empty reference list.
						foreach (KeyValuePair<int, EDmxChannelParameter> kvp in parameters)
						{
							if (kvp.Value.DmxChannelObject == dc)
							{
								chGroup.ChannelParamRefList.Add(kvp.Key);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the key of the first parameter belonging to srcChannel to the group and returns 1,
		/// or returns 0 when the channel has no parameter.
		/// </summary>
		private static int KanalParameterZuordnen(EDmxChannelParamDictionary parameters, EDmxChannelGroup destChannelMaster, DmxChannelData srcChannel)
		{
			int quantity = 0;
			foreach (KeyValuePair<int, EDmxChannelParameter> kvp in parameters)
			{
				if (kvp.Value.DmxChannelObject == srcChannel)
				{
					destChannelMaster.ChannelParamRefList.Add(kvp.Key);
					quantity++;
					break;
				}
			}
			return quantity;
		}

		/// <summary>
		/// Regular channels are ordered by DMX channel number, skipping Direct channels without
		/// associations, and their parameters are followed by one parameter per master in MasterID
		/// order. Each key is the byte address of the entry, advanced by the length of the previous
		/// parameter block.
		/// </summary>
		internal void BuildKanalparameter(EDmxChannelParamDictionary parameters)
		{
			int startAdress = parameters.StartAddress;
			// Masters are numbered from MaxChannels + 1 upward, so after the -1 in CopyParameter
			// they follow the last regular channel in the zero-based numbering.
			ushort masterCounter = (int)DmxNumbers.MaxChannels + 1;

			SortedList<ushort, DmxChannelData> paramChOrder = new SortedList<ushort, DmxChannelData>();
			//sort channels by channel number
			foreach (DmxGroupData block in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
			{
				foreach (DmxChannelData channel in block.DmxChannelList)
				{
					if (channel.ChannelType == DmxChannelType.Direct && !m_DconDmx.CheckIfChannelHasAssociations(channel))
					{
						continue;
					}
					// Two channels with the same number make SortedList.Add throw.
					paramChOrder.Add(channel.ChannelNumber, channel);
				}
			}
			//create and add parameters in order of dmx channel numbers
			foreach (KeyValuePair<ushort, DmxChannelData> kvp in paramChOrder)
			{
				EDmxChannelParameter parameter = CopyParameter(kvp.Value, kvp.Value.ChannelNumber);
				parameters.Add(startAdress, parameter);
				startAdress += parameter.Parameters.Length;
			}

			foreach (KeyValuePair<int, DmxChannelData> channel in m_MasterListe)
			{
				EDmxChannelParameter parameter = CopyParameter(channel.Value, masterCounter++);
				parameters.Add(startAdress, parameter);
				startAdress += parameter.Parameters.Length;
			}
		}

		/// <summary>
		/// Stores the channel number zero-based, so DMX channel 1 becomes 0. An exception during
		/// copying is swallowed, and the parameter is returned with only the fields set before it.
		/// </summary>
		private EDmxChannelParameter CopyParameter(DmxChannelData ch, ushort channelNumber)
		{
			EDmxChannelParameter parameter = new EDmxChannelParameter();
			try
			{
				parameter.StartingBehaveSwitch = (ch.DimBehavior1Bit == DmxChDimBehavior.UseStoredValue);
				parameter.StartingBehaveValue = (ch.DimBehavior1Byte == DmxChDimBehavior.UseStoredValue);

				parameter.ChannelNumber = (ushort)(channelNumber - 1);

				parameter.DimUp = (byte)ch.DimUp;
				parameter.DimDown = (byte)ch.DimDown;

				parameter.ConvertMin = (byte)ch.TransValue0;
				parameter.ConvertMax = (byte)ch.TransValue1;

				parameter.LimitMin = (byte)ch.MinLimit;
				parameter.LimitMax = (byte)ch.MaxLimit;

				parameter.DmxChannelObject = ch;
			}
			catch (Exception) { }
			return parameter;
		}

		/// <summary>
		/// Address entries are keyed 0, 1, 2 in ascending group-address order, as the SortedList
		/// from GetKNXConnections gives them; both connection tables write these indices.
		/// </summary>
		internal void BuildAdresstabelle(EKnxAddressDictionary knxAddresses)
		{
			SortedList<ushort, KnxAddressData> knxConnections = m_DCon.GetKNXConnections();
			ushort counter = 0;
			foreach (KeyValuePair<ushort, KnxAddressData> item in knxConnections)
			{
				EKnxAddress eKnxAddress = new EKnxAddress();
				eKnxAddress.Address = item.Key;
				eKnxAddress.KnxAddressDataObject = item.Value;
				knxAddresses.Add(counter++, eKnxAddress);
			}
		}

		// values of parameters, write to flash
		private readonly byte[] BYTEARRAY_ONE = new byte[] { 0x01 };
		/// <summary>
		/// Single-byte blocks for the gateway mode and start byte settings.
		/// </summary>
		private readonly byte[] BYTEARRAY_ZERO = new byte[] { 0x00 };

		/// <summary>
		/// Used only to check whether a Direct channel has associations.
		/// </summary>
		private DataConnectorDmx m_DconDmx;
		private DataConnector m_DCon;
		/// <summary>
		/// Filled by BuildMasterSourceList in the master layout and keyed by MasterID.
		/// </summary>
		private SortedList<int, DmxChannelData> m_MasterListe;
		private EKnxObjectDictionary m_KnxObjects;
		private EDmxSendingTableDict m_SendingTable;
		/// <summary>
		/// When set, BuildDlData switches to the empty connector instances and builds the master
		/// layout.
		/// </summary>
		private bool m_EmptyProj;

		/// <summary>
		/// Takes the current connector instances; the two dictionaries passed in are filled during
		/// BuildDlData.
		/// </summary>
		public DMXGw3CompilerGateway( EKnxObjectDictionary knxObjects, EDmxSendingTableDict sendingTable, bool emptyProj)
		{
			m_DconDmx = DataConnectorDmx.GetInstance();
			m_DCon = DataConnector.GetInstance();
			m_KnxObjects = knxObjects;
			m_SendingTable = sendingTable;
			m_EmptyProj = emptyProj;
		}

		internal void BuildDlData(List<ETTGwData> sendDataList, DMXGw3ProjectDownload projDl)
		{
			if (!m_EmptyProj)
			{
				if (m_DCon.GetDmxGatewayMode() == DmxGatewayMode.Master)
				{
					BuildMasterDlData(sendDataList, projDl);
				}
				else
				{
					BuildSlaveDlData(sendDataList, projDl);
				}
			}
			else
			{
				// The empty instances replace the fields for the rest of this object's life, so
				// all later lookups read the empty project.
				m_DCon = DataConnector.GetEmptyInstance();
				m_DconDmx = DataConnectorDmx.GetEmptyInstance();
				BuildMasterDlData(sendDataList, projDl);
			}
		}
	}
}
