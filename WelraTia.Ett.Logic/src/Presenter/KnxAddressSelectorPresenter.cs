/*
 * Lists every stored KNX group address that has a data point type in a table for the selector
 * view, and on Confirm hands the address in the chosen row back to the view. The constructor
 * builds the table right away, which also fills m_ResultList. Row i of the table and entry i of
 * the list are the same address, and this is how Confirm turns a row index into a KnxAddressData.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using System.Data;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Presenter für die UI für den KNX-Adress-Selektor
    /// </summary>
    public class KnxAddressSelectorPresenter
    {
        private IKnxAddressSelector m_View;
        private DataConnector m_DCon;
        private List<KnxAddressData> m_ResultList;
        private MainLogic m_Logic;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="view">Instanz der View für die Selektion UI</param>
        public KnxAddressSelectorPresenter(IKnxAddressSelector view)
        {
            m_View = view;
            m_Logic = (MainLogic)MainLogic.GetInstance;
            m_DCon = DataConnector.GetInstance();
            // Building the table here fills m_ResultList before Confirm can run.
            m_View.FillTable(GetAllKnxAddressDataTable());
        }

        public void Confirm()
        {
            // -1 means no row is selected, which only triggers the not-saved notification.
            var selectedItem = m_View.GetSelectedAddressIndex();
            if (selectedItem > -1)
            {
                //get selected address
                var adr = m_ResultList[selectedItem];
                m_View.SelectedAddress = adr;
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        /// <summary>
        /// Erzeugt und füllt ein DataTble mit Gruppenadressen aus der Datenbank.
        /// </summary>
        /// <returns>The all KNX address data table.</returns>
        private DataTable GetAllKnxAddressDataTable()
        {
            var ddpt = DptToStringArray();
            // The SortedList keys are the numeric addresses, so rows come out in ascending address
            // order.
            SortedList<ushort, KnxAddressData> list = m_DCon.GetAllKnxAdresses();            
            m_ResultList = new List<KnxAddressData>();
            var t = new DataTable();

            t.Columns.Add(NotifyHelper.Translate("col_Address"));
            t.Columns.Add(NotifyHelper.Translate("col_Type"));
            t.Columns.Add(NotifyHelper.Translate("col_Name"));

            int rowNr = 0;

            foreach (KeyValuePair<ushort, KnxAddressData> keyValue in list)
            {
                // Addresses without a Dpt are skipped in both the list and the table, which keeps
                // their indices aligned.
                if (keyValue.Value.Dpt != Dpt.None)
                {
                    m_ResultList.Add(keyValue.Value);
                    // Adds a row whose first cell holds the pair, then overwrites all three cells
                    // by index. rowNr counts only added rows, so it matches the new row.
                    t.Rows.Add(keyValue);
                    // Formats the key according to the current group address mode from MainLogic.
                    t.Rows[rowNr][0] = AddressCalc.AddressAsString((int)m_Logic.GrpAddrMode, keyValue.Key);
                    string dpt = GetTranslatedDpt(keyValue.Value.Dpt, ddpt);
                    t.Rows[rowNr][1] = dpt;
                    t.Rows[rowNr][2] = keyValue.Value.Name;
                    rowNr++;
                }
            }
            return t;
        }

        private string GetTranslatedDpt(Dpt dpt, string[] types)
        {
            // Enum.GetNames and Enum.GetValues list members in the same order, so position i here
            // matches types[i] from DptToStringArray. A value with no match returns null.
            string[] dpttypes = Enum.GetNames(typeof(Dpt));
            for (int i = 0; i < dpttypes.Length; i++)
            {
                if (dpttypes[i] == dpt.ToString())
                    return types[i];
            }

            return null;
        }

        internal protected string[] DptToStringArray()
        {
            string[] array = Enum.GetNames(typeof(Dpt));

            int index = 0;
            foreach (object dpt in Enum.GetValues(typeof(Dpt)))
            {
                 array[index++] = NotifyHelper.Translate("REGION_KNX_ADDRESS_SEL", "REGION_KNX_ADDRESS_SEL", dpt.ToString());
            }

            return array;
        }

    }
}
