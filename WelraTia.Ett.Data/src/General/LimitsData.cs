/*
 * Describes a limit check on one DMX channel: limit value, hysteresis, sending mode, power up and
 * down delays, a guideline mode, a limit action and KNX output and input objects. The default
 * constructor sets neutral values and builds the output object through the connector returned by
 * DataConnectorDmx.GetInstance(). The info constructor and GetObjectData move every field under
 * fixed keys.
 */
using System;
using System.Runtime.Serialization;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Data.General
{
    [Serializable()]
    public class LimitsData
    {
        /// <summary>
        /// The channel is held as an int, unlike the UInt16 in DmxChannelData, so the type itself
        /// enforces no range.
        /// </summary>
        private int _dmxChannel;
        private int _limitValue;
        private int _hysteresis;
        private int _cyclicSending;
        private bool _sendOnChange;
        private int _powerUpDelay;
        private int _powerDownDelay;
        /// <summary>
        /// The spelling "ExtLimigGuideline" is also the serialization key string. Renaming the
        /// property must keep that string, or stored data stops loading.
        /// </summary>
        private ExternalLimitGuidline _extLimigGuideline;
        private LimitFunction _limitFunctions;
        /// <summary>
        /// Output and input objects are separate references; the default constructor fills only the
        /// output one.
        /// </summary>
        private KnxObjectData _limitOutputObj;
        private KnxObjectData _limitInputObj;

        public int DmxChannel
        {
            get { return _dmxChannel; }
            set { _dmxChannel = value; }
        }

        public int LimitValue
        {
            get { return _limitValue; }
            set { _limitValue = value; }
        }

        public int Hysteresis
        {
            get { return _hysteresis; }
            set { _hysteresis = value; }
        }

        public int CyclicSending
        {
            get { return _cyclicSending; }
            set { _cyclicSending = value; }
        }

        public bool SendOnChange
        {
            get { return _sendOnChange; }
            set { _sendOnChange = value; }
        }

        public int PowerUpDelay
        {
            get { return _powerUpDelay; }
            set { _powerUpDelay = value; }
        }

        public int PowerDownDelay
        {
            get { return _powerDownDelay; }
            set { _powerDownDelay = value; }
        }

        public ExternalLimitGuidline ExtLimigGuideline
        {
            get { return _extLimigGuideline; }
            set { _extLimigGuideline = value; }
        }

        public LimitFunction LimitFunctions
        {
            get { return _limitFunctions; }
            set { _limitFunctions = value; }
        }

        public KnxObjectData LimitOutputObj
        {
            get { return _limitOutputObj; }
            set { _limitOutputObj = value; }
        }

        public KnxObjectData LimitInputObj
        {
            get { return _limitInputObj; }
            set { _limitInputObj = value; }
        }

        public LimitsData()
        {
            // The channel defaults to 1, not 0; every other number starts at 0 and SendOnChange at
            // false.
            this.DmxChannel = 1;
            this.LimitValue = 0;
            this.Hysteresis = 0;
            this.CyclicSending = 0;
            this.SendOnChange = false;
            this.PowerUpDelay = 0;
            this.PowerDownDelay = 0;
            // The starting guideline and action are the enum members Nein and keineAktion.
            this.ExtLimigGuideline = ExternalLimitGuidline.Nein;
            this.LimitFunctions = LimitFunction.keineAktion;
            // Creating a LimitsData requires the connector from DataConnectorDmx.GetInstance() to
            // be available. LimitInputObj is not assigned and stays null until a caller sets it.
            this.LimitOutputObj = DataConnectorDmx.GetInstance().BuildObjectData(Dpt.Schalter, 1, KnxObjectType.Switch);
        }

        /// <summary>
        /// Reads all eleven keys, and any missing one makes GetValue throw. A null input object
        /// that was written comes back as null, which the reference cast accepts.
        /// </summary>
        public LimitsData(SerializationInfo info, StreamingContext ctxt)
        {
            this.DmxChannel = (int) info.GetValue("DmxChannel", typeof (int));
            this.LimitValue = (int)info.GetValue("LimitValue", typeof(int));
            this.Hysteresis = (int)info.GetValue("Hysteresis", typeof(int));
            this.CyclicSending = (int)info.GetValue("CyclicSending", typeof(int));
            this.SendOnChange = (bool)info.GetValue("SendOnChange", typeof(bool));
            this.PowerUpDelay = (int)info.GetValue("PowerUpDelay", typeof(int));
            this.PowerDownDelay = (int)info.GetValue("PowerDownDelay", typeof(int));
            this.ExtLimigGuideline = (ExternalLimitGuidline)info.GetValue("ExtLimigGuideline", typeof(ExternalLimitGuidline));
            this.LimitFunctions = (LimitFunction)info.GetValue("LimitFunctions", typeof(LimitFunction));
            // The two objects are stored under "LimitOutput" and "LimitInput", not under the
            // property names. GetObjectData uses the same strings.
            this.LimitOutputObj = (KnxObjectData)info.GetValue("LimitOutput", typeof(KnxObjectData));
            this.LimitInputObj = (KnxObjectData)info.GetValue("LimitInput", typeof(KnxObjectData));
        }

        /// <summary>
        /// Writes every field under the key the info constructor reads. Key names and value types
        /// on both sides must stay paired.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("DmxChannel", this.DmxChannel);
            info.AddValue("LimitValue", this.LimitValue);
            info.AddValue("Hysteresis", this.Hysteresis);
            info.AddValue("CyclicSending", this.CyclicSending);
            info.AddValue("SendOnChange", this.SendOnChange);
            info.AddValue("PowerUpDelay", this.PowerUpDelay);
            info.AddValue("PowerDownDelay", this.PowerDownDelay);
            info.AddValue("ExtLimigGuideline", this.ExtLimigGuideline);
            info.AddValue("LimitFunctions", this.LimitFunctions);
            info.AddValue("LimitOutput", this.LimitOutputObj);
            info.AddValue("LimitInput", this.LimitInputObj);
        }
    }
}
