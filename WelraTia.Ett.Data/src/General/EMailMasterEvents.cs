/*
 * Pairs a KNX group address, a comparison operation and an int value with e-mail settings. It
 * copies all four to and from a SerializationInfo under fixed keys.
 */
using System;
using System.Runtime.Serialization;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Data.General
{
    [Serializable()]
    public class EMailMasterEvents
    {
        private BoolElement _operation;
        private KnxAddressData _address;
        private int _value;
        private EMailSettings _mail;

        public BoolElement Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        public KnxAddressData Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public EMailSettings Mail
        {
            get { return _mail; }
            set { _mail = value; }
        }

        public EMailMasterEvents()
        {
            // Address and mail start as new objects rather than null, so a new event can be edited
            // at once. The operation starts as BoolElement.Equal and the value as 0.
            this.Address = new KnxAddressData();
            this.Operation = BoolElement.Equal;
            this.Value = 0;
            this.Mail = new EMailSettings();
        }

        /// <summary>
        /// Reads the keys "address" and "value" in lower case, while the other two keys are
        /// capitalized. These spellings must match GetObjectData exactly.
        /// </summary>
        public EMailMasterEvents(SerializationInfo info, StreamingContext ctxt)
        {
            this.Operation = (BoolElement)info.GetValue("Operation", typeof(BoolElement));
            this.Address = (KnxAddressData)info.GetValue("address", typeof(KnxAddressData));
            this.Value = (int)info.GetValue("value", typeof(int));
            this.Mail = (EMailSettings) info.GetValue("Mail", typeof (EMailSettings));
        }

        /// <summary>
        /// Writes the same four keys the info constructor reads. Changing a key string on one side
        /// only stops stored data from loading.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Operation", this.Operation);
            info.AddValue("address", this.Address);
            info.AddValue("value", this.Value);
            info.AddValue("Mail", this.Mail);
        }
    }
}
