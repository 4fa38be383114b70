/*
 * Describes a range of KNX addresses by start address, size and name. Child ranges sit in a
 * SortedList keyed by UInt16, which lets ranges nest into a tree. Constructors and Clear set the
 * fields, and serialization writes the whole tree, children included, under fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelraTia.Ett.Common;


namespace WelraTia.Ett.Data.Knx
{
    [Serializable()]
    public class KnxRangeData : ISerializable
    { 
        #region Public Members
        
	/// <summary>The Address of the Elementrange</summary>
        public UInt16 m_StartAdress;
        /// <summary>The Size of the Elementrange</summary>
        public UInt16 m_Size;
        /// <summary>The Label/Description</summary>
        public string m_Name;
        
        /// <summary>A SortedList with all childelements, if the Rangestructure is nested.</summary>
        public SortedList<UInt16, KnxRangeData> m_Childelements;

        #endregion

        #region Public Properties
        
        public UInt16 StartAddress
        {
            get { return this.m_StartAdress; }
            set { this.m_StartAdress = value; }
        }
        
        public UInt16 Size
        {
            get { return this.m_Size; }
            set { this.m_Size = value; }
        }
        
        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }
        
        /// <summary>
        /// The setter replaces the whole child list. Child keys must be unique, since SortedList
        /// rejects a duplicate key on Add.
        /// </summary>
        public SortedList<UInt16, KnxRangeData> Childelements
        {
            get { return this.m_Childelements; }
            set { this.m_Childelements = value; }
        }
        #endregion	// Properties
        
        #region GUI Presentation
        /// <summary>
        /// Computed from StartAddress through AddressCalc on each read; Size plays no part.
        /// </summary>
        public UInt16 MainGroup
        {
            get { return AddressCalc.MainPartFromFullAdr(this.m_StartAdress); }
        }
        public UInt16 MidGroup
        {
            get { return AddressCalc.MidPartFromFullAdr(this.m_StartAdress); }
        }
        #endregion // GUI Presentation

    
        #region CTOR
        public KnxRangeData()
        {
            // Delegating to Clear gives zero start and size, an empty name and a fresh child list.
            Clear();
        }

        /// <summary>
        /// Keeps the caller's list instance, not a copy, so later changes made through either
        /// reference appear in both. Start and size are set to zero.
        /// </summary>
        public KnxRangeData(SortedList<UInt16, KnxRangeData> list)
        {
            this.m_StartAdress = this.m_Size = Constants.Default.USHORT_0;
            this.m_Name = string.Empty;
            this.m_Childelements = list;
        }
        /// <summary>
        /// Size is not assigned here and stays at its default of zero.
        /// </summary>
        public KnxRangeData(UInt16 adr)
        {
            this.m_StartAdress = adr;
            this.m_Name = string.Empty;
            this.m_Childelements = new SortedList<UInt16, KnxRangeData>();
        }
        #region ISerializable-Implementation
        /// <summary>
        /// Children come back as a SortedList of KnxRangeData, each rebuilt through this same
        /// constructor, so a nested tree loads in one call.
        /// </summary>
        public KnxRangeData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_StartAdress = (UInt16)info.GetValue("StartAdress", typeof(UInt16));
            this.m_Size = (UInt16)info.GetValue("Size", typeof(UInt16));
            this.m_Name = (string)info.GetValue("Name", typeof(string));
            this.m_Childelements = (SortedList<UInt16, KnxRangeData>)info.GetValue("Childelements", typeof(SortedList<UInt16, KnxRangeData>));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("StartAdress", this.m_StartAdress);
            info.AddValue("Size", this.m_Size);
            info.AddValue("Name", this.m_Name);
            // The child list is written whole, carrying all nested ranges with it.
            info.AddValue("Childelements", this.m_Childelements);
        }
        #endregion
        /// <summary>
        /// Replaces the child list with a new one rather than emptying it. A list handed in earlier
        /// through the list constructor or the setter is therefore left unchanged.
        /// </summary>
        public void Clear() //Clear contents of this range
        {
            this.m_StartAdress = this.m_Size =  Constants.Default.USHORT_0;
            this.m_Name = string.Empty;
            this.m_Childelements = new SortedList<UInt16, KnxRangeData>();
        }
        #endregion Konstruktor
    }
}
