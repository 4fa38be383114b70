/*
 * Keeps object-type entries keyed by int and serializes them through ByteList as a table: a
 * two-byte entry count followed by two bytes per entry. All IDictionary and ICollection members
 * forward to one private Dictionary, so the table follows that dictionary's current contents and
 * enumeration order. StartAddress is only stored and returned by its property; ByteList does not
 * include it.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    class EObjectTypeTableDictionary : IDictionary<int, EObjectType>
    {
        private Dictionary<int, EObjectType> m_KnxObjectTypeDict;
        private int m_StartAddress;
        private List<byte> m_ByteList;

        public int StartAddress
        {
            get { return m_StartAddress; }
            set { m_StartAddress = value; }
        }

        public List<byte> ByteList
        {
            get
            {
                // The returned list is this same field, cleared on every read, so holding on to an
                // earlier result and reading again changes it.
                m_ByteList.Clear();

                // The header is the entry count at the moment of the read, written as two bytes in
                // ByteOrder.Regular.
                m_ByteList.AddRange(TypeConvert.Int32To2ByteList(m_KnxObjectTypeDict.Count, ByteOrder.Regular));
                int val = 0;
                foreach (KeyValuePair<int, EObjectType> entry in m_KnxObjectTypeDict)
                {
                    // The PeKnxObjectType enum is cast to its int value and written as one byte,
                    // then GetFlags adds a second byte; e.g. three entries give 2 + 3×2 = 8 bytes.
                    val = (int)entry.Value.PeKnxObjectType;
                    m_ByteList.Add(TypeConvert.Int32ToByte(val));
                    m_ByteList.Add(entry.Value.GetFlags());
                }

                return m_ByteList;
            }
            private set { m_ByteList = value; }
        }


        public EObjectTypeTableDictionary(int startAddress)
        {
            m_ByteList = new List<byte>();
            m_KnxObjectTypeDict = new Dictionary<int, EObjectType>();
            StartAddress = startAddress;
        }


        #region IDictionary<int,EObjectType> Members

        public void Add(int key, EObjectType value)
        {
            // Rejects a duplicate key with ArgumentException rather than replacing it; the indexer
            // setter replaces.
            if (m_KnxObjectTypeDict.ContainsKey(key)) throw new ArgumentException();
            m_KnxObjectTypeDict.Add(key, value);
        }

        public bool ContainsKey(int key)
        {
            return m_KnxObjectTypeDict.ContainsKey(key);
        }

        public ICollection<int> Keys
        {
            get { return m_KnxObjectTypeDict.Keys; }
        }

        public bool Remove(int key)
        {
            return m_KnxObjectTypeDict.Remove(key);
        }

        public bool TryGetValue(int key, out EObjectType value)
        {
            return m_KnxObjectTypeDict.TryGetValue(key, out value);
        }

        public ICollection<EObjectType> Values
        {
            get { return m_KnxObjectTypeDict.Values; }
        }

        public EObjectType this[int key]
        {
            get { return m_KnxObjectTypeDict[key]; }
            // Inserts a new key or overwrites an existing one, with no duplicate check.
            set { m_KnxObjectTypeDict[key] = value; }
        }

        #endregion

        #region ICollection<KeyValuePair<int,EObjectType>> Members

        public void Add(KeyValuePair<int, EObjectType> item)
        {
            // Relies on the inner Dictionary to throw ArgumentException for a duplicate key.
            m_KnxObjectTypeDict.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            m_KnxObjectTypeDict.Clear();
        }

        public bool Contains(KeyValuePair<int, EObjectType> item)
        {
            if (m_KnxObjectTypeDict.ContainsKey(item.Key))
            {
                // Equality uses ==, so unless EObjectType overloads it, only the identical stored
                // instance matches.
                if (m_KnxObjectTypeDict[item.Key] == item.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cast required since Dictionary offers this CopyTo only through the interface.
        /// </summary>
        public void CopyTo(KeyValuePair<int, EObjectType>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<int, EObjectType>>)m_KnxObjectTypeDict).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_KnxObjectTypeDict.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<int, EObjectType> item)
        {
            // Both key and value must match; otherwise nothing is removed and false is returned.
            if (!Contains(item)) return false;
            return m_KnxObjectTypeDict.Remove(item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<int,EObjectType>> Members

        public IEnumerator<KeyValuePair<int, EObjectType>> GetEnumerator()
        {
            return m_KnxObjectTypeDict.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_KnxObjectTypeDict.GetEnumerator();
        }

        #endregion
    }
}
