/*
 * Drives the dialog that adds a KNX group address in three-level mode, with main groups up to 31,
 * mid groups up to 7 and sub groups up to 255. The clicked context menu item picks the level being
 * added: the root adds a main group, a main group node adds a mid group, and a mid group node adds
 * a full address. InitialData stores that item, so it must run before OnValueChange and Save,
 * which branch on it the same way. OnValueChange shows whether the entered numbers are already
 * taken. Save adds the entry through m_DataCon, proposes the next free value and refreshes the
 * tree.
 */
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Common;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// WelraTia.Ett.Logic.Presenter.AddKnxGroupPresenter3Layer
    /// </summary>
    class AddKnxGroupPresenter3Layer : AddKnxGroupPresenter
    {
        /// <summary>
        /// WelraTia.Ett.Logic.Presenter.AddKnxGroupPresenter3Layer
        /// </summary>
        protected internal AddKnxGroupPresenter3Layer(IAddKnxGroup addKnxGroup, GroupAddressMode gam) : base(addKnxGroup, gam)
        {
        }
        /// <summary>
        /// Initial Daten holen und in dialog aufbauen.
        /// </summary>
        internal override void InitialData(ContextMenuItem contextMenuItem)
        {
            // Kept for OnValueChange and Save, which read it and would fail on a null item if
            // InitialData had not run first.
            m_ContextMenuItem = contextMenuItem;
            KnxAddressData freeAddress = null;
            KnxRangeData actRange = null;
            KnxRangeData freeRange = null;
            // The main maximum is set before branching, so it also applies to the root case, while
            // the mid and sub maxima are only set in the three-level branch.
            m_AddKnxGroup.SetMainMaxValue(Constants.Default.USHORT_31); // Bei 3-Ebnen auf 31 setzen

            // AddRoot is checked before the mode, so a root request never reaches the exception
            // even when the mode is not TrippleLayer.
            if(contextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot) // Neue Hauptgruppeladresse im Root
            {
                VisibleUi(false,false,false); // Hauptgruppe visible = false, Mittelgruppe visible = false, Name feld visible = false
                
                // Adresse findet man immer
                KnxRangeData nextFreeRange = m_DataCon.GetFirstFreeMainGroup();
                m_AddKnxGroup.SetMainAdress(nextFreeRange.MainGroup);

                
            }else if(Gam == GroupAddressMode.TrippleLayer)
            {
                m_AddKnxGroup.SetMidMaxValue(Constants.Default.USHORT_7); // Bei 3-Ebnen auf 7 setzen
                m_AddKnxGroup.SetSubMaxValue(Constants.Default.USHORT_255); // Bei 3-Ebnen auf 255 setzen
                // A node type other than MainGroup or MidGroup sets the maxima but leaves the
                // fields and visibility untouched.
                if(contextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)// NewMidGr
                {
                    VisibleUi(true,false,false); // Hauptgruppe visible = true, Mittelgruppe visible = false, Name feld visible = false
                    actRange = m_DataCon.GetRangeDataMain3LayerByAdress(contextMenuItem.NodePropertyKnx.FullAddress);
                    freeRange = m_DataCon.GetFirstFreeMidGroup(actRange);
                    // If the main group has no free mid group left, nothing is proposed and the
                    // fields keep their previous values.
                    if(freeRange != null)
                    {
                        m_AddKnxGroup.SetMainAdress(actRange.MainGroup);
                        m_AddKnxGroup.SetMidAdress(freeRange.MidGroup);
                        
                    }
                    //Erstelle eine neue Mittelgruppe im vorhandenem Root.
                }else if(contextMenuItem.NodePropertyKnx.Typ == RangeTyp.MidGroup) // NewKnxObj
                {
                    // The DPT combo box is built before a proposal is made, because the proposal
                    // below selects an entry in it through DptToIndex.
                    BuildComboBox();
                    VisibleUi(true,true,true); // Hauptgruppe visible = true, Mittelgruppe visible = true, Name feld visible = true
                    actRange = m_DataCon.GetRangeDataMid3LayerByAdress(contextMenuItem.NodePropertyKnx.FullAddress);
                    // When the mid group has no free sub address left, the dialog keeps its
                    // previous values instead of showing a proposal.
                    freeAddress = m_DataCon.GetFirstFreeAdress(actRange);
                    if(freeAddress != null)
                    {
                        m_AddKnxGroup.SetMainAdress(freeAddress.MainGroup);
                        m_AddKnxGroup.SetMidAdress(freeAddress.MidGroup);
                        m_AddKnxGroup.SetSubAdress(freeAddress.SubGroup3Layer);
                        m_AddKnxGroup.SetDmxSelectedDpt(DptToIndex(freeAddress.Dpt));
                    }
                }
            }else
            {
                // The exception carries an empty message; this class only handles the root case
                // and three-level mode.
                throw new GeneralLogicException(string.Empty);
            }
        }
        /// <summary>
        /// Bei veränderung der werte bei main und mid auf eventuelle besetzung prüfen
        /// </summary>
        public override void OnValueChange()
        {
            // All three values are read even for the root case, which only uses the main value.
            ushort mainGr = m_AddKnxGroup.GetActualMainGr();
            ushort midGr = m_AddKnxGroup.GetActualMidGr();
            ushort subGr = m_AddKnxGroup.GetActualSubGr();
            if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                OnValueChangeRoot(mainGr);
            }
            else if(Gam == GroupAddressMode.TrippleLayer)
            {
                OnValueChange3Layer(mainGr,midGr,subGr);
            }else
            {
                throw new GeneralLogicException(string.Empty);
            }
        }
        /// <summary>
        /// Bei veränderung der werte bei main und mid auf eventuelle besetzung prüfen
        /// </summary>
        private void OnValueChangeRoot(ushort mainGr)
        {
            // The main number is turned into its full address form for the lookup; a found range
            // means the main group already exists.
            KnxRangeData tmpData = m_DataCon.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(mainGr));
            if(tmpData != null)
            {
                // A taken number disables the UI and shows the existing name, while a free number
                // enables it again and clears the name field.
                m_AddKnxGroup.EnableUi(false);
                m_AddKnxGroup.SetName(tmpData.Name);
            }else
            {
                m_AddKnxGroup.EnableUi(true);
                m_AddKnxGroup.SetName(string.Empty);
            }            
        }
        /// <summary>
        /// Bei veränderung der werte bei main und mid auf eventuelle besetzung prüfen
        /// </summary>
        private void OnValueChange3Layer(ushort mainGr, ushort midGr, ushort subGr )
        {
            // In the mid group case the sub value is ignored, because only main and mid identify
            // the range.
            if(m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
            {
                KnxRangeData tmpData = m_DataCon.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(mainGr,midGr ));
                if(tmpData != null)
                {
                    m_AddKnxGroup.EnableUi(false);
                    m_AddKnxGroup.SetName(tmpData.Name);
                }else
                {
                    m_AddKnxGroup.EnableUi(true);
                    m_AddKnxGroup.SetName(string.Empty);
                }
            }else if(m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MidGroup)
            {
                // The address data is only fetched after SubAdressExists confirms the address, so
                // adrDat refers to an existing entry here.
                if(SubAdressExists(mainGr,midGr,subGr))
                { 
                    
                    KnxAddressData adrDat = m_DataCon.GetAdressDataFromAdress(AddressCalc.FullAddress(mainGr,midGr,subGr));   
                    m_AddKnxGroup.EnableUi(false);
                    m_AddKnxGroup.SetName(adrDat.Name);
                    m_AddKnxGroup.SetDpt(adrDat.Dpt.ToString());
                    
                }else
                {
                    m_AddKnxGroup.EnableUi(true);
                    m_AddKnxGroup.SetName(string.Empty);
                    // A free address resets the DPT display to the SimpleDpt.None text.
                    m_AddKnxGroup.SetDpt(SimpleDpt.None.ToString());
                }
            }
        }
        /// <summary>
        /// Alle eingegebene Werte prüfen und wenn Alles stimmt, Daten im Tree und im Datamodell speichern 
        /// </summary>
        public override void Save()
        {
            ushort mainGr = m_AddKnxGroup.GetActualMainGr();
            ushort midGr = m_AddKnxGroup.GetActualMidGr();
            ushort subGr = m_AddKnxGroup.GetActualSubGr();
            // The combo index is mapped to a simple type and then to a Dpt; only the new-address
            // branch uses it.
            Dpt dptAdd = SimpleDptToDpt(SimpleTypeAsEnum(m_AddKnxGroup.GetDmxSelectedDpt()));
            
            string actTxt = m_AddKnxGroup.GetActualName();
            bool newNodeAdded = false;
            KnxRangeData addedData;
            KnxRangeData frData;

            if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                // An existing main group adds nothing and leaves newNodeAdded false, so the tree
                // refresh is told nothing changed.
                if(MainGroupExists(mainGr) != true)
                {
                    addedData = m_DataCon.AddMainGroup(AddressCalc.MainGroupAsFullAdress(mainGr), actTxt);
                    // The range after the new group is proposed for the next entry; if there is
                    // none, the fields keep the values just saved.
                    frData = m_DataCon.GetNextFreeRange(addedData);
                    if(frData != null)
                    {
                        m_AddKnxGroup.SetMainAdress(AddressCalc.MainPartFromFullAdr(frData.StartAddress));
                        m_AddKnxGroup.SetMidAdress(AddressCalc.MidPartFromFullAdr(frData.StartAddress));
                    }

                    newNodeAdded = true;
                }


            }else if(Gam == GroupAddressMode.TrippleLayer)
            {
                if(m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
                {
                    if(MidGroupExists(mainGr,midGr) != true)
                    {
                        addedData = m_DataCon.AddMidGroup(AddressCalc.MidGroupAsFullAdress(mainGr, midGr), actTxt);
                        frData = m_DataCon.GetNextFreeRange(addedData);
                        if(frData != null)
                        {
                            m_AddKnxGroup.SetMainAdress(AddressCalc.MainPartFromFullAdr(frData.StartAddress));
                            m_AddKnxGroup.SetMidAdress(AddressCalc.MidPartFromFullAdr(frData.StartAddress));
                        }
                        
                        newNodeAdded = true;
                    }
                    
                }else if(m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MidGroup)
                {
                    // A full address of 0 is never stored; the dialog stays as it is and no node
                    // is reported.
                    if(AddressCalc.FullAddress(mainGr, midGr,subGr) == 0) 
                    {
                        newNodeAdded = false;
                        
                    }else
					{
						if(SubAdressExists(mainGr,midGr,subGr) != true)
						{
                            KnxAddressData addedAddress = m_DataCon.AddAddress(AddressCalc.FullAddress(mainGr,midGr,subGr), dptAdd, actTxt);
                            // AddAddress, BuildSurrRanges and GetNextFreeAddress run in this order
                            // on the same full address before the next free address is proposed.
                            m_DataCon.BuildSurrRanges(AddressCalc.FullAddress(mainGr,midGr,subGr));
                            KnxAddressData frAdDat = m_DataCon.GetNextFreeAddress(addedAddress);
                            if(frAdDat != null)
                            {
                                m_AddKnxGroup.SetMainAdress(AddressCalc.MainPartFromFullAdr(frAdDat.Address));
                                m_AddKnxGroup.SetMidAdress(AddressCalc.MidPartFromFullAdr(frAdDat.Address));
                                // ClearFromMainMid yields the sub part of the proposed full
                                // address for the sub field.
                                m_AddKnxGroup.SetSubAdress(AddressCalc.ClearFromMainMid(frAdDat.Address));
                            }
                            newNodeAdded = true;
                        
						} 
					}   
                }
            }else
            {
                throw new GeneralLogicException(string.Empty);
            }
            // Runs on every path that does not throw, including the paths where nothing was added.
            RefreshTree(newNodeAdded);
        }
    }
}
