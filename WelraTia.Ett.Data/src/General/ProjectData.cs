/*
 * Holds per-project settings: IP addresses and a file path, a physical address, a telegram rate, a
 * channel count, a DMX delay, a ramp time base and a set of gateway network settings. The
 * constructor delegates to ClearProjectData, which is the single place the defaults are set and
 * can be called again to reset an existing instance. A second constructor and GetObjectData read
 * and write every property under a key equal to its name, so the two must stay in step.
 */
using System;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.General
{
    [Serializable]
    public class ProjectData
    {
        /// <summary>
        /// Delegates to ClearProjectData so a new instance and a reset one start from the same
        /// values.
        /// </summary>
        public ProjectData()
        {
            ClearProjectData();
        }

        /// <summary>
        /// Resets every property except RmpTBase, which keeps its current value. In a freshly
        /// constructed object that is the default of its type. Calling this on a loaded project
        /// also discards its IP addresses and file path.
        /// </summary>
        public void ClearProjectData()
        {
            IpAddress = string.Empty;
            IpAddressCurrent = string.Empty;
            Filepath = string.Empty;
            // 0xffff is the largest value a ushort can hold (65535).
            PhysicalAddress = 0xffff;
            TelegramRate = 50;
            SendingChannelQuantitiy = 512;
            DmxDelay = 5;
            GatewaySettings_Transmit = false;
            // DHCP starts enabled and BootP disabled. The static name, address, mask and gateway
            // below are filled anyway, so they already hold values whichever way DHCP is set.
            GatewaySettings_Dhcp = true;
            GatewaySettings_BootP = false;
            GatewaySettings_Port = 10001;
            GatewaySettings_Name = "DMXGATE";
            // The default address and the default gateway share their first three octets, which is
            // the part the default mask keeps, so both lie in the same subnet.
            GatewaySettings_IpAddress = "192.168.0.100";
            GatewaySettings_SubnetMask = "255.255.255.0";
            GatewaySettings_Gateway = "192.168.0.1";
        }

        private string  _IpAddress;
        public string  IpAddress
        {
          get { return _IpAddress; }
          set { _IpAddress = value; }
        }
        private string  _IpAddressCurrent;
        public string  IpAddressCurrent
        {
          get { return _IpAddressCurrent; }
          set { _IpAddressCurrent = value; }
        }
        private string  _Filepath;
        public string  Filepath
        {
          get { return _Filepath; }
          set { _Filepath = value; }
        }

        private ushort  _PhysicalAddress;
        public ushort  PhysicalAddress
        {
          get { return _PhysicalAddress; }
          set { _PhysicalAddress = value; }
        }

        private int _TelegramRate;
        public int TelegramRate
        {
            get { return _TelegramRate; }
            set { _TelegramRate = value; }
        }

        private ushort _SendingChannelQuantitiy;
        public ushort SendingChannelQuantitiy
        {
            get { return _SendingChannelQuantitiy; }
            set { _SendingChannelQuantitiy = value; }
        }
        private ushort _DmxDelay;
        public ushort DmxDelay
        {
            get { return _DmxDelay; }
            set { _DmxDelay = value; }
        }

        private RampTimeBase _RmpTBase;
        public RampTimeBase RmpTBase
        {
            get { return _RmpTBase; }
            set { _RmpTBase = value; }
        }

        private bool _GatewaySettings_Transmit;
        public bool GatewaySettings_Transmit
        {
            get { return _GatewaySettings_Transmit; }
            set { _GatewaySettings_Transmit = value; }
        }
        private bool _GatewaySettings_Dhcp;
        public bool GatewaySettings_Dhcp
        {
            get { return _GatewaySettings_Dhcp; }
            set { _GatewaySettings_Dhcp = value; }
        }
        private bool _GatewaySettings_BootP;
        public bool GatewaySettings_BootP
        {
            get { return _GatewaySettings_BootP; }
            set { _GatewaySettings_BootP = value; }
        }
        private int _GatewaySettings_Port;
        public int GatewaySettings_Port
        {
            get { return _GatewaySettings_Port; }
            set { _GatewaySettings_Port = value; }
        }
        private string _GatewaySettings_Name;
        public string GatewaySettings_Name
        {
            get { return _GatewaySettings_Name; }
            set { _GatewaySettings_Name = value; }
        }
        private string _GatewaySettings_IpAddress;
        public string GatewaySettings_IpAddress
        {
            get { return _GatewaySettings_IpAddress; }
            set { _GatewaySettings_IpAddress = value; }
        }
        private string _GatewaySettings_SubnetMask;
        public string GatewaySettings_SubnetMask
        {
            get { return _GatewaySettings_SubnetMask; }
            set { _GatewaySettings_SubnetMask = value; }
        }
        private string _GatewaySettings_Gateway;
        public string GatewaySettings_Gateway
        {
            get { return _GatewaySettings_Gateway; }
            set { _GatewaySettings_Gateway = value; }
        }


        /// <summary>
        /// Restores all sixteen properties by name. GetValue throws a SerializationException when a
        /// key is missing, so data lacking, for example, the RmpTBase key cannot be read. Each
        /// requested type must match the property type, because the result is unboxed by a cast.
        /// PhysicalAddress, SendingChannelQuantitiy and DmxDelay are ushort, and a boxed ushort
        /// cannot be cast to int.
        /// </summary>
        public ProjectData(SerializationInfo info, StreamingContext ctxt)
        {
            this.IpAddress = (string)info.GetValue("IpAddress", typeof(string));
            this.IpAddressCurrent = (string)info.GetValue("IpAddressCurrent", typeof(string));
            this.Filepath = (string)info.GetValue("Filepath", typeof(string));
            this.PhysicalAddress = (ushort)info.GetValue("PhysicalAddress", typeof(ushort));
            this.TelegramRate = (int)info.GetValue("TelegramRate", typeof(int));
            this.SendingChannelQuantitiy = (ushort)info.GetValue("SendingChannelQuantitiy", typeof(ushort));
            this.DmxDelay = (ushort)info.GetValue("DmxDelay", typeof(ushort));
            this.RmpTBase = (RampTimeBase)info.GetValue("RmpTBase", typeof(RampTimeBase));
            this.GatewaySettings_Transmit = (bool)info.GetValue("GatewaySettings_Transmit", typeof(bool));
            this.GatewaySettings_Dhcp = (bool)info.GetValue("GatewaySettings_Dhcp", typeof(bool));
            this.GatewaySettings_BootP = (bool)info.GetValue("GatewaySettings_BootP", typeof(bool));
            this.GatewaySettings_Port = (int)info.GetValue("GatewaySettings_Port", typeof(int));
            this.GatewaySettings_Name = (string)info.GetValue("GatewaySettings_Name", typeof(string));
            this.GatewaySettings_IpAddress = (string)info.GetValue("GatewaySettings_IpAddress", typeof(string));
            this.GatewaySettings_SubnetMask = (string)info.GetValue("GatewaySettings_SubnetMask", typeof(string));
            this.GatewaySettings_Gateway = (string)info.GetValue("GatewaySettings_Gateway", typeof(string));
        }

        /// <summary>
        /// Writes the sixteen properties under their own names, including RmpTBase. A new property
        /// needs an AddValue here and a GetValue in the reading constructor, or it is either not
        /// saved or not restored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("IpAddress", this.IpAddress);
            info.AddValue("IpAddressCurrent", this.IpAddressCurrent);
            info.AddValue("Filepath", this.Filepath);
            info.AddValue("PhysicalAddress", this.PhysicalAddress);
            info.AddValue("TelegramRate", this.TelegramRate);
            info.AddValue("SendingChannelQuantitiy", this.SendingChannelQuantitiy);
            info.AddValue("DmxDelay", this.DmxDelay);
            info.AddValue("RmpTBase", this.RmpTBase);
            info.AddValue("GatewaySettings_Transmit", this.GatewaySettings_Transmit);
            info.AddValue("GatewaySettings_Dhcp", this.GatewaySettings_Dhcp);
            info.AddValue("GatewaySettings_BootP", this.GatewaySettings_BootP);
            info.AddValue("GatewaySettings_Port", this.GatewaySettings_Port);
            info.AddValue("GatewaySettings_Name", this.GatewaySettings_Name);
            info.AddValue("GatewaySettings_IpAddress", this.GatewaySettings_IpAddress);
            info.AddValue("GatewaySettings_SubnetMask", this.GatewaySettings_SubnetMask);
            info.AddValue("GatewaySettings_Gateway", this.GatewaySettings_Gateway);
        }
    }
}
