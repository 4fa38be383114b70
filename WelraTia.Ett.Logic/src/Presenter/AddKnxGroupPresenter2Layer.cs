using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
	/// <summary>
	/// Presenter für 2 Ebenen.
	/// </summary>
	class AddKnxGroupPresenter2Layer : AddKnxGroupPresenter
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="WelraTia.Ett.Logic.Presenter.AddKnxGroupPresenter2Layer"/> class.
        /// </summary>
        /// <param name="addKnxGroup">Daten</param>
        /// <param name="gam">Gruppenadressmode</param>
        protected internal AddKnxGroupPresenter2Layer(IAddKnxGroup addKnxGroup, GroupAddressMode gam) : base(addKnxGroup, gam)
        {
        }

        /// <summary>
        /// Füllt die DropDown-Listen mit Initialwerten aus der DB.
        /// </summary>
        /// <param name="contextMenuItem">KontextmenuItem, um zu wissen, ob wir im "L1-Hinzufügen" sind, ansonsten sind wir im L2Adr-Hinzufügen</param>
        internal override void InitialData(ContextMenuItem contextMenuItem)
        {
            m_ContextMenuItem = contextMenuItem;
            KnxAddressData adr = null;
            KnxRangeData r = null;

            // In two-layer mode the main group is limited to 0..31 in every case.
            m_AddKnxGroup.SetMainMaxValue(Constants.Default.USHORT_31);       // Die Main wird in jedem Falle zwischen 0 und 31 liegen

            //AddKnxGroup init
            //Neuer Hauptbereich
            if (contextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                //Ausblenden, da wir nur aus Hauptbereich wählen können
                VisibleUi(false, false, false);
                // The dialog opens on the first free main group.
                KnxRangeData firstFree = m_DataCon.GetFirstFreeMainGroup();
                m_AddKnxGroup.SetMainAdress(firstFree.MainGroup);
            }
            else if (Gam == GroupAddressMode.DoubleLayer)
            {
                BuildComboBox();
                VisibleUi(false, true, true);
                // The range is looked up by the full address of the clicked node; the next free
                // address in that range becomes the preset.
                r = m_DataCon.GetRangeDataMain3LayerByAdress(contextMenuItem.NodePropertyKnx.FullAddress);
                adr = m_DataCon.GetFirstFreeAdress(r);
                m_AddKnxGroup.SetMainAdress(adr.MainGroup);
                m_AddKnxGroup.SetSubAdress(adr.SubGroup2Layer);
                // in der MidGroup hier auf 2047 (11111111111b)
                m_AddKnxGroup.SetSubMaxValue(Constants.Default.USHORT_2047);
                m_AddKnxGroup.SetDmxSelectedDpt(DptToIndex(adr.Dpt));
            }
            else
            {
                // Only AddRoot or two-layer mode is handled here; three-layer mode must use
                // another presenter.
                throw new GeneralLogicException(string.Empty);
            }
        }

        /// <summary>
        /// Fullcall hier, dass der Wert, den der User einstellt auch abgefangen wird
        /// </summary>
        public override void OnValueChange()
        {
            ushort mainGr = m_AddKnxGroup.GetActualMainGr();
            // Read but not used in two-layer mode.
            ushort midGr = m_AddKnxGroup.GetActualMidGr();
            ushort subGr = m_AddKnxGroup.GetActualSubGr();
            if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                OnValueChangeRoot(mainGr);
            }
            else if (Gam == GroupAddressMode.DoubleLayer)
            {
                OnValueChange2Layer(mainGr, subGr);
            }
            else
            {
                throw new GeneralLogicException(string.Empty);
            }
            
        }

        /// <summary>
        /// An existing main group is shown read-only with its stored name; a free one can be
        /// edited.
        /// </summary>
        private void OnValueChangeRoot(ushort mainGr)
        {
            KnxRangeData rangedata = m_DataCon.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(mainGr));
            if (rangedata != null)
            {
                m_AddKnxGroup.EnableUi(false);
                m_AddKnxGroup.SetName(rangedata.Name);
            }
            else
            {
                m_AddKnxGroup.EnableUi(true);
                m_AddKnxGroup.SetName(string.Empty);
            }
        }

        private void OnValueChange2Layer(ushort mainGr, ushort subGr)
        {
            KnxAddressData adr = new KnxAddressData(mainGr, subGr, string.Empty);

            // An existing address locks the input and shows its stored name and type.
            if (m_DataCon.GetAdressDataFromAdress(adr.Address) != null)
            {
                KnxAddressData adrData = m_DataCon.GetAdressDataFromAdress(adr.Address);
                m_AddKnxGroup.EnableUi(false);
                m_AddKnxGroup.SetName(adrData.Name);
                m_AddKnxGroup.SetDpt(adrData.Dpt.ToString());
            }
            else
            {
                m_AddKnxGroup.EnableUi(true);
                m_AddKnxGroup.SetName(string.Empty);
                m_AddKnxGroup.SetDpt(SimpleDpt.None.ToString());
            }
        }

        /// <summary>
        /// Daten in die DB schreiben, falls vorhanden Bereiche erstellen über die Funktion
        /// Initial-Data macht eigentlich nur bei bei "IniTial-Data".
        /// Falls mehr passiert, eventuel dort auch DB-Daten abfragen.
        /// </summary>
        public override void Save()
        {
            ushort mainGr = m_AddKnxGroup.GetActualMainGr();
            ushort midGr = m_AddKnxGroup.GetActualMidGr();
            ushort subGr = m_AddKnxGroup.GetActualSubGr();
            // Maps the simple type chosen in the dialog to the full Dpt stored in the database.
            Dpt dpt = this.SimpleDptToDpt(this.SimpleTypeAsEnum(m_AddKnxGroup.GetDmxSelectedDpt()));
            string name = m_AddKnxGroup.GetActualName();
            bool executed = false;

            if (m_ContextMenuItem.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                //Neuer Mainbereich
                if (this.MainGroupExists(mainGr) == false)
                {
                    KnxRangeData rangedata = m_DataCon.AddMainGroup(AddressCalc.MainGroupAsFullAdress(mainGr), name);
                    // After saving, the dialog moves on to the next free range so more can be
                    // added in a row.
                    KnxRangeData lastadded = m_DataCon.GetNextFreeRange(rangedata);
                    //wenn vorhanden, dann die Anzeige auf letztes angelegtes Element setzen
                    if (lastadded != null)
                    {
                        m_AddKnxGroup.SetMainAdress(AddressCalc.MainPartFromFullAdr(lastadded.StartAddress));
                        m_AddKnxGroup.SetMidAdress(AddressCalc.MidPartFromFullAdr(lastadded.StartAddress));
                    }
                    executed = true;
                }
            }
            //Herkömmlicher Adressbereich
            else if (Gam == GroupAddressMode.DoubleLayer)
            {
                //Sonderfall für die nicht freizugänglichen Adressen (x/0/0)
                //Zwei-Layer-Adressierung
                if (AddressCalc.FullAddress(mainGr, midGr, subGr) == 0)
                {
                    //Schreiben nicht ausführen
                    executed = false;
                }
                else if (this.SubAdressExists(mainGr, subGr) == false)
                {
                    KnxAddressData adr = m_DataCon.AddAddress(AddressCalc.FullAddress(mainGr, subGr), dpt, name);
                    // Surrounding ranges are built for the new address so it fits into the tree.
                    m_DataCon.BuildSurrRanges(AddressCalc.FullAddress(mainGr, subGr));
                    KnxAddressData lastadded = m_DataCon.GetNextFreeAddress(adr);
                    //wenn vorhanden, dann die Anzeige auf letztes angelegtes Element
                    //in der Adresse setzen
                    if (lastadded != null)
                    {
                        m_AddKnxGroup.SetMainAdress(AddressCalc.MainPartFromFullAdr(lastadded.Address));
                        // Removes the main part, leaving the 11-bit sub address for the two-layer
                        // field.
                        m_AddKnxGroup.SetSubAdress(AddressCalc.ClearFromMain(lastadded.Address));
                    }
                    executed = true;
                }
            }
            else
            {
                throw new GeneralLogicException(string.Empty);
            }

            RefreshTree(executed);
        }
    }
}
