/*
 * Stores a KNX group address as one 16-bit number together with a name and a datapoint type. The
 * constructors build the number from two- or three-part forms by shifting and adding the parts,
 * and properties derive the parts back on each read. Address, type and name are serialized under
 * fixed keys.
 */
using System;
using System.Runtime.Serialization;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Data.Knx
{
    /// <summary>
    /// This Class contains the KNX-DataManager informations.
    /// </summary>
    [Serializable()]
    public class KnxAddressData : ISerializable
    {
        #region Public Members
        /// <summary>
        /// The complete Address
        /// </summary>
        public UInt16 m_Adress;
        /// <summary>
        /// The Label/Description
        /// </summary>
        public string m_Name;
        /// <summary>
        /// The public fields and the properties below share the same storage, so code may change
        /// either one.
        /// </summary>
        public Dpt m_Dpt;
        #endregion

        #region Properties

        public UInt16 Address
        {
            get { return this.m_Adress; }
            set { this.m_Adress = value; }
        }
        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }
		
		public Dpt Dpt
        {
            get { return this.m_Dpt; }
            set { this.m_Dpt = value; }
        }
        /// <summary>
        /// AddressCalc computes this from the full address on every read. Nothing is cached, so it
        /// follows any later change to Address.
        /// </summary>
        public UInt16 MainGroup
        {
            get { return AddressCalc.MainPartFromFullAdr(this.m_Adress); }
        }
        public UInt16 MidGroup
        {
            get { return AddressCalc.MidPartFromFullAdr(this.m_Adress); }
        }
        /// <summary>
        /// Masks the full address with Constants.Default.USHORT_255, keeping only the low bits that
        /// form the sub part of the three-part form.
        /// </summary>
        public UInt16 SubGroup3Layer
        {
            get { return (UInt16)(this.m_Adress & Constants.Default.USHORT_255); }
        }
        /// <summary>
        /// Masks the same address with Constants.Default.USHORT_2047 to give the sub part of the
        /// two-part form.
        /// </summary>
        public UInt16 SubGroup2Layer
        {
            get { return (UInt16)(this.m_Adress & Constants.Default.USHORT_2047); }
        }
        #endregion  // Properties

        #region CTOR
        /// <summary>
        /// Leaves Address at 0, Name null and Dpt at its default.
        /// </summary>
        public KnxAddressData()
        {

        }
        public KnxAddressData(UInt16 adress, string name)
        {
            this.m_Adress = adress;
            this.m_Name = name;
        }
        public KnxAddressData(UInt16 adress, Dpt dpt, string name)
        {
            this.m_Adress = adress;
            this.m_Name = name;
            this.m_Dpt = dpt;
        }
        /// <summary>
        /// main and mid are promoted to int, shifted, then added to sub, and the UInt16 cast drops
        /// any bits above 16. Because the parts are added rather than masked, a part larger than
        /// its field spills into the next field.
        /// </summary>
        public KnxAddressData(UInt16 main, UInt16 mid, UInt16 sub, string name)
            : this((UInt16)((main << Constants.Default.USHORT_11) + (mid << Constants.Default.USHORT_8) + sub), name)
        {

        }

        /// <summary>
        /// Two-part form: main is shifted and sub is added directly, with no mid part.
        /// </summary>
        public KnxAddressData(UInt16 main, UInt16 sub, string name)
            : this((UInt16)((main << Constants.Default.USHORT_11) + sub), name)
        {

        }
        #region ISerializable Members
        public KnxAddressData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_Adress = (UInt16)info.GetValue("Adress", typeof(UInt16));
            this.m_Dpt = (Dpt)info.GetValue("Dpt", typeof(Dpt));
            // The name is stored under the key "EmployeeName", and GetObjectData writes the same
            // key. Changing only one of them stops stored data from loading.
            this.m_Name = (string)info.GetValue("EmployeeName", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Adress", this.m_Adress);
			info.AddValue("Dpt", this.m_Dpt);
           info.AddValue("EmployeeName", this.m_Name);
        }
        #endregion
        #endregion



    }
}
