using System;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Common;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Base presenter for the add-group-address dialog; Factory picks the subclass matching the
    /// project's group address mode.
    /// </summary>
    public class AddKnxGroupPresenter
    {
        protected internal IAddKnxGroup m_AddKnxGroup;

        protected internal DataConnector m_DataCon;

        protected internal MainLogic m_MainLogic;

        protected internal GroupAddressMode m_Gam;

        protected internal ContextMenuItem m_ContextMenuItem;

        /// <summary>
        /// Gets or sets the grp addr mode.
        /// </summary>
        /// <value>The grp addr mode.</value>
        public GroupAddressMode Gam
        {
            get
            {
                return m_Gam;
            }
            set
            {
                m_Gam = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddKnxGroupPresenter"/> class.
        /// </summary>
        /// <param name="addKnxGroup">The add knx group.</param>
        /// <param name="gam">The gam.</param>
        protected internal AddKnxGroupPresenter(IAddKnxGroup addKnxGroup, GroupAddressMode gam)
        {
            m_Gam = gam;
            m_AddKnxGroup = addKnxGroup;
            m_DataCon = DataConnector.GetInstance();
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            // Registers every new instance with the main logic.
            m_MainLogic.RegisterObject(this);
        }


        /// <summary>
        /// Factories the specified addKnxGroup add knx group.
        /// </summary>
        /// <param name="addKnxGroup">The addKnxGroup knx group.</param>
        /// <returns></returns>
        /// <exception cref="WelraTia.Ett.Logic.GeneralLogicException">INIT_PROBLEM</exception>
        public static AddKnxGroupPresenter Factory(IAddKnxGroup addKnxGroup)
        {

            DataConnector dataCon = DataConnector.GetInstance();
            MainLogic mainLogic = (MainLogic)MainLogic.GetInstance;
            GroupAddressMode gam = mainLogic.GrpAddrMode;

            AddKnxGroupPresenter addKnxGroupPresenter;

            switch (gam)
            {
                case GroupAddressMode.TrippleLayer:
                    addKnxGroupPresenter = new AddKnxGroupPresenter3Layer(addKnxGroup, gam);
                    break;
                case GroupAddressMode.DoubleLayer:
                    addKnxGroupPresenter = new AddKnxGroupPresenter2Layer(addKnxGroup, gam);
                    break;
                // Any mode other than three-level or two-level cannot be handled and fails with
                // INIT_PROBLEM.
                default:
                    throw new GeneralLogicException("INIT_PROBLEM");
            }
            return addKnxGroupPresenter;
        }


        /// <summary>
        /// Called when [value change].
        /// </summary>
        public virtual void OnValueChange()
        {
        }


        /// <summary>
        /// Initials the data.
        /// </summary>
        /// <param name="contextMenuItem">The context menu item.</param>
        internal virtual void InitialData(ContextMenuItem contextMenuItem) { }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public virtual void Save()
        {

        }

        /// <summary>
        /// Builds the combo box.
        /// </summary>
        protected internal void BuildComboBox()
        {
            string[] dtpString = this.DptToStringArray();
            m_AddKnxGroup.BuildComboBox(dtpString);
        }


        /// <summary>
        /// Mains the group exists.
        /// </summary>
        /// <param name="main">The main.</param>
        /// <returns></returns>
        protected internal bool MainGroupExists(ushort main)
        {
            if (m_DataCon.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(main)) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mids the group exists.
        /// </summary>
        /// <param name="main">The main.</param>
        /// <param name="mid">The mid.</param>
        /// <returns></returns>
        protected internal bool MidGroupExists(ushort main, ushort mid)
        {
            if (m_DataCon.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(main, mid)) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Subs the great exists.
        /// </summary>
        /// <param name="main">The main.</param>
        /// <param name="mid">The mid.</param>
        /// <param name="sub">The sub.</param>
        /// <returns></returns>
        protected internal bool SubAdressExists(ushort main, ushort mid, ushort sub)
        {
            // Packs mid and sub into one value with mid in the upper byte, for example mid 2 and
            // sub 5 give (2 << USHORT_8) + 5, which is 517 when USHORT_8 is 8. The sum is cast to
            // ushort, so large values wrap.
            return SubAdressExists(main, (ushort)((mid << Constants.Default.USHORT_8) + sub));
        }


        /// <summary>
        /// Subs the great exists.
        /// </summary>
        /// <param name="main">The main.</param>
        /// <param name="sub">The sub.</param>
        /// <returns></returns>
        protected internal bool SubAdressExists(ushort main, ushort sub)
        {
            // Builds a temporary address only to get its combined Address value for the lookup.
            KnxAddressData aData = new KnxAddressData(main, sub, string.Empty);

            if (m_DataCon.GetAdressDataFromAdress(aData.Address) == null)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Enables the GUI.
        /// </summary>
        /// <param name="mid">if set to <c>true</c> [mid].</param>
        /// <param name="sub">if set to <c>true</c> [sub].</param>
        /// <param name="dpt">if set to <c>true</c> [DPT].</param>
        /// <param name="name">if set to <c>true</c> [name].</param>
        /// <param name="ok">if set to <c>true</c> [ok].</param>
        protected internal void EnableUi(bool mid, bool sub, bool dpt, bool name, bool ok)
        {
            m_AddKnxGroup.EnableMidGrUi(mid);
            m_AddKnxGroup.EnableSubGrUi(sub);
            m_AddKnxGroup.EnableDptUi(dpt);
            m_AddKnxGroup.EnableNameUi(name);
            m_AddKnxGroup.EnableOkBtnUi(ok);
        }

        /// <summary>
        /// Visibles the GUI.
        /// </summary>
        /// <param name="mid">if set to <c>true</c> [mid].</param>
        /// <param name="sub">if set to <c>true</c> [sub].</param>
        /// <param name="dpt">if set to <c>true</c> [DPT].</param>
        protected internal void VisibleUi(bool mid, bool sub, bool dpt)
        {
            m_AddKnxGroup.SetVisibleMidGrUi(mid);
            m_AddKnxGroup.SetVisibleSubGrUi(sub);
            m_AddKnxGroup.SetVisibleDptUi(dpt);
        }

        /// <summary>
        /// Refresh Tree
        /// </summary>
        /// <param name="executed">if set to <c>true</c> [executed].</param>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_MainLogic.RefreshKnxTree();
            }
            else
            {
                m_AddKnxGroup.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        /// <summary>
        /// DPTs to string array.
        /// </summary>
        /// <returns></returns>
        protected internal string[] DptToStringArray()
        {
            // Starts from the enum names to get an array of the right length; each slot is then
            // overwritten with a translated name at the index SimpleDptToIndex gives.
            string[] array = Enum.GetNames(typeof(SimpleDpt));
            int i = 0;
            foreach (SimpleDpt raw in Enum.GetValues(typeof(SimpleDpt)))
            {

                // The combo box order follows SimpleDptToIndex, not the enum's declared order, so
                // the index maps here, SimpleTypeAsEnum and DptToIndex must stay in step.
                array[SimpleDptToIndex(raw)] = NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", raw.ToString());
                i++;

            }
            return array;
        }

        /// <summary>
        /// Simples the type as enum.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        protected internal SimpleDpt SimpleTypeAsEnum(int index)
        {
            SimpleDpt result = SimpleDpt.None;
            // Inverse of SimpleDptToIndex; indexes outside 0 to 3 give None.
            switch (index)
            {
                case 0:
                    result = SimpleDpt.Schalter;
                    break;
                case 1:
                    result = SimpleDpt.Dimmer;
                    break;
                case 2:
                    result = SimpleDpt.Wert;
                    break;
                case 3:
                    result = SimpleDpt.None;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Simples to DPT.
        /// </summary>
        /// <param name="simpe">The simpe.</param>
        /// <returns></returns>
        protected internal Dpt SimpleDptToDpt(SimpleDpt simpe)
        {
            Dpt dpt = Dpt.None;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    dpt = Dpt.Schalter;
                    break;
                case SimpleDpt.Dimmer:
                    dpt = Dpt.Dimmer;
                    break;
                case SimpleDpt.Wert:
                    dpt = Dpt.Wert;
                    break;
                case SimpleDpt.None:
                    dpt = Dpt.None;
                    break;
                default:
                    break;
            }
            return dpt;
        }


        /// <summary>
        /// Simples the type to index.
        /// </summary>
        /// <param name="simpe">The simpe.</param>
        /// <returns></returns>
        protected internal int SimpleDptToIndex(SimpleDpt simpe)
        {

            // Unlisted values fall back to index 0, the same as Schalter.
            int result = 0;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    result = 0;
                    break;
                case SimpleDpt.Dimmer:
                    result = 1;
                    break;
                case SimpleDpt.Wert:
                    result = 2;
                    break;
                case SimpleDpt.None:
                    result = 3;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// DPTs to index.
        /// </summary>
        /// <param name="simpe">The simpe.</param>
        /// <returns></returns>
        protected internal int DptToIndex(Dpt simpe)
        {

            // Mirrors SimpleDptToIndex through SimpleDptToDpt, so a Dpt selects the same combo box
            // entry; unlisted values give 0.
            int result = 0;
            switch (simpe)
            {
                case Dpt.Schalter:
                    result = 0;
                    break;
                case Dpt.Dimmer:
                    result = 1;
                    break;
                case Dpt.Wert:
                    result = 2;
                    break;
                case Dpt.None:
                    result = 3;
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
