/*
 * Holds the e-mail configuration as three fixed-length arrays plus three single EMailSettings. The
 * arrays hold settings, slave parameters and master events. The three single settings cover bus
 * voltage loss, restart and communication failure. The default constructor fills every array slot
 * with a fresh instance but leaves the three single settings null. GetObjectData writes all six
 * members under fixed keys, and the serialization constructor reads them back under the same keys.
 */
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.General
{
    [System.Serializable()]
    public class EMailData
    {
        private EMailSettings[] m_aEMailSettingArray;
        public EMailSettings[] EMailSettingArray
        {
            get { return this.m_aEMailSettingArray; }
            set { this.m_aEMailSettingArray = value; }
        }

        private EMailSlaveParams[] m_aEMailSlaveParamsArray;
        public EMailSlaveParams[] EMailSlaveParamsArray
        {
            get { return this.m_aEMailSlaveParamsArray; }
            set { this.m_aEMailSlaveParamsArray = value; }
        }

        private EMailMasterEvents[] m_aEMailMasterEventsArray;
        public EMailMasterEvents[] EMailMasterEventsArray
        {
            get { return this.m_aEMailMasterEventsArray; }
            set { this.m_aEMailMasterEventsArray = value; }
        }

        //Eindeutige e-Mailinhalte
        private EMailSettings m_EMailBusVoltageLossEvent;
        public EMailSettings BusVoltageLossEvent
        {
            get { return this.m_EMailBusVoltageLossEvent; }
            set { this.m_EMailBusVoltageLossEvent = value; }
        }

        private EMailSettings m_EMailRestartEvent;
        public EMailSettings RestartEvent
        {
            get { return this.m_EMailRestartEvent; }
            set { this.m_EMailRestartEvent = value; }
        }

        private EMailSettings m_EMailComunicationFailureEvent;
        public EMailSettings ComunicationFailureEvent
        {
            get { return m_EMailComunicationFailureEvent; }
            set { m_EMailComunicationFailureEvent = value; }
        }


        /// <summary>
        /// The sizes are 3 settings, 4 slave parameter sets and 5 master event sets, and each loop
        /// bound has to match its array length: a smaller bound leaves slots null, a larger one
        /// throws IndexOutOfRangeException. BusVoltageLossEvent, RestartEvent and
        /// ComunicationFailureEvent are not set here and stay null until assigned.
        /// </summary>
        public EMailData()
        {
            this.m_aEMailSettingArray = new EMailSettings[3];
            this.m_aEMailSlaveParamsArray = new EMailSlaveParams[4];
            this.m_aEMailMasterEventsArray = new EMailMasterEvents[5];

            for (int i = 0; i < 3; i++)
                this.m_aEMailSettingArray[i] = new EMailSettings();

            for (int i = 0; i < 5; i++)
                this.m_aEMailMasterEventsArray[i] = new EMailMasterEvents();

            for (int i = 0; i < 4; i++)
                this.m_aEMailSlaveParamsArray[i] = new EMailSlaveParams();
        }


        #region Serialization
        /// <summary>
        /// Reads every member back by the key GetObjectData wrote it under, so renaming a key on
        /// only one side breaks restoring. The array lengths come from the stored data, not from
        /// the 3, 4 and 5 of the default constructor.
        /// </summary>
        public EMailData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_aEMailSettingArray = (EMailSettings[])info.GetValue("EMailSettingArray",typeof(EMailSettings[]));
            this.m_aEMailSlaveParamsArray = (EMailSlaveParams[])info.GetValue("EMailSlaveParamsArray", typeof(EMailSlaveParams[]));
            this.m_aEMailMasterEventsArray = (EMailMasterEvents[])info.GetValue("EMailMasterEventsArray", typeof(EMailMasterEvents[]));
            this.m_EMailBusVoltageLossEvent = (EMailSettings)info.GetValue("BusVoltageLossEvent", typeof(EMailSettings));
            this.m_EMailRestartEvent = (EMailSettings)info.GetValue("RestartEvent", typeof(EMailSettings));
            this.m_EMailComunicationFailureEvent = (EMailSettings)info.GetValue("ComunicationFailureEvent", typeof(EMailSettings));
        }

        /// <summary>
        /// The three single event settings may still be null here, since the default constructor
        /// never creates them, and they are added as null values.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("EMailSettingArray", this.m_aEMailSettingArray);
            info.AddValue("EMailSlaveParamsArray", this.m_aEMailSlaveParamsArray);
            info.AddValue("EMailMasterEventsArray", this.m_aEMailMasterEventsArray);
            info.AddValue("BusVoltageLossEvent", this.m_EMailBusVoltageLossEvent);
            info.AddValue("RestartEvent", this.m_EMailRestartEvent);
            info.AddValue("ComunicationFailureEvent", this.m_EMailComunicationFailureEvent);
        }
        #endregion
    }
}
