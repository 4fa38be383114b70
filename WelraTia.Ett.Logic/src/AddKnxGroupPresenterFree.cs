/*
 * Drives the dialog for adding KNX group ranges and single addresses in free-layer mode: it
 * prefills the view, then writes the user's input to the data layer. InitialData must run first,
 * because it stores the context menu item whose type (root range, sub-range or single address)
 * selects the branch in both InitialData and Save. Both methods derive a tree depth from the
 * item's FullPath and ask DataConnector for the range at that depth. Save checks the input against
 * existing ranges or addresses before adding. After a successful save the view is cleared or
 * advanced to the next free slot and the KNX tree is refreshed through MainLogic; otherwise a
 * translated notice is shown.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// for AddKnxgroupForm
    /// </summary>
    public class AddKnxGroupPresenterFree
    {
        IAddKnxFreeRange m_View;
        DataConnector m_DataCon;
        MainLogic m_MainLogic;

        // Adressart 
        GroupAddressMode m_Gam;
        /// <summary>
        /// Set by InitialData and read by Save to choose the branch, so InitialData must have run
        /// before Save is called.
        /// </summary>
        ContextMenuItem m_ContextMenuItem;
        /// <summary>
        /// Free top-level range shown in the view; starts as an empty KnxRangeData and is replaced
        /// by the first free range on each AddRoot prefill or AddRoot save.
        /// </summary>
        KnxRangeData m_FreeRange;
        private GroupAddressMode m_GrpAddrMode;
        /// <summary>
        /// Plain accessor for its own field; the constructor stores the mode in m_Gam, not here.
        /// </summary>
        public GroupAddressMode GrpAddrMode
        {
            get { return m_GrpAddrMode; }
            set { m_GrpAddrMode = value; }
        }
       
        #region CTor

        /// <summary>
        /// Private, so instances come from Factory; takes the shared DataConnector instance and
        /// registers the new presenter with the MainLogic singleton.
        /// </summary>
        private AddKnxGroupPresenterFree(IAddKnxFreeRange addKnxRange, GroupAddressMode gam)
        {
            m_Gam = gam;
            m_View = addKnxRange;
            m_DataCon = DataConnector.GetInstance();
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_FreeRange = new KnxRangeData();
        }

        public static AddKnxGroupPresenterFree Factory(
        IAddKnxFreeRange addKnxFreeRange)
        {
            // Every instance made through Factory uses free-layer addressing.
            GroupAddressMode gam = GroupAddressMode.FreeLayer;

            AddKnxGroupPresenterFree ins = new AddKnxGroupPresenterFree(addKnxFreeRange, gam);

            return ins;
        }

        #endregion

        /// <summary>
        /// muss vor Controller aufgerufen werden
        /// </summary>
        /// <param name="contextMenuItem"></param>
        internal void InitialData(ContextMenuItem contextMenuItem)
        {
            m_ContextMenuItem = contextMenuItem;

            // Both inputs allow the full ushort range 0..65535; whether the values fit is decided
            // later in Save.
            m_View.SetStartAdressMaxValue(Constants.Default.USHORT_65535);
            m_View.SetSizeMaxValue(Constants.Default.USHORT_65535);
           
            
            // Root range: show size but not DPT, and prefill with the first free top-level range.
            if (contextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                VisibleUi(true, false);
                m_FreeRange = m_DataCon.GetFirstFreeRange();
                m_View.SetStartAddress(m_FreeRange.StartAddress);
                m_View.SetSize(m_FreeRange.Size);

            }
            else if (contextMenuItem.Typ == ContextMenuItem.TypEnum.AddRange)
            {
                VisibleUi(true, false);
                ushort address = contextMenuItem.NodePropertyKnx.Address;
                string strAddress = contextMenuItem.NodePropertyKnx.FullPath;
                // Depth is the number of FullPath segments, e.g. a path of three segments asks for
                // the range at depth 3 that contains the node's address.
                string[] splitAddr = strAddress.Split(Constants.Default.DOUBLE_BSLASH);
                int depth = splitAddr.Length;

                KnxRangeData range =
                    m_DataCon.GetRangeAtDepth(address, (ushort)(depth));
  
                m_View.SetStartAddress(range.StartAddress);
                m_View.SetSize(range.Size);

            }
            else if (contextMenuItem.Typ == ContextMenuItem.TypEnum.AddAdress)
            {
                // Single address: the size input is hidden and the DPT picker shown, and the
                // start-address label is hidden as well.
                VisibleUi(false, true);
                m_View.StartAddressLabelVisible = false;
                ushort address = contextMenuItem.NodePropertyKnx.Address;
                string strAddress = contextMenuItem.NodePropertyKnx.FullPath;
                string[] splitAddr = strAddress.Split(Constants.Default.DOUBLE_BSLASH);
                int depth = splitAddr.Length;

                KnxRangeData range =
                    m_DataCon.GetRangeAtDepth(address, (ushort)(depth));
                // Prefill with the first free address inside the clicked range; when none is free
                // the start field keeps its earlier value.
                KnxAddressData freeAddress = m_DataCon.GetFirstFreeAdress(range);

                if (freeAddress != null)
                {
                    m_View.SetStartAddress(freeAddress.Address);
                }
                BuildComboBox();
                // Index 3 is the None slot given by SimpleDptToIndex, so a new address starts with
                // no DPT selected.
                m_View.SetDmxSelectedDpt(3);
              
            }
            else
            {
                // Any other menu type is rejected with an empty message.
                throw new GeneralLogicException(string.Empty);
            }
        }

        public void Save()
        {
            ushort startAddr = m_View.GetActualStartAdress();
            ushort size = m_View.GetActualSize();
            // The combo index is read back through SimpleTypeAsEnum, matching the slot order
            // DptToStringArray wrote (0 Schalter, 1 Dimmer, 2 Wert, 3 None); the DPT is used only
            // in the address branch.
            Dpt dpt = SimpleDptToDpt(SimpleTypeAsEnum(m_View.GetDmxSelectedDpt()));
            string name = m_View.GetActualName();
            bool isSaved = false;

            if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                // A zero start or zero size is refused before the fit check, leaving isSaved false
                // so the not-saved notice appears.
                if (startAddr > 0 && size > 0)
                {

                    if (m_DataCon.CheckIfNewRangeFitsTopLevel(startAddr, size, null))
                    {
                        m_DataCon.AddTopLevelFreeRange(
                                startAddr,
                                size,
                                name);
                        // startAdresse und Size auf StartAdress und Size des nächsten freien Bereiches setzen
                        m_FreeRange = m_DataCon.GetFirstFreeRange();
                        m_View.SetStartAddress(m_FreeRange.StartAddress);
                        m_View.SetSize(m_FreeRange.Size);
                        isSaved = true;
                    }
                }
            }
            else if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRange)
            {
                ushort address = m_ContextMenuItem.NodePropertyKnx.Address;
                string strAddress = m_ContextMenuItem.NodePropertyKnx.FullPath;
                string[] splitAddr = strAddress.Split(Constants.Default.DOUBLE_BSLASH);
                int depth = splitAddr.Length;

                // The parent range is looked up again from the stored menu item, using the same
                // depth rule as InitialData.
                KnxRangeData range =
                    m_DataCon.GetRangeAtDepth(address, (ushort)(depth));

                // The new range is built before validation but is added only when it fits inside
                // the parent range.
                KnxRangeData newRange = new KnxRangeData(startAddr);
                newRange.Name = name;
                newRange.Size = size;

                if (startAddr > 0 && size > 0)
                {
                    if(m_DataCon.CheckIfNewRangeFitsInRange(range, startAddr, size, null))
                    {                                
                        m_DataCon.AddRangeToRange(range, newRange);
                       
                        isSaved = true;
                    }
                }     
      
            }
            else if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddAdress)
            {
                // Size plays no part for a single address; only a nonzero start that is not yet in
                // use is added.
                if (startAddr > 0)
                {
                    if (!AdressExists(startAddr))
                    {
                        KnxAddressData adr = m_DataCon.AddAddress(startAddr, dpt, name); 

                        // After adding, the surrounding ranges for this address are rebuilt, then
                        // the view advances to the next free address after the new one if there is
                        // one.
                        m_DataCon.BuildSurrRanges(startAddr);
                        KnxAddressData freeAdr = m_DataCon.GetNextFreeAddress(adr);
                        if (freeAdr != null)
                        {
                            m_View.SetStartAddress(freeAdr.Address);
                        }
                        
                        isSaved = true;
                    }
                }


            }
            else
            {
                throw new GeneralLogicException(string.Empty);
            }

            // Success clears only the name field, keeps the advanced start address and size, and
            // redraws the KNX tree.
            if (isSaved)
            {
                m_View.SetName(string.Empty);
                m_MainLogic.RefreshKnxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }


        /// <summary>
        /// True when the data layer already holds an address for this value; the lookup uses the
        /// Address of a temporary KnxAddressData built from fullAddress.
        /// </summary>
        private bool AdressExists(ushort fullAddress)
        {
            KnxAddressData testAdr = 
                new KnxAddressData(fullAddress, string.Empty);
            if (m_DataCon.GetAdressDataFromAdress(testAdr.Address) == null)
            {
                return false;
            }

            return true;
        }

        private void BuildComboBox() 
        {        
                string[] cbItems = DptToStringArray();
                m_View.BuildComboBox(cbItems);
        }
        private string[] DptToStringArray()
        {
            // GetNames sizes the array to one slot per SimpleDpt member; each of the four mapped
            // members is then overwritten with its translated text at the slot SimpleDptToIndex
            // gives it, so the list order matches what SimpleTypeAsEnum reads back.
            string[] cbItems = System.Enum.GetNames(typeof(SimpleDpt));
            int i = 0;
            foreach (SimpleDpt s in System.Enum.GetValues(typeof(SimpleDpt)))
            {
                cbItems[SimpleDptToIndex(s)] = NotifyHelper.Translate("REGION_MAIN_WINDOW","REGION_MAIN_WINDOW", s.ToString());
                i++;
            }

            return cbItems;
        }

        /// <summary>
        /// Forwards enable flags to the view's size, DPT, name and OK controls in one call.
        /// </summary>
        protected internal void EnableUi(bool size, bool dpt, bool name, bool ok)
        {
            this.m_View.EnableSizeUi(size);
            this.m_View.EnableDptUi(dpt);
            this.m_View.EnableNameUi(name);
            this.m_View.EnableOkBtnUi(ok);
        }

        /// <summary>
        /// Shows or hides the size and DPT inputs; InitialData passes (true, false) for ranges and
        /// (false, true) for a single address.
        /// </summary>
        protected internal void VisibleUi(bool size,bool dpt)
        {
            this.m_View.SetVisibleSizeUi(size);
            this.m_View.SetVisibleDptUi(dpt);
        }

        /// <summary>
        /// Inverse of SimpleDptToIndex for 0..3; any other index yields None.
        /// </summary>
        private SimpleDpt SimpleTypeAsEnum(int index)
        {
            SimpleDpt e = SimpleDpt.None;
            switch (index)
            {
                case 0:
                    e = SimpleDpt.Schalter;
                    break;
                case 1:
                    e = SimpleDpt.Dimmer;
                    break;
                case 2:
                    e = SimpleDpt.Wert;
                    break;
                case 3:
                    e = SimpleDpt.None;
                    break;
            }
            return e;
        }

        /// <summary>
        /// Each SimpleDpt gives the Dpt of the same name.
        /// </summary>
        private Dpt SimpleDptToDpt(SimpleDpt simpe)
        {
            // A member outside the four cases falls back to Dpt.None.
            Dpt e=Dpt.None;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    e = Dpt.Schalter;
                    break;
                case SimpleDpt.Dimmer:
                    e = Dpt.Dimmer;
                    break;
                case SimpleDpt.Wert:
                    e = Dpt.Wert;
                    break;
                case SimpleDpt.None:
                    e = Dpt.None;
                    break;
            }
            return e;
        }

        /// <summary>
        /// Slot positions in the DPT combo box; an unlisted member gives 0.
        /// </summary>
        private int SimpleDptToIndex(SimpleDpt simpe)
        {
            int e = 0;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    e = 0;
                    break;
                case SimpleDpt.Dimmer:
                    e = 1;
                    break;
                case SimpleDpt.Wert:
                    e = 2;
                    break;
                case SimpleDpt.None:
                    e = 3;
                    break;
            }
            return e;
        }

        /// <summary>
        /// Same slot numbering as SimpleDptToIndex, but keyed by Dpt.
        /// </summary>
        private int DptToIndex(Dpt simpe)
        {
            int e = 0;
            switch (simpe)
            {
                case Dpt.Schalter:
                    e = 0;
                    break;
                case Dpt.Dimmer:
                    e = 1;
                    break;
                case Dpt.Wert:
                    e = 2;
                    break;
                case Dpt.None:
                    e = 3;
                    break;
            }
            return e;
        }



    }
}
