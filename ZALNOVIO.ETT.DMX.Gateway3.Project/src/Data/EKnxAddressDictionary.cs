/*
 * Keeps KNX addresses keyed by a 16-bit number and serialises them into a byte list. The
 * dictionary operations go straight to the inner Dictionary. ByteList rebuilds its shared list
 * from the current entries on every read. StartAddress is stored but not read anywhere in this
 * class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EKnxAddressDictionary : IDictionary<ushort, EKnxAddress>, ICollection<KeyValuePair<ushort, EKnxAddress>>, IEnumerable<KeyValuePair<ushort, EKnxAddress>>, IEnumerable
  {
    private Dictionary<ushort, EKnxAddress> addressDict;
    private List<byte> byteList;

    public int StartAddress { get; set; }

    /// <summary>
    /// The output is the entry count as two bytes, then each address as two bytes, both in
    /// ByteOrder.Reverse order. Entries follow the dictionary's enumeration order, which is not
    /// sorted by key. With two entries the list holds 2 + 2*2 = 6 bytes. The same list instance is
    /// cleared and refilled each time.
    /// </summary>
    public List<byte> ByteList
    {
      get
      {
        this.byteList.Clear();
        this.byteList.AddRange(TypeConvert.Int32To2ByteList(this.addressDict.Count, ByteOrder.Reverse));
        foreach (KeyValuePair<ushort, EKnxAddress> keyValuePair in this.addressDict)
          this.byteList.AddRange(TypeConvert.UInt16To2ByteList(keyValuePair.Value.Address, ByteOrder.Reverse));
        return this.byteList;
      }
      private set
      {
        this.byteList = value;
      }
    }

    public EKnxAddressDictionary(int startAddress)
    {
      this.byteList = new List<byte>();
      this.addressDict = new Dictionary<ushort, EKnxAddress>();
      this.StartAddress = startAddress;
    }

    /// <summary>
    /// A duplicate key throws ArgumentException with no message. The indexer setter, by contrast,
    /// silently replaces an existing entry.
    /// </summary>
    public void Add(ushort key, EKnxAddress value)
    {
      if (this.addressDict.ContainsKey(key))
        throw new ArgumentException();
      this.addressDict.Add(key, value);
    }

    public bool ContainsKey(ushort key)
    {
      return this.addressDict.ContainsKey(key);
    }

    public ICollection<ushort> Keys
    {
      get
      {
        return this.addressDict.Keys;
      }
    }

    public bool Remove(ushort key)
    {
      return this.addressDict.Remove(key);
    }

    public bool TryGetValue(ushort key, out EKnxAddress value)
    {
      return this.addressDict.TryGetValue(key, out value);
    }

    public ICollection<EKnxAddress> Values
    {
      get
      {
        return this.addressDict.Values;
      }
    }

public EKnxAddress this[ushort key]
{
get { return this.addressDict[key]; }
set { this.addressDict[key] = value; }
}

    public void Add(KeyValuePair<ushort, EKnxAddress> item)
    {
      this.addressDict.Add(item.Key, item.Value);
    }

    public void Clear()
    {
      this.addressDict.Clear();
    }

    /// <summary>
    /// Values are compared by reference, so a pair holding a different EKnxAddress instance with
    /// equal contents counts as absent.
    /// </summary>
    public bool Contains(KeyValuePair<ushort, EKnxAddress> item)
    {
      if (this.addressDict.ContainsKey(item.Key) && this.addressDict[item.Key] == item.Value)
        return true;
return false;
    }

    public void CopyTo(KeyValuePair<ushort, EKnxAddress>[] array, int arrayIndex)
    {
      ((ICollection<KeyValuePair<ushort, EKnxAddress>>) this.addressDict).CopyTo(array, arrayIndex);
    }

    public int Count
    {
      get
      {
        return this.addressDict.Count;
      }
    }

    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// This removes only when the key and the very same value instance both match; a matching key
    /// alone returns false.
    /// </summary>
    public bool Remove(KeyValuePair<ushort, EKnxAddress> item)
    {
      return this.Contains(item) && this.addressDict.Remove(item.Key);
    }

    public IEnumerator<KeyValuePair<ushort, EKnxAddress>> GetEnumerator()
    {
      return this.addressDict.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.addressDict.GetEnumerator();
    }
  }
}
