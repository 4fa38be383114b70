/*
 * Keeps a list of integer references together with one attached object of any type. The
 * constructor creates the empty list, AddChParamRef appends to it, and Quantity reports how many
 * entries it holds.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    class EDmxChannelGroup
    {
        List<int> m_odChannelParamRefList;
        object m_odDmxChannelObject;

        public ushort Quantity
        {
            // Reports 0 when the list is null, although the constructor always assigns one.
            get { return ChannelParamRefList != null ? (ushort)ChannelParamRefList.Count : (ushort)0; }
        }

        public List<int> ChannelParamRefList
        {
            get { return m_odChannelParamRefList; }
            // Only this class can replace the list, but callers of the getter can still change its
            // contents.
            private set { m_odChannelParamRefList = value; }
        }
        public object DmxChannelObject
        {
            get { return m_odDmxChannelObject; }
            set { m_odDmxChannelObject = value; }
        }


        #region Initialization
        /// <summary>
        /// Initializes the class.
        /// </summary>
        public EDmxChannelGroup()
            : base()
        {
            this.ChannelParamRefList = new List<int>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Duplicates are accepted, and the result is always true.
        /// </summary>
        public bool AddChParamRef(int param)
        {
           this.ChannelParamRefList.Add(param);
           return true;
        }
        #endregion
    }
}
