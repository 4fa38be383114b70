/*
 * Keeps KNX objects keyed by an int and serialises them into a byte list. The collection members
 * forward to the inner Dictionary. ByteList rebuilds its shared list from the current entries on
 * every read. StartAddress is only stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EKnxObjectDictionary : IDictionary<int, EKnxObject>, ICollection<KeyValuePair<int, EKnxObject>>, IEnumerable<KeyValuePair<int, EKnxObject>>, IEnumerable
  {
    private Dictionary<int, EKnxObject> knxObjectDict;
    private List<byte> byteList;

    public int StartAddress { get; set; }

    /// <summary>
    /// The output is the object count as two bytes, then five bytes per object. Each object gives
    /// its PeKnxObjectType value as one byte, its GetFlags byte, and ChannelGroupItem as three
    /// bytes. Multi-byte values are in ByteOrder.Reverse order. Three objects give 2 + 3*5 = 17
    /// bytes. Entries follow dictionary enumeration order, and the same list is cleared and
    /// refilled each time.
    /// </summary>
    public List<byte> ByteList
    {
      get
      {
        this.byteList.Clear();
        this.byteList.AddRange(WelraTia.Ett.Common.TypeConvert.Int32To2ByteList(this.knxObjectDict.Count, WelraTia.Ett.Common.ByteOrder.Reverse));
        foreach (KeyValuePair<int, EKnxObject> keyValuePair in this.knxObjectDict)
        {
          int eKnxObjectType = (int) keyValuePair.Value.PeKnxObjectType;
          this.byteList.Add(WelraTia.Ett.Common.TypeConvert.Int32ToByte(eKnxObjectType));
          this.byteList.Add(keyValuePair.Value.GetFlags());
          this.byteList.AddRange(WelraTia.Ett.Common.TypeConvert.Int32To3ByteList(keyValuePair.Value.ChannelGroupItem, WelraTia.Ett.Common.ByteOrder.Reverse));
        }
        return this.byteList;
      }
      private set
      {
        this.byteList = value;
      }
    }

    /// <summary>
    /// This chains to the parameterless constructor first, so the list and dictionary exist before
    /// StartAddress is set. The parameterless form leaves StartAddress at 0.
    /// </summary>
    public EKnxObjectDictionary(int startAddress)
      : this()
    {
      this.StartAddress = startAddress;
    }

    public EKnxObjectDictionary()
    {
      this.byteList = new List<byte>();
      this.knxObjectDict = new Dictionary<int, EKnxObject>();
    }

    /// <summary>
    /// A duplicate key throws ArgumentException; the indexer setter replaces an existing entry
    /// instead.
    /// </summary>
    public void Add(int key, EKnxObject value)
    {
      if (this.knxObjectDict.ContainsKey(key))
        throw new ArgumentException();
      this.knxObjectDict.Add(key, value);
    }

    public bool ContainsKey(int key)
    {
      return this.knxObjectDict.ContainsKey(key);
    }

    public ICollection<int> Keys
    {
      get
      {
        return this.knxObjectDict.Keys;
      }
    }

    public bool Remove(int key)
    {
      return this.knxObjectDict.Remove(key);
    }

    public bool TryGetValue(int key, out EKnxObject value)
    {
      return this.knxObjectDict.TryGetValue(key, out value);
    }

    public ICollection<EKnxObject> Values
    {
      get
      {
        return this.knxObjectDict.Values;
      }
    }

public EKnxObject this[int key]
{
get { return this.knxObjectDict[key]; }
set { this.knxObjectDict[key] = value; }
}

    public void Add(KeyValuePair<int, EKnxObject> item)
    {
      this.knxObjectDict.Add(item.Key, item.Value);
    }

    public void Clear()
    {
      this.knxObjectDict.Clear();
    }

    /// <summary>
    /// The stored value is compared by reference. Remove(item) relies on this, so only the
    /// identical instance under that key is removed.
    /// </summary>
    public bool Contains(KeyValuePair<int, EKnxObject> item)
    {
      if (this.knxObjectDict.ContainsKey(item.Key) && this.knxObjectDict[item.Key] == item.Value)
        return true;
return false;
    }

    public void CopyTo(KeyValuePair<int, EKnxObject>[] array, int arrayIndex)
    {
      ((ICollection<KeyValuePair<int, EKnxObject>>) this.knxObjectDict).CopyTo(array, arrayIndex);
    }

    public int Count
    {
      get
      {
        return this.knxObjectDict.Count;
      }
    }

    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    public bool Remove(KeyValuePair<int, EKnxObject> item)
    {
      return this.Contains(item) && this.knxObjectDict.Remove(item.Key);
    }

    public IEnumerator<KeyValuePair<int, EKnxObject>> GetEnumerator()
    {
      return this.knxObjectDict.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.knxObjectDict.GetEnumerator();
    }
  }
}
