/*
 * Wraps one array of e-mail settings and serializes it through ISerializable under the key
 * EMailSettingArray.
 */
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.General
{
    // E-Mailparameter anpassen
    // Die einzelnen Einträge in den Array s enstpechen den
    // Nummern beim targets| Recipients im ETS3!
    [System.Serializable]
    public class EMailMasterParams : ISerializable
    {
       private EMailSettings[] m_aEMailSettingArray;
        public EMailSettings[] EMailSettingArray
        {
            get { return this.m_aEMailSettingArray; }
            set { this.m_aEMailSettingArray = value; }
        }


        public EMailMasterParams()
        {
            // Only the array of three slots is created; unlike in EMailData, the slots themselves
            // stay null, so each EMailSettings must be assigned before its members are read.
            this.m_aEMailSettingArray = new EMailSettings[3];
        }

          #region Serialization
        public EMailMasterParams(SerializationInfo info, StreamingContext ctxt)
        {
            // The restored array takes whatever length was stored, not necessarily three.
            this.m_aEMailSettingArray = (EMailSettings[])info.GetValue("EMailSettingArray", typeof(EMailSettings[]));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("EMailSettingArray", this.m_aEMailSettingArray);
        }
        #endregion
    }
}
