/*
 * Carries the context-menu action a user picked together with the tree node it was picked on. It
 * is handed from the tree to presenters such as the KNX group and DMX edit presenters, which read
 * Typ and NodePropertyKnx or NodePropertyDmx.DataObject to decide what to show and save. Each
 * constructor fills only one of the three inputs, and the rest keep their defaults until a
 * property setter changes them, so a reader must know which constructor was used.
 */
namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Informationen zum Kontextmenü
    /// </summary>
    public class ContextMenuItem
    {
        /// <summary>
        /// Typ stays None unless the TypEnum constructor sets it. AddKnxGroupPresenter2Layer treats
        /// AddRoot as creating a new main group and any other value as adding an address.
        /// </summary>
        public enum TypEnum { None, Edit, Add, Delete, AddRoot, AddRange, AddAdress, EditRange }
        public enum CmKnxTyp
        {
            KnxParentNodeAdd, KnxGroupEdit,
            KnxMiddleGroupAdd, KnxMiddleGroupEdit,
            KnxNodeAdd, KnxNodeEdit,
            KnxFreeNodeAdd, KnxFreeNodeEdit,
            KnxFreeAdd, KnxFreeEdit,
            KnxGroupDelete, KnxFreeDelete,
            KnxFreeExpandAll, KnxFreeExpand, KnxFreeCollapse,
            KnxMainNodeAdd
        }

        //enum für die DMX-Übertragung
        public enum CmDmxTyp
        {
            /// <summary>
            /// DmxTyp can only be set through its property; if it is never set it holds
            /// CmDmxGroupAdd, the member with value 0.
            /// </summary>
            CmDmxGroupAdd, CmDmxGroupEdit, CmDmxGroupDel,
            CmDmxChannelAdd, CmDmxChannelEdit, CmDmxChannelDel,
            CmDmxObjectAdd, CmDmxObjectEdit, CmDmxObjectDel,
            CmDmxGroupAddressAdd, CmDmxGroupAddressEdit, CmDmxGroupAddressDel,
            CmTransmitting,
            CmDmxSubGroupAdd, CmDmxSubGroupEdit, CmDmxSubGroupDel, CmDmxSubGroupDecouple,
            CmDmxSubRangeEdit,
            CmDmxMasterChEdit,
            CmDmxExpandAll, CmDmxExpand, CmDmxCollapse, CmDmxKnxSetup,
            CmDmxLimitEdit, CmDmxDeleteLimits,
        }

        /// <summary>
        /// Node data from the KNX or DMX tree; the field for whichever constructor was not used
        /// stays null.
        /// </summary>
        private NodePropertyKnx m_NodePropertyKnx;
        private NodePropertyDmx m_NodePropertyDmx;
        private TypEnum m_typ;
        private CmDmxTyp m_Dmxtyp;

        public NodePropertyKnx NodePropertyKnx
        {
            get { return m_NodePropertyKnx; }
            set { m_NodePropertyKnx = value; }
        }

        public NodePropertyDmx NodePropertyDmx
        {
            get { return m_NodePropertyDmx; }
            set { m_NodePropertyDmx = value; }
        }

        /// <summary>
        /// Z.B "Edit" oder "Add"
        /// </summary>
        public TypEnum Typ
        {
            get { return m_typ; }
            set { m_typ = value; }
        }

        public CmDmxTyp DmxTyp
        {
            get { return m_Dmxtyp; }
            set { m_Dmxtyp = value; }
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="NodeProperty">Node-Eigenschaften</param>
        public ContextMenuItem(NodePropertyKnx NodeProperty)
        {
            this.NodePropertyKnx = NodeProperty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="NodeProperty">Node-Eigenschaften</param>
        public ContextMenuItem(NodePropertyDmx NodeProperty)
        {
            this.NodePropertyDmx = NodeProperty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="typ">Typ des Kontextmenues</param>
        public ContextMenuItem(TypEnum typ)
        {
            this.Typ = typ;
        }

    }
}
