using System;
using System.Collections;
using System.Collections.Generic;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Data;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Presenter for the dialog that links one existing group address to a DMX channel object or to
    /// the output object of a LimitsData node.
    /// </summary>
    public class AddDmxGroupAddressPresenter
    {

        private IAddDmxGroupAddress m_View;

        private MainLogic m_MainLogic;

        private DataConnector m_DCon;

        private ContextMenuItem m_ContextMenuT;

        private DataTable m_DataTable;

        private List<KnxAddressData> m_ResultList;

        public AddDmxGroupAddressPresenter(IAddDmxGroupAddress view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DCon = DataConnector.GetInstance();        
        }

        /// <summary>
        /// Confirm the selected Av
        /// </summary>
        public void Confirm()
        {
            // could not perform the action?
            bool ok = false;

            int index = m_View.GetSelectedAddressIndex();
            if (index > -1)
            {
                // The selected row index maps straight into m_ResultList, because rows and list
                // entries are added together in the same order; InitialData must have run first.
                KnxAddressData associatedKnxAdress = m_ResultList[index];

                // dmx node or LimitsData are possible
                KnxObjectData knxObjectData;
                // A LimitsData node carries its KNX object in LimitOutputObj, so the address is
                // attached there rather than to the limits node itself.
                if (m_ContextMenuT.NodePropertyDmx.DataObject is LimitsData)
                {    
                    knxObjectData = ((LimitsData)m_ContextMenuT.NodePropertyDmx.DataObject).LimitOutputObj; 
                }
                else
                {    
                    knxObjectData = (KnxObjectData)m_ContextMenuT.NodePropertyDmx.DataObject;
                } 

                // this adds a Knx address to an data object
                ok = m_DCon.KnxObjDataAddKnxAddressData(knxObjectData, associatedKnxAdress);
                // The address only becomes the transmitting address when it is the first one in
                // the list; later additions keep the existing transmitter.
                if (ok)
                {
                    // check if it's the first associatedKnxAdress
                    if (knxObjectData.AssociatedKnxAdressList.Count == 1)
                    {
                        // this adds it as transmiting address too
                        m_DCon.SetKnxObjDataTransmAddressData(knxObjectData, associatedKnxAdress);
                    }
                    // The address takes over the object's Dpt, so an address that had Dpt.None is
                    // typed from now on and later only matches objects of the same type.
                    associatedKnxAdress.Dpt = knxObjectData.Dpt;
                }
            }

            // refresh tree or error
            RefreshTree(ok);
        }   

        /// <summary>
        ///Collects the data
        /// </summary>
        /// <param name="contextMenuT"></param>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMenuT = contextMenuT;

            // can be dmx or limit 
            KnxObjectData knxObj;
            if (m_ContextMenuT.NodePropertyDmx.DataObject is LimitsData)
            {    
                knxObj = ((LimitsData)m_ContextMenuT.NodePropertyDmx.DataObject).LimitOutputObj;
            }
            else
            {
                knxObj = (KnxObjectData)m_ContextMenuT.NodePropertyDmx.DataObject;
            } 

            // The table is built from the object's own Dpt, so only addresses of a matching type,
            // or still untyped ones, are offered.
            m_DataTable = GetKnxAddressDataTable((SimpleDpt)knxObj.Dpt, knxObj);
            m_View.FillTable(m_DataTable);
        }

        /// <summary>
        /// Check all knx addresses for selection
        /// Look for a matching destination type.
        /// </summary>
        /// <param name="simpleDpt"></param>
        /// <returns></returns>
        private DataTable GetKnxAddressDataTable(SimpleDpt simpleDpt, KnxObjectData objectData)
        {
            // Computed once per table rather than per row, since each entry costs a translation
            // lookup.
            string[] types = DptToStringArray();

            //  get all knx targets
            List<KnxAddressData> knxAddresses = objectData.AssociatedKnxAdressList;           
            SortedList<ushort, KnxAddressData> dicKnxAddressDatas = m_DCon.GetAllKnxAdresses();

            // prepare helper list
            m_ResultList = new List<KnxAddressData>();

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("col_Address");
            dataTable.Columns.Add("col_Type");
            dataTable.Columns.Add("col_Name");
                        
            int rowNumber = 0;
            // The SortedList keeps the rows in ascending address order, which is also the order of
            // m_ResultList.
            foreach (KeyValuePair<ushort, KnxAddressData> kvp in dicKnxAddressDatas)
            {
                bool isAssigned = false;
                foreach(KnxAddressData knxAddress in knxAddresses)
                {
                    // This compares references, not address values, so the same instance must be
                    // the one held in the object's list.
                    if (kvp.Value == knxAddress)
                    {
                        isAssigned = true;
                    }
                }

                // no dpt yet, or dpt corresponding and not yet assigned
                if (kvp.Value.Dpt == Dpt.None || ((int)simpleDpt == (int)kvp.Value.Dpt && !isAssigned))
                {
                    // helper list
                    m_ResultList.Add(kvp.Value);

                    // prepare row
                    dataTable.Rows.Add(kvp);

                    // address_group (main/mid/sub)
                    dataTable.Rows[rowNumber][0] = AddressCalc.AddressAsString(
                                (int)m_MainLogic.GrpAddrMode, kvp.Key);

                    // type of dtp (translated string)
                    string trans = GetTranslatedDpt(kvp.Value.Dpt, types);
                    // rowNumber only advances for rows that were added, keeping it aligned with
                    // the last row of the table.
                    dataTable.Rows[rowNumber][1] = trans;

                    // name of group address
                    dataTable.Rows[rowNumber][2] = kvp.Value.Name;
                    rowNumber++;
                }
            }

            return dataTable;
        }

        /// <summary>
        /// This relies on the types array having the same order as Enum.GetNames(Dpt), which
        /// DptToStringArray provides; it returns null when no name matches.
        /// </summary>
        private string GetTranslatedDpt(Dpt dpt, string[] types)
        {
            string[] dataTypes = Enum.GetNames(typeof(Dpt));

            for(int i=0; i<dataTypes.Length; i++)
            {
                if (dataTypes[i] == dpt.ToString())
                {
                    return types[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Convert all Dpt enums into a translated string array
        /// </summary>
        /// <returns></returns>
        protected internal string[] DptToStringArray()
        {
            string[] dpt = Enum.GetNames(typeof(Dpt));
            int i = 0;
            // GetValues and GetNames return the same ordering, so each index i holds the
            // translation of the matching enum name.
            foreach (Dpt d in Enum.GetValues(typeof(Dpt)))
            {
                dpt[i++] = NotifyHelper.Translate("REGION_KNX_ADDRESS_SEL", "REGION_KNX_ADDRESS_SEL", d.ToString());
            }
            return dpt;
        }

        /// <summary>
        /// Refreshs all relevant tree views and closing the window dialog
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            // On success the dialog is closed before both trees are redrawn; on failure it stays
            // open and shows a notice.
            if (executed)
            {
                m_View.CloseWindow();
                m_MainLogic.RefreshDmxTree(); 
                m_MainLogic.RefreshKnxTree();
            } 
            else
            {
                // notification for wrong action
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION")); 
            } 
        }

    }
}
