/*
 * Holds the KNX project data as four sorted lists keyed by ushort: the known addresses, the
 * 3-layer and 2-layer range lists, and the free ranges. Each list is reachable both as a public
 * field and as a property over that same field, so both paths read and change the same instance.
 * Serialization stores and restores the four lists under fixed keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.Knx
{
    [System.Serializable()]
    public class KnxData : ISerializable
    {
        #region public methods

        // Adressen
        public SortedList<ushort, KnxAddressData> m_KnxAdressesList;
        public SortedList<ushort, KnxAddressData> KnxAdressesList
        {
            get { return this.m_KnxAdressesList; }
            // Setting a new list also changes what m_KnxAdressesList returns, since both share the
            // one field.
            set { this.m_KnxAdressesList = value; }
        }

        // Ranges für Variablenobjekte
        public SortedList<ushort, KnxRangeData> m_KnxRanges3LayerList;
        public SortedList<ushort, KnxRangeData> KnxRanges3LayerList
        {
            get { return this.m_KnxRanges3LayerList; }
            set { this.m_KnxRanges3LayerList = value; }
        }

        // Ranges für Schaltobjekte
        public SortedList<ushort, KnxRangeData> m_KnxRanges2LayerList;
        public SortedList<ushort, KnxRangeData> KnxRanges2LayerList
        {
            get { return this.m_KnxRanges2LayerList; }
            set { this.m_KnxRanges2LayerList = value; }
        }

        // Verfügbare Ranges für Master und Variablen Adressen
        public SortedList<ushort, KnxRangeData> m_KnxRangesFreeLayerList;
        public SortedList<ushort, KnxRangeData> KnxRangesFreeLayerList
        {
            get { return this.m_KnxRangesFreeLayerList; }
            set { this.m_KnxRangesFreeLayerList = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// All four lists start empty, so entries can be added at once. SortedList keeps entries
        /// ordered by their ushort key and throws ArgumentException when Add is given a key already
        /// present.
        /// </summary>
        public KnxData()
        {
            this.m_KnxAdressesList = new SortedList<ushort, KnxAddressData>();
            this.m_KnxRanges3LayerList = new SortedList<ushort, KnxRangeData>();
            this.m_KnxRanges2LayerList = new SortedList<ushort, KnxRangeData>();
            this.m_KnxRangesFreeLayerList = new SortedList<ushort, KnxRangeData>();
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Each list is read under the key that GetObjectData writes, so the two methods must keep
        /// the same four key names.
        /// </summary>
        public KnxData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_KnxAdressesList = (SortedList<ushort, KnxAddressData>)info.GetValue("KnxAdressesList", typeof(SortedList<ushort, KnxAddressData>));
            this.m_KnxRanges3LayerList = (SortedList<ushort, KnxRangeData>)info.GetValue("KnxRanges3LayerList", typeof(SortedList<ushort, KnxRangeData>));
            this.m_KnxRanges2LayerList = (SortedList<ushort, KnxRangeData>)info.GetValue("KnxRanges2LayerList", typeof(SortedList<ushort, KnxRangeData>));
            this.m_KnxRangesFreeLayerList = (SortedList<ushort, KnxRangeData>)info.GetValue("KnxRangesFreeLayerList", typeof(SortedList<ushort, KnxRangeData>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("KnxAdressesList", this.m_KnxAdressesList);
            info.AddValue("KnxRanges3LayerList", this.m_KnxRanges3LayerList);
            info.AddValue("KnxRanges2LayerList", this.m_KnxRanges2LayerList);
            info.AddValue("KnxRangesFreeLayerList", this.m_KnxRangesFreeLayerList);
        }

        #endregion
    }
}
