/*
 * Creates DMX groups in bulk and links them to existing KNX group addresses. Confirm creates the
 * requested number of groups of one type. It can then hand out all KNX addresses in ascending
 * order, round robin, to the KNX objects of the new groups and, if chosen, of their master
 * channels. AssociateGAs instead reads object numbers from each address name between two tags and
 * associates the address with those objects. Both end by refreshing the DMX and KNX trees.
 */
using System.Collections.Generic;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    public class ProjectGeneratorPresenter
    {
        private IProjectGenerator m_View;
        private DataConnector m_DCon;
        private DataConnectorDmx m_DConDmx;

        /// <summary>
        /// Caches the view and the KNX and DMX data connector singletons that both operations use.
        /// </summary>
        public ProjectGeneratorPresenter(IProjectGenerator view)
        {
            m_View = view;
            m_DCon = DataConnector.GetInstance();
            m_DConDmx = DataConnectorDmx.GetInstance();
            
        }


        public void Confirm()
        {
            int numberChannels = m_View.DmxChannelCount;
            bool assocAddre = m_View.AssocAddre;
            bool masterAssoc = m_View.MasterAssoc;
            // Index 0 selects Switch, 1 Dimming and 2 Value; any other value keeps
            // the Switch default.
            int groupTyp = m_View.GruppenTyp;
            DmxGroupTyp hardGroupTyp = DmxGroupTyp.Switch;

            switch(groupTyp)
            {
                case 0:
                    hardGroupTyp = DmxGroupTyp.Switch;
                    break;
                case 1:
                    hardGroupTyp = DmxGroupTyp.Dimming;
                    break;
                case 2:
                    hardGroupTyp = DmxGroupTyp.Value;
                    break;
            }
            /*Create Channels*/
            List<DmxGroupData> createdGroups = new List<DmxGroupData>();
            for (int i = 0; i < numberChannels; i++)
            {
                // The first free DMX group number is requested again for each group, after the
                // previous group has been added to the root. A group gets the master flag when the
                // gateway runs in Master mode.
                DmxGroupData dmxGroup = m_DConDmx.BuildGroup(hardGroupTyp, (ushort)m_DConDmx.GetFirstFreeDmxGroup(), (MainLogic.GetInstance.DmxGwMode == DmxGatewayMode.Master) ? true : false);
                m_DConDmx.DmxRootAddGroup(dmxGroup);
                createdGroups.Add(dmxGroup);
            }

            /*Associate groups*/
            SortedList<ushort, KnxAddressData> allKnxAdresses = DataConnector.GetInstance().GetAllKnxAdresses();
            List<KnxAddressData> knxlist = new List<KnxAddressData>();
            foreach (KeyValuePair<ushort, KnxAddressData> pair in allKnxAdresses)
            {
                knxlist.Add(pair.Value);
            }
            int knxListIndex = 0;

            if (assocAddre)
            {
                // This walks only the groups just created, so existing groups keep their addresses.
                foreach (DmxGroupData dmxGroup in createdGroups)
                {
                    foreach (DmxChannelData dmxCh in dmxGroup.DmxChannelList)
                    {
                        foreach (KnxObjectData knxObjectData in dmxCh.KnxObjectDataList)
                        {
                            // With no KNX addresses at all, Confirm returns here, before the tree
                            // refresh at its end.
                            if (!(knxlist.Count > 0))
                            {
                                return;
                            }

                            // When the list runs out, the index wraps to 0; with three addresses
                            // and four objects, the objects get the first, second, third and then
                            // the first address again.
                            if (!(knxlist.Count > knxListIndex))
                            {
                                knxListIndex = 0;
                            }

                            if (knxlist[knxListIndex] != null)
                            {
                                knxObjectData.AssociatedKnxAdressList.Add(knxlist[knxListIndex++]);
                            }
                        }
                    }

                    // Master channel objects take the next addresses from the same running index,
                    // after the group's channels.
                    if (masterAssoc)
                    {
                        if (dmxGroup.MasterChannel != null)
                        {
                            foreach (KnxObjectData knxObjectData in dmxGroup.MasterChannel.KnxObjectDataList)
                            {
                                if (!(knxlist.Count > 0))
                                {
                                    return;
                                }

                                if (!(knxlist.Count > knxListIndex))
                                {
                                    knxListIndex = 0;
                                }
                                    
                                if (knxlist[knxListIndex] != null)
                                {
                                    knxObjectData.AssociatedKnxAdressList.Add(knxlist[knxListIndex++]);
                                }
                            }
                        }
                    }
                }

            }

            MainLogic.GetInstance.RefreshDmxTree();
            MainLogic.GetInstance.RefreshKnxTree();
        }


        /// <summary>
        /// For each address name, the text between startTag and endTag is split by seperator into
        /// object numbers; for example, with tags [ and ] and a comma separator, the name Lamp
        /// [3,5] yields objects 3 and 5.
        /// </summary>
        public void AssociateGAs(string startTag, string endTag, string seperator)
        {
            SortedList<ushort, KnxAddressData> knxAddresses = m_DCon.GetAllKnxAdresses();
            
            foreach (KnxAddressData knxData in knxAddresses.Values)
            {
                string knxDescription = knxData.Name;

                int startRange = knxDescription.IndexOf(startTag) + startTag.Length;
                int endRange = knxDescription.IndexOf(endTag);
                // Skips names without startTag, and names whose first endTag lies before the end
                // of startTag or is missing, since IndexOf then gives -1.
                if (knxDescription.IndexOf(startTag) < 0 || endRange < startRange)
                {
                    continue;
                }
                            
                string relRange  = knxDescription.Substring(startRange, endRange - startRange);              
                string[] fullRange = relRange.Split(new string[1] { seperator }, System.StringSplitOptions.None);
                // Pieces that do not parse as an integer, such as the empty one from "[]" or "[3,]",
                // are skipped.
                List<int> parsedRange = new List<int>();
                foreach (string piece in fullRange)
                {
                    int number;
                    if (int.TryParse(piece, out number))
                    {
                        parsedRange.Add(number);
                    }
                }
                int[] intRange = parsedRange.ToArray();
                
                for (int i = 0; i < intRange.Length; i++)
                {
                    KnxObjectData knxObjectData =  m_DConDmx.FindObjectByNumber(intRange[i]);
                    if(knxObjectData != null)
                    {
                        // An address is added to an object only once. The first address an object
                        // gets becomes its transmitting address, and the address takes over the
                        // object's Dpt.
                        if (!knxObjectData.AssociatedKnxAdressList.Contains(knxData))
                        {                            
                            knxObjectData.AssociatedKnxAdressList.Add(knxData);
                            if (knxObjectData.AssociatedKnxAdressList.Count == 1)
                            {
                                knxObjectData.TransmittingKnxAdress = knxData;
                            }
                            knxData.Dpt = knxObjectData.Dpt;
                        }

                        // The project is marked dirty for every object found, even when the
                        // address was already associated.
                        m_DCon.IsDirty = true;
                    }                   
                }                
            }
            MainLogic.GetInstance.RefreshDmxTree();
            MainLogic.GetInstance.RefreshKnxTree();
        }
    }
}
