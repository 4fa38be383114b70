/*
 * Defines the payloads of tree nodes: an empty serializable base, and a KNX node that carries a
 * group address, range type, data point type, name, path, parent and child links, and any data
 * object. The presenters read Typ to tell an address node from a range node, FullPath to work out
 * a node's depth, and Address or FullAddress to look up the data behind it.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic
{
    [Serializable]
    public class NodeProperty
    {
        public NodeProperty()
        {
        }
    }

    /// <summary>
    /// Knx Nodeproperty.
    /// </summary>
    [Serializable]
    public class NodePropertyKnx : NodeProperty
    {
        private SimpleDpt m_Dpt;
        public RangeTyp Typ { get; set; }       
        private string m_DptAsString;
        public string DptAsString { get { return m_DptAsString; } set { m_DptAsString = value; } }
        public ushort Address { get; set; }
        public bool IsExpanded { get; set; }
        public ushort FullAddress { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public List<NodePropertyKnx> ChildNodes { get; set; }
        public NodePropertyKnx ParentNode { get; set; }
        public Guid Identifier { get; set; }
        public object DataObject { get; set; }
        public ushort Size { get; set; }
        
        /// <summary>
        /// Dpt getter setter
        /// </summary>
        public SimpleDpt Dpt
        {
            get { return m_Dpt; }
            set 
            { 
                // Setting Dpt also writes its enum name into DptAsString, so the two stay in step;
                // writing DptAsString directly leaves Dpt unchanged.
                m_Dpt = value;
                DptAsString = value.ToString();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public NodePropertyKnx()
        {
            // Every overload chains down to this one, so each node starts with an empty child
            // list.
            this.ChildNodes = new List<NodePropertyKnx>();
            this.Identifier = new Guid();
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="adress">Groupadress</param>
        public NodePropertyKnx(ushort adress)
            : this()
        {
            this.ChildNodes = new List<NodePropertyKnx>();
            this.Address = adress;
            this.Identifier = new Guid();
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="adress">Groupadress</param>
        /// <param name="typ">Range type</param>
        public NodePropertyKnx(ushort adress, RangeTyp typ)
            : this (adress)
        {
            this.Address = adress;            
            this.Typ = typ;
            this.Identifier = new Guid();
        }


        /// <summary>
        /// Chains through the address and range-type constructors, so Address, Typ and the child
        /// list are set before FullAddress.
        /// </summary>
        public NodePropertyKnx(ushort adress, RangeTyp typ, ushort fullAdress)
            : this(adress, typ)
        {           
            this.FullAddress = fullAdress;
            this.Identifier = new Guid();
        }
    }
}
