/*
 * Keeps channel groups keyed by int and turns them into one flat byte block through ByteList.
 * Every dictionary and collection member forwards to a single private Dictionary, so the bytes
 * always reflect the current entries and follow that dictionary's enumeration order. Each group
 * contributes a two-byte Quantity followed by three bytes per parameter reference, and the block
 * ends with two 255 bytes. StartAddress is only stored and returned; ByteList does not read it.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    class EDmxChannelGroupDictionary : IDictionary<int, EDmxChannelGroup>
    {
        private Dictionary<int, EDmxChannelGroup> channelGroupDict;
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
                // The same list instance is cleared and refilled on every read, so a list obtained
                // earlier changes when ByteList is read again; copy it if it must be kept.
                byteList.Clear();

                foreach (KeyValuePair<int, EDmxChannelGroup> entry in channelGroupDict)
                {
                    // Header for this group: Quantity as two bytes in the order TypeConvert uses
                    // for ByteOrder.Regular, followed by that group's references.
                    byteList.AddRange(TypeConvert.UInt16To2ByteList(entry.Value.Quantity, ByteOrder.Regular));
                    foreach (int val in entry.Value.ChannelParamRefList)
                    {
                        byteList.AddRange(TypeConvert.Int32To3ByteList(val, ByteOrder.Regular));
                    }
                }
                // Two 255 bytes close the block; e.g. one group with two references gives 2 + 2×3
                // + 2 = 10 bytes, and an empty dictionary gives only these two bytes.
                byteList.Add(255);
                byteList.Add(255);

                return byteList;
            }
            private set { byteList = value; }
        }

        public EDmxChannelGroupDictionary(int StartAddress)
        {
            channelGroupDict = new Dictionary<int, EDmxChannelGroup>();
            byteList = new List<byte>();
            this.StartAddress = StartAddress;
        }


        #region IDictionary<int,EDmxChannelGroup> Members

        public void Add(int key, EDmxChannelGroup value)
        {
            // Duplicates fail with ArgumentException instead of overwriting; the indexer setter is
            // the way to replace an existing entry.
            if (this.channelGroupDict.ContainsKey(key)) throw new ArgumentException();
            this.channelGroupDict.Add(key, value);
        }

        public bool ContainsKey(int key)
        {
            return this.channelGroupDict.ContainsKey(key);
        }

        public ICollection<int> Keys
        {
            get { return this.channelGroupDict.Keys; }
        }

        public bool Remove(int key)
        {
            return this.channelGroupDict.Remove(key);
        }

        public bool TryGetValue(int key, out EDmxChannelGroup value)
        {
            return this.channelGroupDict.TryGetValue(key, out value);
        }

        public ICollection<EDmxChannelGroup> Values
        {
            get { return this.channelGroupDict.Values; }
        }

        public EDmxChannelGroup this[int key]
        {
            get { return channelGroupDict[key]; }
            // Setting inserts a missing key or replaces an existing one, skipping the duplicate
            // check that Add(key, value) makes.
            set { channelGroupDict[key] = value; }
        }

        #endregion

        #region ICollection<KeyValuePair<int,EDmxChannelGroup>> Members

        /// <summary>
        /// Goes straight to the inner Dictionary, which throws ArgumentException on a duplicate key
        /// by itself.
        /// </summary>
        public void Add(KeyValuePair<int, EDmxChannelGroup> item)
        {
            this.channelGroupDict.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.channelGroupDict.Clear();
        }

        public bool Contains(KeyValuePair<int, EDmxChannelGroup> item)
        {
            if (this.channelGroupDict.ContainsKey(item.Key))
            {
                // Values are compared with ==, so for a class with no overloaded operator only the
                // very instance stored under the key counts as a match.
                if (this.channelGroupDict[item.Key] == item.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The cast is needed because Dictionary exposes this CopyTo only as an explicit interface
        /// member.
        /// </summary>
        public void CopyTo(KeyValuePair<int, EDmxChannelGroup>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<int, EDmxChannelGroup>>)this.channelGroupDict).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.channelGroupDict.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<int, EDmxChannelGroup> item)
        {
            // Removes only when the key exists and its stored value matches item.Value; a matching
            // key alone returns false and leaves the entry.
            if (!Contains(item)) return false;
            return this.channelGroupDict.Remove(item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<int,EDmxChannelGroup>> Members

        public IEnumerator<KeyValuePair<int, EDmxChannelGroup>> GetEnumerator()
        {
            return this.channelGroupDict.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.channelGroupDict.GetEnumerator();
        }

        #endregion
    }
}
