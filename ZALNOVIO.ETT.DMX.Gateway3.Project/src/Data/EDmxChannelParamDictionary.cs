/*
 * Keeps per-channel parameter entries keyed by int and serializes them through ByteList, which
 * concatenates each entry's Parameters bytes in the inner dictionary's enumeration order. Unlike
 * the group and object-type tables there is no count header and no terminator, so the block length
 * is just the sum of all Parameters lengths. The dictionary and collection members delegate to one
 * private Dictionary; StartAddress is stored and returned without being read here.
 */
using System;
using System.Collections.Generic;


namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    class EDmxChannelParamDictionary : IDictionary<int, EDmxChannelParameter>
    {
        private Dictionary<int, EDmxChannelParameter> parameterList;
        private int m_StartAddress;
        private List<byte> byteList;

        public int StartAddress
        {
            get { return m_StartAddress; }
            set { m_StartAddress = value; }
        }

        public List<byte> ByteList
        {
            get
            {
                // Cleared and refilled on each read: the returned list is this shared instance, so
                // a reference kept from an earlier read is overwritten.
                byteList.Clear();

                foreach (KeyValuePair<int, EDmxChannelParameter> entry in parameterList)
                {
                    // Bytes are copied one by one in array order; e.g. entries with 3 and 5
                    // parameter bytes yield 8 bytes, and an empty dictionary yields an empty list.
                    for (int i = 0; i < entry.Value.Parameters.Length; i++)
                    {
                        byteList.Add(entry.Value.Parameters[i]);
                    }
                }

                return byteList;
            }
            private set { byteList = value; }
        }

        public EDmxChannelParamDictionary(int StartAddress)
        {
            parameterList = new Dictionary<int, EDmxChannelParameter>();
            byteList = new List<byte>();
            this.StartAddress = StartAddress;
        }

        #region IDictionary<int,EDmxChannelParameter> Members

        public void Add(int key, EDmxChannelParameter value)
        {
            // A duplicate key throws ArgumentException here; use the indexer to replace a stored
            // entry.
            if (this.parameterList.ContainsKey(key)) throw new ArgumentException();
            this.parameterList.Add(key, value);
        }

        public bool ContainsKey(int key)
        {
            return this.parameterList.ContainsKey(key);
        }

        public ICollection<int> Keys
        {
            get { return this.parameterList.Keys; }
        }

        public bool Remove(int key)
        {
            return this.parameterList.Remove(key);
        }

        public bool TryGetValue(int key, out EDmxChannelParameter value)
        {
            return this.parameterList.TryGetValue(key, out value);
        }

        public ICollection<EDmxChannelParameter> Values
        {
            get { return this.parameterList.Values; }
        }

        public EDmxChannelParameter this[int key]
        {
            get { return parameterList[key]; }
            // Inserts or overwrites without the duplicate check of Add.
            set { parameterList[key] = value; }
        }

        #endregion

        #region ICollection<KeyValuePair<int,EDmxChannelParameter>> Members

        public void Add(KeyValuePair<int, EDmxChannelParameter> item)
        {
            // No explicit check; the inner Dictionary throws ArgumentException itself when the key
            // already exists.
            this.parameterList.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.parameterList.Clear();
        }

        public bool Contains(KeyValuePair<int, EDmxChannelParameter> item)
        {
            if (this.parameterList.ContainsKey(item.Key))
            {
                // Compared with ==, which for a class with no overloaded operator matches only the
                // stored instance.
                if (this.parameterList[item.Key] == item.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Dictionary implements this CopyTo explicitly, hence the cast to the interface.
        /// </summary>
        public void CopyTo(KeyValuePair<int, EDmxChannelParameter>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<int, EDmxChannelParameter>>)this.parameterList).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.parameterList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<int, EDmxChannelParameter> item)
        {
            // A pair whose key exists but whose value differs is not removed and returns false.
            if (!Contains(item)) return false;
            return this.parameterList.Remove(item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<int,EDmxChannelParameter>> Members

        public IEnumerator<KeyValuePair<int, EDmxChannelParameter>> GetEnumerator()
        {
            return this.parameterList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.parameterList.GetEnumerator();
        }

        #endregion

    }
}
