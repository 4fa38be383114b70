/*
 * Defines the data passed between the compiler and the remote builders. DMXChannel holds a
 * channel's name, type, number and up to four KNXObject slots, and KNXObject pairs an object
 * number with a data point type. EDmxSendingTableDict wraps a Dictionary of EDmxSendingObject
 * entries whose keys the compiler uses as object numbers. It forwards the IDictionary members to
 * that Dictionary and adds StartAddress and a ByteList built from the entries' table addresses.
 * The compiler's number lookup matches project objects against each entry's DmxObjectObject.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Common;

using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    public class DMXChannel
    {
		public String Name;
		public DMXChannelType Type;
		public int Number;
        public KNXObject KNXObjSwitch;
        public KNXObject KNXObjDimming;
        public KNXObject KNXObjValue;
        public KNXObject KNXObjStatus;

		/// <summary>
		/// A null argument leaves the matching slot null, as unset fields already are.
		/// </summary>
		public DMXChannel(string _Name, DMXChannelType _Type, int _Number, KNXObject _KNXObjSwitch, KNXObject _KNXObjDimming, KNXObject _KNXObjValue, KNXObject _KNXObjStatus)
		{
			Name = _Name;
			Type = _Type;
			Number = _Number;
			if (_KNXObjSwitch != null) KNXObjSwitch = _KNXObjSwitch;
			if (_KNXObjDimming != null) KNXObjDimming = _KNXObjDimming;
			if (_KNXObjValue != null) KNXObjValue = _KNXObjValue;
			if (_KNXObjStatus != null) KNXObjStatus = _KNXObjStatus;
		}

        /// <summary>
        /// Places the single object by its DPT: Switch, Dimming and Value fill their slot, while
        /// any other DPT, unknown included, is dropped, so this constructor never sets
        /// KNXObjStatus.
        /// </summary>
        public DMXChannel(string _Name, DMXChannelType _Type, int _Number, KNXObject _KNXObj)
        {
			Name = _Name;
			Type = _Type;
			Number = _Number;
			if (_KNXObj != null)
            {
				switch (_KNXObj.DPT) 
				{
					case (KNXDPT.Switch):
						KNXObjSwitch = _KNXObj;
						break;
					case (KNXDPT.Dimming):
						KNXObjDimming = _KNXObj;
						break;
					case (KNXDPT.Value):
					    KNXObjValue = _KNXObj;
						break;
				}
			}
       	}

		public DMXChannel(string _Name, DMXChannelType _Type, int _Number)
		{
			Name = _Name;
			Type = _Type;
			Number = _Number;
		}

		/// <summary>
		/// The forms without a type or number make a Master channel with number -1.
		/// </summary>
		public DMXChannel(string _Name)
			: this(_Name, DMXChannelType.Master, -1)
		{
		}

		public DMXChannel(string _Name, KNXObject _KNXObj)
			: this(_Name, DMXChannelType.Master, -1, _KNXObj)
		{
		}

		public DMXChannel(string _Name, KNXObject _KNXObjSwitch, KNXObject _KNXObjDimming, KNXObject _KNXObjValue, KNXObject _KNXObjStatus)
			: this(_Name, DMXChannelType.Master, -1, _KNXObjSwitch, _KNXObjDimming, _KNXObjValue, _KNXObjStatus)
		{
		}
		
		/// <summary>
		/// The parameterless form gives an empty name, type White and number 0.
		/// </summary>
		public DMXChannel()
			: this(String.Empty, DMXChannelType.White, 0)
		{
		}
	}

    public class KNXObject
    {
        public int Nummer;			//Das ist auch die Directe Adresseierung
        public KNXDPT DPT;
        public string Tag;

        public KNXObject(int _Nummer, KNXDPT _DPT)
        {
            Nummer = _Nummer;
            DPT = _DPT;
            // Tag starts empty rather than null.
            Tag = string.Empty;
        }

        public KNXObject()
            : this(0, KNXDPT.unknown)
        {
        }
    }

	internal class EDmxSendingTableDict : IDictionary<Int32, EDmxSendingObject>
    {
        private Dictionary<Int32, EDmxSendingObject> sendingObjDict;
        private List<byte> m_ByteList;
        //Data
        public Int32 StartAddress { get; set; }
        public List<byte> ByteList
        {
            get
            {
                // Each read clears and refills the same list with two bytes per entry from
                // ObjTypeTableAddress, in dictionary enumeration order; three entries give six
                // bytes, and a list reference kept from an earlier read changes on the next read.
                m_ByteList.Clear();
                foreach (KeyValuePair<Int32, EDmxSendingObject> obj in sendingObjDict)
                   m_ByteList.AddRange(TypeConvert.Int32To2ByteList(obj.Value.ObjTypeTableAddress, ByteOrder.Regular));
               return m_ByteList;
           
            }
            private set {
                m_ByteList = value;
            }
        }


        /// <summary>
        /// StartAddress is set only here; the parameterless form leaves it at 0.
        /// </summary>
        public EDmxSendingTableDict(Int32 StartAddress)
        {
            sendingObjDict = new Dictionary<Int32, EDmxSendingObject>();
            m_ByteList = new List<byte>();
            this.StartAddress = StartAddress;
        }
        public EDmxSendingTableDict()
        {
            sendingObjDict = new Dictionary<Int32, EDmxSendingObject>();
            m_ByteList = new List<byte>();
        }


        public void Add(Int32 key, EDmxSendingObject value)
        {
            // A duplicate key throws an ArgumentException with no message before Dictionary.Add is
            // reached.
            if (sendingObjDict.ContainsKey(key))
                throw new ArgumentException();		
            sendingObjDict.Add(key,value); 
        }

        public bool ContainsKey(Int32 key)
        {
            return sendingObjDict.ContainsKey(key);
        }

        public ICollection<Int32> Keys
        {
            get { return sendingObjDict.Keys; }
        }

        public bool Remove(Int32 key)
        {
            return sendingObjDict.Remove(key);
        }

		public bool TryGetValue(Int32 key, out EDmxSendingObject value)
        {
            return sendingObjDict.TryGetValue(key, out value);
        }

        public ICollection<EDmxSendingObject> Values
        {
            get { return sendingObjDict.Values; }
        }

        public EDmxSendingObject this[Int32 key]
        {
            get
            {
                return sendingObjDict[key];
            }
            set
            {
                // Unlike Add, the setter overwrites an existing key or adds a new one.
                sendingObjDict[key] = value;
            }
        }

        /// <summary>
        /// The pair form skips the explicit key check and relies on Dictionary.Add to throw for a
        /// duplicate key.
        /// </summary>
        public void Add(KeyValuePair<Int32, EDmxSendingObject> item)
        {
            sendingObjDict.Add(item.Key,item.Value);
        }

        public void Clear()
        {
            sendingObjDict.Clear();
        }

        public bool Contains(KeyValuePair<Int32, EDmxSendingObject> item)
        {
            if (sendingObjDict.ContainsKey(item.Key))
            {
                // Values are compared with ==, which for EDmxSendingObject is reference equality,
                // so an equal-looking copy does not match.
                if (sendingObjDict[item.Key] == item.Value){
                    return true;
                }
            }
            return false;
        }

        public void CopyTo(KeyValuePair<Int32, EDmxSendingObject>[] array, Int32 arrayIndex)
        {
            ((ICollection<KeyValuePair<Int32, EDmxSendingObject>>)sendingObjDict).CopyTo(array, arrayIndex);
        }

        public Int32 Count
        {
            get { return sendingObjDict.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<int, EDmxSendingObject> item)
        {
            // Removes the entry only when its key maps to that very value instance.
            if (Contains(item))
                return sendingObjDict.Remove(item.Key);
            return false;
        }

        public IEnumerator<KeyValuePair<Int32, EDmxSendingObject>> GetEnumerator()
        {
			return sendingObjDict.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
			return sendingObjDict.GetEnumerator();
        }
    }
    internal class EDmxSendingObject
    {
        public Int32 ObjTypeTableAddress { get; set; }
        public Int32 ChannelNumber { get; set; }
        public EObjectType EDmxObjectTypeProp { get; set; }
        /// <summary>
        /// ObjNumberFromGateway compares this against a project KnxObjectData to find the entry's
        /// key.
        /// </summary>
        public Object DmxObjectObject { get; set; }
        public Object DmxChannelObject { get; set; }
    }
}
