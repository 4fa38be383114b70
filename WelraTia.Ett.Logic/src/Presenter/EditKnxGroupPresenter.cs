using System;
using System.Collections.Generic;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Windows.Forms;

using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Base presenter for editing a group or range; Factory picks the 3-layer or 2-layer subclass
    /// from the current GrpAddrMode.
    /// </summary>
    public class EditKnxGroupPresenter
    {
        protected internal IEditKnxGroup m_EditKnxGroup;
        protected internal DataConnector m_DataCon;
        protected internal MainLogic m_MainLogic;
        protected internal GroupAddressMode m_Gam;
        protected internal ContextMenuItem m_ContextMenuItem;
        protected internal KnxAddressData m_AddressData;
        protected internal KnxRangeData m_RangeData;
 
        /// <summary>
        /// Gets or sets the Type of the Group Address 2 or 3 Layer
        /// </summary>
        public GroupAddressMode GrpAddrMode
        {
            get { return gam; }
            set { gam = value; }
        }
        private GroupAddressMode gam;

        /// <summary>
        /// Constructor of EditKnxGroupPresenter
        /// </summary>
        /// <param name="editKnxGroup">Connection to the Window</param>
        /// <param name="gam">GrpAddr DefaultMode 3 or 2 Layer</param>
        /// <returns>EditKnxGroupPresenter</returns>
        protected EditKnxGroupPresenter(IEditKnxGroup editKnxGroup, GroupAddressMode gam)
        {
            m_Gam = gam;
            m_EditKnxGroup = editKnxGroup;
            m_DataCon = DataConnector.GetInstance();
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            // Subclass instances get registered here and again in Factory, so RegisterObject
            // receives the same presenter twice.
            m_MainLogic.RegisterObject(this);
        }

        /// <summary>
        /// Builds the correct presenter, dependant on the GrpAddr DefaultMode
        /// </summary>
        /// <param name="editKnxGroup">Connection to the Window</param>
        /// <returns>New EditKnxGroupPresenter</returns>
        public static EditKnxGroupPresenter Factory(IEditKnxGroup editKnxGroup)
        {
            MainLogic main = (MainLogic)MainLogic.GetInstance;

            GroupAddressMode gam = main.GrpAddrMode;

            EditKnxGroupPresenter p;
            switch (gam)
            {
                case (GroupAddressMode.TrippleLayer):
                    {
                        p = new EditKnxGroupPresenter3Layer(editKnxGroup, gam);
                        break;
                    }
                case (GroupAddressMode.DoubleLayer):
                    {
                        p = new EditKnxGroupPresenter2Layer(editKnxGroup, gam);
                        break;
                    }
                default:
                    {
                        // Any mode other than 3-layer or 2-layer cannot be edited and aborts the
                        // opening of the dialog.
                        throw new GeneralLogicException("INIT_PROBLEM");
                    }
            }

            main.RegisterObject(p);
            return p;
        }

        /// <summary>
        /// Called by UI if value in one of our controls changes.
        /// </summary>
        public void OnValueChange()
        {   
        }

        internal virtual void InitialData(ContextMenuItem contextMenuItem)
        {            
        }

        /// <summary>
        /// Setzen des Mittleren Anzeigefelds
        /// </summary>
        /// <param name="mid">Mittlere Anzeige</param>
        /// <param name="sub">Untere Anzeige</param>
        protected internal void VisibleUi(bool mid, bool sub, bool dpt)
        { 
            m_EditKnxGroup.SetVisibleMidGrUi(mid);
            m_EditKnxGroup.SetVisibleSubGrUi(sub);
            m_EditKnxGroup.SetVisibleDptUi(dpt);
        }
        
        /// <summary>
        /// Builds the ComboBox
        /// </summary>
        protected internal void BuildComboBox()
        {
            string[] dpt = DptToStringArray();
            m_EditKnxGroup.SetDmxDpt(dpt);
        }

        /// <summary>
        /// Refresh all ui components
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_EditKnxGroup.CloseWindow();
                m_MainLogic.RefreshKnxTree();
                m_MainLogic.RefreshDmxTree();
            }
            else
            {  
                // notification for wrong action
                m_EditKnxGroup.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        /// <summary>
        /// Convert all SimpleDpt enums into a translated string array
        /// </summary>
        /// <returns></returns>
        protected internal string[] DptToStringArray()
        {
            string[] dpt = Enum.GetNames(typeof(SimpleDpt));
            int i = 0;
            foreach (SimpleDpt d in Enum.GetValues(typeof(SimpleDpt)))
            {
                // Each entry is placed by SimpleDptToIndex rather than by enum order, so the combo
                // positions match SimpleTypeAsEnum and DptToIndex; the counter i is not used.
                dpt[SimpleDptToIndex(d)] = NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", d.ToString());

                i++;
            }
            return dpt;
        }

        /// <summary>
        /// Convert dpt string (fixed) to an dpt enum
        /// </summary>
        /// <param name="dptString"></param>
        /// <returns></returns>
        protected internal Dpt StringToDpt(string dptString)
        {
            Dpt d = Dpt.None;
            // Only the four names Schalter, Dimmer, None and Wert are accepted; any other string
            // throws DPT_NOT_KNOWN.
            if (dptString.Equals(Dpt.Dimmer.ToString()))
            {
                d = Dpt.Dimmer;
            }
            else if (dptString.Equals(Dpt.Schalter.ToString()))
            {
                d = Dpt.Schalter;
            }
            else if (dptString.Equals(Dpt.None.ToString()))
            {
                d = Dpt.None;
            }
            else if (dptString.Equals(Dpt.Wert.ToString()))
            {
                d = Dpt.Wert;
            }
            else
            {
                throw new GeneralLogicException("DPT_NOT_KNOWN");
            }
            return d;
        }

        /// <summary>
        /// Convert intenal array order to SimpleDpt enum 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected internal SimpleDpt SimpleTypeAsEnum(int index)
        {
            SimpleDpt newTypeE = SimpleDpt.None;

            // ATTENTION: must be like in the enum
            switch (index)
            {
                case 0:
                    {
                        newTypeE = SimpleDpt.Schalter;
                        break;
                    }
                case 1:
                    {
                        newTypeE = SimpleDpt.Dimmer;
                        break;
                    }
                case 2:
                    {
                        newTypeE = SimpleDpt.Wert;
                        break;
                    }
                case 3:
                    {
                        newTypeE = SimpleDpt.None;
                        break;
                    }
                default:
                    break;
            }
            return newTypeE;
        }

        /// <summary>
        /// Converts the SimpleDpt enum to a Dpt enum
        /// </summary>
        /// <param name="simpe"></param>
        /// <returns></returns>
        protected internal Dpt SimpleDptToDpt(SimpleDpt simpe)
        {
            Dpt dpt = Dpt.None;

            // Each SimpleDpt maps to the Dpt of the same name;
            // SimpleDptToIndex and DptToIndex give the same index, 0 to 3, for each pair.
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    {
                        // ATTENTION: Must be like in the ENUM!!!!
                        dpt = Dpt.Schalter;
                        break;
                    }
                case SimpleDpt.Dimmer:
                    {
                        // ATTENTION: Must be like in the ENUM!!!!
                        dpt = Dpt.Dimmer;
                        break;
                    }
                case SimpleDpt.Wert:
                    {
                        // ATTENTION: Must be like in the ENUM!!!!
                        dpt = Dpt.Wert;
                        break;
                    }
                case SimpleDpt.None:
                    {
                        // ATTENTION: Must be like in the ENUM!!!!
                        dpt = Dpt.None;
                        break;
                    }
                default:
                    break;
            }
            return dpt;
        }

        /// <summary>
        /// Convert SimpleDpt enum to int
        /// </summary>
        /// <param name="simpe"></param>
        /// <returns></returns>
        protected internal int SimpleDptToIndex(SimpleDpt simpe)
        {
            int typ = 0;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    {
                        typ = 0;
                        break;
                    }
                case SimpleDpt.Dimmer:
                    {
                        typ = 1;
                        break;
                    }
                case SimpleDpt.Wert:
                    {
                        typ = 2;
                        break;
                    }
                case SimpleDpt.None:
                    {
                        typ = 3;
                        break;
                    }
                default:
                    break;
            }
            return typ;
        }

        protected internal int DptToIndex(Dpt simpe)
        {
            // Any unlisted Dpt falls back to index 0, so the combo box then shows the first entry.
            int typ = 0;
            switch (simpe)
            {
                case Dpt.Schalter:
                    {
                        typ = 0;
                        break;
                    }
                case Dpt.Dimmer:
                    {
                        typ = 1;
                        break;
                    }
                case Dpt.Wert:
                    {
                        typ = 2;
                        break;
                    }
                case Dpt.None:
                    {
                        typ = 3;
                        break;
                    }
                default:
                    break;
            }
            return typ;
        }

        public virtual void Save()
        {
        }
    }

    
    /// <summary>
    /// Presenter for 3-layer addresses, where the limits are main 0 to 15, mid 0 to 7 and sub 0 to
    /// 255.
    /// </summary>
    class EditKnxGroupPresenter3Layer : EditKnxGroupPresenter
    {
         
        /// <summary>
        /// Constructor of EditKnxGroupPresenter3Layer
        /// </summary>
        /// <param name="editKnxGroup">Connection to the Window</param>
        /// <param name="gam">GrpAddr DefaultMode 3 or 2 Layer</param>
        protected internal EditKnxGroupPresenter3Layer(IEditKnxGroup editKnxGroup, GroupAddressMode gam)
            : base(editKnxGroup, gam)
        {
        }

        
        /// <summary>
        /// Collects the SelectedItems of the treeView and initial the presenter data
        /// 3layer
        /// </summary>
        /// <param name="contextMenuItem">referenz to the context menu node</param>
        internal override void InitialData(ContextMenuItem contextMenuItem)
        {
            // The combo box is filled before SetDmxSelectedDpt picks an index within it.
            BuildComboBox();
            m_ContextMenuItem = contextMenuItem;

            m_EditKnxGroup.SetMainMaxValue(Constants.Default.USHORT_31);
            m_EditKnxGroup.SetMidMaxValue(Constants.Default.USHORT_7);
            m_EditKnxGroup.SetSubMaxValue(Constants.Default.USHORT_255);
           
            // A DMX node always means an address; otherwise the KNX node type decides between an
            // address and a main or mid range.
            if( m_ContextMenuItem.NodePropertyDmx != null || 
                (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup ||
                m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup))
            {
                VisibleUi(true, true, true);
                
                if (m_ContextMenuItem.NodePropertyDmx != null)
                {
                    m_AddressData = (KnxAddressData)m_ContextMenuItem.NodePropertyDmx.DataObject;
                }
                else 
                {
                    m_AddressData = m_DataCon.GetAdressDataFromAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                }

                m_EditKnxGroup.SetMainAddress(m_AddressData.MainGroup);
                m_EditKnxGroup.SetMidAddress(m_AddressData.MidGroup);
                m_EditKnxGroup.SetSubAddress(m_AddressData.SubGroup3Layer);
                m_EditKnxGroup.SetName(m_AddressData.Name);
                m_EditKnxGroup.SetDmxSelectedDpt(DptToIndex(m_AddressData.Dpt));

                List<DmxChannelData> dmxChannels = m_DataCon.CheckAddressForAssociation(m_AddressData);
                List<LimitsData> limitsData = m_DataCon.CheckAddressForAssociationInLimits(m_AddressData);

                // Is KnxAddressData associated with any DmxChannelData/LimitsData ?
                if (dmxChannels.Count > 0 || limitsData.Count > 0)
                {
                    // Supress dpt changes
                    m_EditKnxGroup.EnableDptUi(false);   
                }
            }
            else if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
            {
                VisibleUi(false, false, false);
                m_RangeData = m_DataCon.GetRangeDataMain3LayerByAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                m_EditKnxGroup.SetMainAddress(m_RangeData.MainGroup);
                m_EditKnxGroup.SetName(m_RangeData.Name);
            }
            else if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MidGroup)
            {
                VisibleUi(true, false, false);
                m_RangeData = m_DataCon.GetRangeDataMid3LayerByAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);             
                m_EditKnxGroup.SetMainAddress(m_RangeData.MainGroup);
                m_EditKnxGroup.SetMidAddress(m_RangeData.MidGroup);   
                m_EditKnxGroup.SetName(m_RangeData.Name);   
            }
            else
            {
                throw new GeneralLogicException("INIT_PROBLEM");
            }
        }

        public override void Save()
        {
            // read from UI
            ushort actMainGr = m_EditKnxGroup.GetActualMainGr();
            ushort actMidGr = m_EditKnxGroup.GetActualMidGr();
            ushort actSubGr = m_EditKnxGroup.GetActualSubGr();
            // The combo index is converted index to SimpleDpt to Dpt, so the combo order must
            // match the mapping tables.
            Dpt newType = SimpleDptToDpt(SimpleTypeAsEnum(m_EditKnxGroup.GetDmxSelectedDpt()));
            string actName = m_EditKnxGroup.GetActualName();

            // assume longer process, but the task will be done
            bool saved = false;

            // An KNX Address gefunden?
            if (m_ContextMenuItem.NodePropertyDmx != null ||
                m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup ||
                m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup)
            {
                // EditAddress reports failure by returning null, and the dialog then stays open.
                KnxAddressData kad = m_DataCon.EditAddress(m_AddressData,
                    AddressCalc.FullAddress(actMainGr, actMidGr, actSubGr), newType, actName);

                if (kad != null)
                {
                    saved = true;
                }
            }
            // An KNX Ranges gefunden?
            else
            {
                ushort newFullAddress;
                bool validationFlag;
      
                // 1. Main Gr im Navigationsbaum selektiert?
                //    Der alte Knotenname wird ausgetauscht
                if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
                {
                    m_RangeData = m_DataCon.GetRangeDataMain3LayerByAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);

                    // A1. Main Gr gleich geblieben?
                    newFullAddress = AddressCalc.FullAddress(actMainGr, 0, 0);
                    if (newFullAddress == m_ContextMenuItem.NodePropertyKnx.FullAddress)
                    {
                        m_DataCon.SetRangeName(m_RangeData, actName);
                        saved = true;
                    }
                    // A2. Main Gr anderster?
                    else
                    {
                        // a) Ziel erstellbar?
                        validationFlag = m_DataCon.ValidMoveMainDest(m_RangeData, newFullAddress);

                        if (validationFlag)
                        {
                            // Geht nur im der Reihenfolge, sonst bleibt der Name im Hauptgruppenknoten stehen!
                            // 1 Namen umsetzen
                            // 2 Adresse umsetzen
                            m_DataCon.SetRangeName(m_RangeData, actName);
                            m_DataCon.MoveMainGroup3Layer(m_RangeData, newFullAddress);
                            saved = true;
                        }
                    }
                }
                // 2. Mittel Gr im Navigationsbaum selektiert?
                //    Der alte Knotenname wird ausgetauscht
                else if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MidGroup)
                {
                    // B1. Mittel Gr gleich geblieben?
                    newFullAddress = AddressCalc.FullAddress(actMainGr, actMidGr, 0);

                    // The lookup is for the destination address; a non-null result means that mid
                    // group already exists, and the move is then skipped without saving.
                    KnxRangeData tmp = m_DataCon.GetRangeDataMid3LayerByAdress(newFullAddress);
                    if (newFullAddress == m_ContextMenuItem.NodePropertyKnx.FullAddress)
                    {
                        // This renames m_RangeData as it was set in InitialData for the selected
                        // mid node.
                        m_DataCon.SetRangeName(m_RangeData, actName);
                        saved = true;
                    }
                    // B2. Mittel Gr anderster?
                    else if (tmp == null)
                    {
                        // a) Ziel erstellbar?
                        validationFlag = m_DataCon.ValidMoveMidDest(m_RangeData, newFullAddress);

                        if (validationFlag)
                        {
                            // The source range is fetched again here, since tmp points to the
                            // destination rather than the node being moved.
                            m_RangeData = m_DataCon.GetRangeDataMid3LayerByAdress(
                                m_ContextMenuItem.NodePropertyKnx.FullAddress);

                            // Geht nur im der Reihenfolge, sonst bleibt der Name im Hauptgruppenknoten stehen!
                            // 1 Namen umsetzen
                            // 2 Adresse umsetzen                        
                            m_DataCon.SetRangeName(m_RangeData, actName);
                            // The name is set before the move, otherwise the old name stays on the
                            // node.
                            m_DataCon.MoveMidGroup(m_RangeData, newFullAddress, false);
                            saved = true;
                        }
                    }
                }
            }

            // refresh the tree or show a notification on failure
            RefreshTree(saved);
        }
    }
}
