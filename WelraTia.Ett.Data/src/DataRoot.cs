/*
 * Holds the whole project model in one serializable root: KNX, DMX and XPort data, the DMX gateway
 * mode, a group address mode string, project settings, e-mail settings, ETS data and a list of
 * limits. The parameterless constructor gives every member a fresh default value. For persistence
 * the class implements ISerializable. GetObjectData writes each member under a fixed string key,
 * and the matching constructor reads the same keys back, so both sets of keys must change
 * together.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using System.Runtime.Serialization;
using ZALNOVIO.ETT.XPort;

namespace WelraTia.Ett.Data
{
    [Serializable]
    public class DataRoot : ISerializable
    {
        #region SerializedObjects

        public KnxData m_KnxDataRoot;
        public KnxData KnxDataRoot
        {
            get { return m_KnxDataRoot; }
            set { m_KnxDataRoot = value; }
        }
        public DmxData m_DmxDataRoot;
        public DmxData DmxDataRoot
        {
            get { return m_DmxDataRoot; }
            set { m_DmxDataRoot = value; }
        }

        public XPortData m_XPortData;
        public XPortData XPortDataRoot
        {
            get { return m_XPortData; }
            set { m_XPortData = value; }
        }
        public DmxGatewayMode m_DmxGatewayMode;
        public DmxGatewayMode DmxGatewayMode
        {
            get { return m_DmxGatewayMode; }
            set { m_DmxGatewayMode = value; }

        }
        /// <summary>
        /// Kept as free text rather than an enum. The constructor's default is spelled
        /// "TrippleLayer", so any code comparing against it must use that exact spelling.
        /// </summary>
        public string m_GroupAddressMode;
        public string GrpAddrMode
        {
            get { return m_GroupAddressMode; }
            set { m_GroupAddressMode = value; }

        }

        private ProjectData _ProjData;
        public ProjectData ProjData
        {
            get { return _ProjData; }
            set { _ProjData = value; }
        }

        private EMailData _EMailDatas;
        public EMailData EMailDatas
        {
            get { return _EMailDatas; }
            set { _EMailDatas = value; }
        }

        private EtsData _EtsBaseData;
        public EtsData EtsBaseData
        {
            get { return _EtsBaseData; }
            set { _EtsBaseData = value; }
        }

        private List<LimitsData> _LimitListe;
        public List<LimitsData> LimitListe
        {
            get { return _LimitListe; }
            set { _LimitListe = value; }
        }


        #endregion
        #region Constructor
        public const int VERSION = 12;
        public DataRoot()
        {
            // Every member gets a new empty instance, so on a freshly built root callers can add
            // to the KNX, DMX and limit collections without null checks.
            m_KnxDataRoot = new KnxData();
            m_DmxDataRoot = new DmxData();
            m_XPortData = new XPortData();
            m_DmxGatewayMode = DmxGatewayMode.Master;
            m_GroupAddressMode = "TrippleLayer";
            ProjData = new ProjectData();
            EMailDatas = new EMailData();
            EtsBaseData = new EtsData();
            LimitListe = new List<LimitsData>();
        }
        #endregion
        #region Serializing capsules

        /// <summary>
        /// Reads every member back by key. GetValue throws a SerializationException if any of the
        /// nine keys is absent. A value stored as null stays null here, unlike after the default
        /// constructor.
        /// </summary>
        public DataRoot(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_KnxDataRoot = (KnxData)info.GetValue("KnxDataObject", typeof(KnxData));
            this.m_DmxDataRoot = (DmxData)info.GetValue("DmxDataObject", typeof(DmxData));
            this.m_XPortData = (XPortData)info.GetValue("XPortDataObject", typeof(XPortData));
            this.m_DmxGatewayMode = (DmxGatewayMode)info.GetValue("DmxGatewayMode", typeof(DmxGatewayMode));
            this.m_GroupAddressMode = (string)info.GetValue("GroupAddressMode", typeof(string));
            this.ProjData = (ProjectData)info.GetValue("ProjData", typeof(ProjectData));
            this.EMailDatas = (EMailData)info.GetValue("EMailData", typeof(EMailData));
            this.EtsBaseData = (EtsData)info.GetValue("EtsBaseData", typeof(EtsData));
            this.LimitListe = (List<LimitsData>)info.GetValue("LimitListe", typeof(List<LimitsData>));
        }

        /// <summary>
        /// Several keys differ from the member names, such as KnxDataObject for m_KnxDataRoot.
        /// Renaming a member is therefore harmless, but renaming a key makes data written under the
        /// old key unreadable.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("KnxDataObject", m_KnxDataRoot);
            info.AddValue("DmxDataObject", m_DmxDataRoot);
            info.AddValue("XPortDataObject", m_XPortData);
            info.AddValue("DmxGatewayMode", m_DmxGatewayMode);
            info.AddValue("GroupAddressMode", m_GroupAddressMode);
            info.AddValue("ProjData", ProjData);
            info.AddValue("EMailData", EMailDatas);
            info.AddValue("EtsBaseData", EtsBaseData);
            info.AddValue("LimitListe", LimitListe);
        }
        #endregion
    }
}
