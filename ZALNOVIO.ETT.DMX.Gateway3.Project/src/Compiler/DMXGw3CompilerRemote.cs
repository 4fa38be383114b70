/*
 * Turns the project's DMX group data into XML through a GwRemoteDataMngr, and separately hands XML
 * text to DMXGate3RemoteBuilder in BuildIndexHtml. GetXmlData stores the two lookup tables it is
 * given and takes its data from DataConnector.GetInstance or GetEmptyInstance, depending on
 * emptyProj. It then walks every DMX group, adding one DMXGroup per group and one DMXChannel per
 * channel, with the group's master channel last. Each channel goes through ConvertChannelType for
 * its type and BuildChannel for its KNX objects. ObjNumberFromGateway looks up those objects'
 * numbers in the KNX object dictionary in master mode, or in the sending table otherwise. These
 * private helpers read the fields GetXmlData sets, so they only work inside that call.
 */
using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;

using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler

{
    public class DMXGw3CompilerRemote
    {
        #region ETT remote

        private DataConnector m_DCon;

        private EDmxSendingTableDict m_SendingTable;
        private EKnxObjectDictionary m_KnxObjDict;

        #endregion

        /// <summary>
        /// The casts throw InvalidCastException if the arguments are not of the expected types; a
        /// null argument passes the cast unchanged.
        /// </summary>
        public string GetXmlData(Object knxObjDict, Object sendingTable, bool emptyProj)
        {
            m_SendingTable = (EDmxSendingTableDict)sendingTable;
            m_KnxObjDict = (EKnxObjectDictionary)knxObjDict;

            if (!emptyProj)
            {
                m_DCon = DataConnector.GetInstance();
            }
            else
            {
                m_DCon = DataConnector.GetEmptyInstance();
            }

            

            List<DmxGroupData> Groups = m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList;
            GwRemoteDataMngr DataMngr = new GwRemoteDataMngr();
            // The master flag follows the same gateway-mode test that ObjNumberFromGateway uses to
            // choose its lookup table.
            DataMngr.Collection.IsMaster = (m_DCon.GetDmxGatewayMode() == DmxGatewayMode.Master);

            foreach (DmxGroupData DmxGrp in Groups)// Listing all the remote page groups
            {

                DMXGroup MyGroup = new DMXGroup(DmxGrp.Description);
                DataMngr.Add(MyGroup);

                foreach (DmxChannelData DmxChan in DmxGrp.DmxChannelList)
                {
                    DMXChannelType MyChanType = DMXChannelType.Red;

                    MyChanType = ConvertChannelType(DmxChan);
                    DMXChannel inChannel = null;
                    inChannel = BuildChannel(DmxChan, MyChanType, inChannel);
                    MyGroup.Channels.Add(inChannel);

                }// for each Dmx Channel  DmxChan in DmxGrp


                // récupérer le Master channel
                if (DmxGrp.MasterChannel != null)
                {
                    // The master channel goes through the same conversion as the regular channels
                    // and is appended after all of them, so it ends up last in the group's list.
                    DMXChannelType MyChanType = DMXChannelType.Red;
                    MyChanType = ConvertChannelType(DmxGrp.MasterChannel);
                    DMXChannel inChannel = null;
                    inChannel = BuildChannel(DmxGrp.MasterChannel, MyChanType, inChannel);
                    MyGroup.Channels.Add(inChannel);
                }

            }
            return DataMngr.GetXmlData();
        }

        private DMXChannel BuildChannel(DmxChannelData inChannel, DMXChannelType channelType, DMXChannel channel)
        {
            KNXObject knxObjSwitch = null;
            KNXObject knxObjDimming = null;
            KNXObject knxObjValue = null;
            KNXObject knxObjStatus = null;

            //get KnxObjectList
            foreach (KnxObjectData knxObjectData in inChannel.KnxObjectDataList)
            {
                // Resolves the gateway object number; an object found in neither table gets
                // Int32.MaxValue as its number.
                int knxObjectDataNr = ObjNumberFromGateway(knxObjectData);

                // Each type has one slot, and a later object of the same type overwrites it, so
                // with two Switch objects only the last is kept; Status objects get
                // KNXDPT.unknown, and other object types are ignored.
                if (knxObjectData.ObjectType == KnxObjectType.Switch)
                        knxObjSwitch = new KNXObject(knxObjectDataNr, KNXDPT.Switch); 

                if (knxObjectData.ObjectType == KnxObjectType.Dimmer)
                        knxObjDimming = new KNXObject(knxObjectDataNr, KNXDPT.Dimming);

                if (knxObjectData.ObjectType == KnxObjectType.Value)
                        knxObjValue = new KNXObject(knxObjectDataNr, KNXDPT.Value);

                if (knxObjectData.ObjectType == KnxObjectType.Status)
                        knxObjStatus = new KNXObject(knxObjectDataNr, KNXDPT.unknown);
            }

            // Slots with no matching KNX object are passed on as null.
            channel = new DMXChannel(inChannel.Description, channelType, inChannel.ChannelNumber, knxObjSwitch, knxObjDimming, knxObjValue, knxObjStatus);

            return channel;
        }

        private Int32 ObjNumberFromGateway(KnxObjectData inObj)
        {
            // Master mode searches the KNX object dictionary, otherwise the sending table; the key
            // of the first entry found holding inObj becomes the object number.
            if (m_DCon.GetDmxGatewayMode() == DmxGatewayMode.Master)
            { 
                foreach (KeyValuePair<Int32, EKnxObject> knxObjDict in m_KnxObjDict)
                {
                    if (knxObjDict.Value.KnxObject == inObj)
                            return knxObjDict.Key;
                }
            }
            else
            {
                foreach (KeyValuePair<Int32, EDmxSendingObject> sendingObj in m_SendingTable)
                {
                    if (sendingObj.Value.DmxObjectObject == inObj)
                            return sendingObj.Key;
                }
            }
            return Int32.MaxValue;
        }

        // READ IN GATEWAY "DMXChannelType"

        private  DMXChannelType ConvertChannelType(DmxChannelData inChannel)
        {
            // Six project channel types map one to one onto the gateway types; any other value
            // falls back to Direct.
            switch (inChannel.ChannelType)
            { 
                case (DmxChannelType.Red): 
                    return DMXChannelType.Red; 
                case (DmxChannelType.Green): 
                    return DMXChannelType.Green; 
                case (DmxChannelType.Blue): 
                    return DMXChannelType.Blue;
                case (DmxChannelType.White): 
                    return DMXChannelType.White; 
                case (DmxChannelType.Master): 
                    return DMXChannelType.Master;
                case (DmxChannelType.Direct): 
                    return DMXChannelType.Direct;
                default: 
                    return DMXChannelType.Direct;
            }
        }
        

        // BUILDING INDEX HTML
        public string BuildIndexHtml(string _XMLData)
        {
            // A new builder is made on each call and handed the XML text, such as the string
            // GetXmlData returns.
            DMXGate3RemoteBuilder InitWithXml = new DMXGate3RemoteBuilder();
            return InitWithXml.Execute(_XMLData);
        }

        


    } // END of CLASS DMXGw3CompilerRemote
} //END of NAMESPACE ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler
