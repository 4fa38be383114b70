/*
 * Describes one KNX communication object: its number, length, Dpt, object type, priority string
 * and six flags, plus the addresses tied to it. Setting the transmitting address moves the
 * matching entry of the associated address list to index 0, so the first entry marks the sending
 * address. Serialization writes every member under fixed keys. Restoring runs in an order that
 * lets this reordering work on the restored list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.Knx
{
    [System.Serializable()]
    public class KnxObjectData : ISerializable
    {
        #region Common attributes
        public ushort m_ObjectNumber;
        public ushort m_Length;
        public Dpt m_Dpt;
        #endregion

        #region Flags
        private bool m_FlagCommunication;
        public bool FlagCommunication
        {
            get { return this.m_FlagCommunication; }
            set { this.m_FlagCommunication = value; }
        }

        private bool m_FlagRead = false;
        public bool FlagRead
        {
            get { return this.m_FlagRead; }
            set { this.m_FlagRead = value; }
        }

        private bool m_FlagWrite;
        public bool FlagWrite
        {
            get { return this.m_FlagWrite; }
            set { this.m_FlagWrite = value; }
        }

        private bool m_FlagTransmit;
        public bool FlagTransmit
        {
            get { return this.m_FlagTransmit; }
            set { this.m_FlagTransmit = value; }
        }

        private bool m_FlagUpdate;
        public bool FlagUpdate
        {
            get { return this.m_FlagUpdate; }
            set { this.m_FlagUpdate = value; }
        }

        private bool m_FlagReadOnInit;
        public bool FlagReadOnInit
        {
            get { return this.m_FlagReadOnInit; }
            set { this.m_FlagReadOnInit = value; }
        }
        #endregion

        private string m_Priority;
        public string Priority
        {
            get { return this.m_Priority; }
            set { this.m_Priority = value; }
        }

        // ObjectNumber
        public ushort ObjectNumber
        {
            get { return this.m_ObjectNumber; }
            set { this.m_ObjectNumber = value; }
        }

        // Length
        public ushort Length
        {
            get { return this.m_Length; }
            set { this.m_Length = value; }
        }

        // Dpt
        public Dpt Dpt
        {
            get { return this.m_Dpt; }
            set { this.m_Dpt = value; }
        }

        private KnxObjectType m_ObjectType;
        public KnxObjectType ObjectType
        {
            get { return this.m_ObjectType; }
            set { this.m_ObjectType = value; }
        }

        //Knx Adress Data
        public KnxAddressData m_TransmittingKnxAdress;
        /// <summary>
        /// Every assignment reorders AssociatedKnxAdressList, including the one in the
        /// deserialization constructor; writing m_TransmittingKnxAdress directly skips that step.
        /// </summary>
        public KnxAddressData TransmittingKnxAdress
        {
            get { return this.m_TransmittingKnxAdress; }
            set 
            { 
                this.m_TransmittingKnxAdress = value;
                this.ReorderAddressList();
            }
        }

        public List<KnxAddressData> m_AssociatedKnxAdressList;
        public List<KnxAddressData> AssociatedKnxAdressList
        {
            get { return this.m_AssociatedKnxAdressList; }
            set { this.m_AssociatedKnxAdressList = value; }
        }

        /// <summary>
        /// The associated list is created here so that a later TransmittingKnxAdress assignment
        /// finds a list to search. m_Dpt, m_ObjectType and m_Priority keep their default values,
        /// the priority being null, and all flags are false.
        /// </summary>
        public KnxObjectData()
        {
            this.m_ObjectNumber = 0;
            this.m_Length = 0;
            this.m_AssociatedKnxAdressList = new List<KnxAddressData>();
        }


        #region Serializatuion

        public KnxObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_ObjectNumber = (ushort)info.GetValue("ObjectNumber", typeof(ushort));
            this.m_Length = (ushort)info.GetValue("Length", typeof(ushort));
            this.m_Dpt = (Dpt)info.GetValue("Dpt", typeof(Dpt));
            // Flag keys drop the Flag prefix, for example m_FlagRead is stored as Read, and
            // GetObjectData uses the same names.
            this.m_FlagCommunication  = (bool)info.GetValue("Communication", typeof(bool));
            this.m_FlagRead = (bool)info.GetValue("Read", typeof(bool));
            this.m_FlagWrite = (bool)info.GetValue("Write", typeof(bool));
            this.m_FlagTransmit = (bool)info.GetValue("Transmit", typeof(bool));
            this.m_FlagUpdate = (bool)info.GetValue("Update", typeof(bool));
            this.m_FlagReadOnInit = (bool)info.GetValue("ReadOnInit", typeof(bool));
            
            this.m_Priority = (string)info.GetValue("Priority", typeof(string));
            
            this.m_ObjectType = (KnxObjectType)info.GetValue("ObjectType", typeof(KnxObjectType));

            // The associated list must be restored before the transmitting address. Going through
            // the property setter then searches this list and moves the match to the front, while
            // a list still null here would make that search throw NullReferenceException.
            this.m_AssociatedKnxAdressList = (List<KnxAddressData>)info.GetValue("AssociatedKnxAdressList", typeof(List<KnxAddressData>));
            this.TransmittingKnxAdress = (KnxAddressData)info.GetValue("TransmittingKnxAdress", typeof(KnxAddressData));
        }

        /// <summary>
        /// Keys here must match those read by the serialization constructor. The transmitting
        /// address is written as its own entry beside the associated list.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("ObjectNumber", this.m_ObjectNumber);
            info.AddValue("Length", this.m_Length);
            info.AddValue("Dpt", this.m_Dpt);
            info.AddValue("Communication", this.m_FlagCommunication);
            info.AddValue("Read", this.m_FlagRead);
            info.AddValue("Write", this.m_FlagWrite);
            info.AddValue("Transmit", this.m_FlagTransmit);
            info.AddValue("Update", this.m_FlagUpdate);
            info.AddValue("ReadOnInit", this.m_FlagReadOnInit);
            info.AddValue("Priority", this.m_Priority);
            info.AddValue("ObjectType", this.m_ObjectType);

            info.AddValue("AssociatedKnxAdressList", this.m_AssociatedKnxAdressList);
            info.AddValue("TransmittingKnxAdress", this.m_TransmittingKnxAdress);
        }
        #endregion

        #region methods

        // Sortiert wenn nötig die Liste der verknüpften Knx Adressen
        // um zu kennzeichnen welche die sendende Adresse ist.
        // Wichtig beim löschen von einzelnen Adressen. Wurde eine 
        // sendende Adresse gelöscht so muss im Moment noch eine der
        // ausgewählten Adressen als senden gekennzeichnet werden.
        private void ReorderAddressList()
        {
            // With no transmitting address nothing is reordered, so setting it to null leaves the
            // list order as it is.
            if (m_TransmittingKnxAdress != null)
            {
                // Finds the first associated entry whose Address equals the transmitting one by
                // ==. The entry moved is the list's own instance, not the value just assigned. For
                // a list [A with address 1, B with 2, C with 3] and a transmitting address 3, the
                // list becomes [C, A, B].
                KnxAddressData advtempA = this.AssociatedKnxAdressList.Find(delegate(KnxAddressData KnxAddressData) { return KnxAddressData.Address == m_TransmittingKnxAdress.Address; });
                // If no entry matches, Find returns null and Remove finds nothing to remove as
                // long as the list holds no null entries, so the order stays unchanged. Insert
                // runs only after a successful Remove, which keeps the entry from appearing twice.
                if (this.AssociatedKnxAdressList.Remove(advtempA))
                {
                    this.AssociatedKnxAdressList.Insert(0, advtempA);
                }
            }
        }

        #endregion
    }
}
