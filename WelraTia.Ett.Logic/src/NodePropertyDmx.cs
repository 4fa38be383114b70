/*
 * Tree node model for the DMX view: each node carries a DmxTyp, display state such as name, path,
 * size, overlay and expansion, links to its children and parent, and the data object it stands
 * for. Nodes are plain property bags. The constructors only guarantee an empty, non-null child
 * list and optionally set the type, and adding to ChildNodes does not fill in the child's
 * ParentNode.
 */
using System.Collections.Generic;

namespace WelraTia.Ett.Logic
{
    public class NodePropertyDmx : NodeProperty
    {
        private DmxTyp m_DmxTyp;
        private ChannelNodeTyp m_ChannelNodeTyp;
        private bool m_IsExpanded;
        private string m_FullPath;
        private string m_Name;
        private bool m_Overlaid;
        private ushort m_Size;
        private List<NodePropertyDmx> m_ChildNodes;
        private NodePropertyDmx m_ParentNode;
        private object m_DataObject;

        public DmxTyp Typ
        {
            get { return m_DmxTyp; }
            set { m_DmxTyp = value; }
        }

        public ChannelNodeTyp ChannelNodeTyp
        {
            get { return m_ChannelNodeTyp; }
            set { m_ChannelNodeTyp = value; }
        }

        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set { m_IsExpanded = value; }
        }

        public string FullPath
        {
            get { return m_FullPath; }
            set { m_FullPath = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public bool Overlaid
        {
            get { return m_Overlaid; }
            set { m_Overlaid = value; }
        }

        public ushort Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
        public List<NodePropertyDmx> ChildNodes
        {
            get { return m_ChildNodes; }
            set { m_ChildNodes = value; }
        }

        public NodePropertyDmx ParentNode
        {
            get { return m_ParentNode; }
            set { m_ParentNode = value; }
        }

        /// <summary>
        /// Holds the model object behind the node; DmxViewPresenter casts it according to Typ, e.g.
        /// KnxObjectData for DmxObj, KnxAddressData for KnxGroup, DmxGroupData for DmxGroup and
        /// LimitsData for LimitItem.
        /// </summary>
        public object DataObject
        {
            get { return m_DataObject; }
            set { m_DataObject = value; }
        }
        
        public NodePropertyDmx()
            : base()
        {
            ChildNodes = new List<NodePropertyDmx>();
        }

        public NodePropertyDmx(DmxTyp typ)
            : this()
        {
            Typ = typ;
        }
    }
}
