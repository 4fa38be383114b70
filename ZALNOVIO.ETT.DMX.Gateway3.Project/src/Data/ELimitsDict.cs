/*
 * Keeps limit records keyed by an int and serialises them into one flat byte list. Unlike the
 * address and object dictionaries, this list has no count prefix, so the record count is not
 * encoded in it. The collection members forward to the inner Dictionary. StartAddress is only
 * stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class ELimitsDict : IDictionary<int, ELimits>, ICollection<KeyValuePair<int, ELimits>>, IEnumerable<KeyValuePair<int, ELimits>>, IEnumerable
  {
    private Dictionary<int, ELimits> limitsDict;
    private List<byte> byteList;

    public int StartAddress { get; set; }

    /// <summary>
    /// Each record is 17 bytes: DmxChannel 2, ExtLimitGuideline 1, input object number 2, output
    /// object number 2, LimitFunctions 1, PowerUpDelay 2, PowerDownDelay 2, LimitValue 1,
    /// Hysteresis 1, SendOnChange 1 and CyclicSending 2. Two-byte values follow ByteOrder.Reverse.
    /// Two entries give 34 bytes. Records follow dictionary enumeration order, and the same list is
    /// cleared and refilled on each read.
    /// </summary>
    public List<byte> ByteList
    {
      get
      {
        this.byteList.Clear();
        foreach (KeyValuePair<int, ELimits> keyValuePair in this.limitsDict)
        {
          ELimits eLimits = keyValuePair.Value;
          this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.DmxChannel, ByteOrder.Reverse));
          this.byteList.Add(TypeConvert.Int32ToByte(eLimits.ExtLimitGuideline));
          // When no input object is attached, 0xFFFF is written in place of its number, so
          // GwInObjectNr is used only when GwInObject is non-null. The output object below follows
          // the same rule.
          if (eLimits.GwInObject == null)
            this.byteList.AddRange(TypeConvert.Int32To2ByteList(ushort.MaxValue, ByteOrder.Reverse));
          else
            this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.GwInObjectNr, ByteOrder.Reverse));
          if (eLimits.GwOutObject == null)
            this.byteList.AddRange(TypeConvert.Int32To2ByteList(ushort.MaxValue, ByteOrder.Reverse));
          else
            this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.GwOutObjectNr, ByteOrder.Reverse));
          this.byteList.Add(TypeConvert.Int32ToByte(eLimits.LimitFunctions));
          this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.PowerUpDelay, ByteOrder.Reverse));
          this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.PowerDownDelay, ByteOrder.Reverse));
          this.byteList.Add(TypeConvert.Int32ToByte(eLimits.LimitValue));
          this.byteList.Add(TypeConvert.Int32ToByte(eLimits.Hysteresis));
          // The boolean goes out as a single byte, 1 for true and 0 for false.
          this.byteList.Add(TypeConvert.Int32ToByte(eLimits.SendOnChange ? 1 : 0));
          this.byteList.AddRange(TypeConvert.Int32To2ByteList(eLimits.CyclicSending, ByteOrder.Reverse));
        }
        return this.byteList;
      }
      private set
      {
        this.byteList = value;
      }
    }

    /// <summary>
    /// The parameter has the same name as the property, so this.StartAddress is needed to reach the
    /// property rather than the parameter.
    /// </summary>
    public ELimitsDict(int StartAddress)
    {
      this.limitsDict = new Dictionary<int, ELimits>();
      this.byteList = new List<byte>();
      this.StartAddress = StartAddress;
    }

    /// <summary>
    /// A duplicate key throws ArgumentException; the indexer setter replaces an existing entry
    /// instead.
    /// </summary>
    public void Add(int key, ELimits value)
    {
      if (this.limitsDict.ContainsKey(key))
        throw new ArgumentException();
      this.limitsDict.Add(key, value);
    }

    public bool ContainsKey(int key)
    {
      return this.limitsDict.ContainsKey(key);
    }

    public ICollection<int> Keys
    {
      get
      {
        return this.limitsDict.Keys;
      }
    }

    public bool Remove(int key)
    {
      return this.limitsDict.Remove(key);
    }

    public bool TryGetValue(int key, out ELimits value)
    {
      return this.limitsDict.TryGetValue(key, out value);
    }

    public ICollection<ELimits> Values
    {
      get
      {
        return this.limitsDict.Values;
      }
    }

public ELimits this[int key]
{
get { return this.limitsDict[key]; }
set { this.limitsDict[key] = value; }
}

    public void Add(KeyValuePair<int, ELimits> item)
    {
      this.limitsDict.Add(item.Key, item.Value);
    }

    public void Clear()
    {
      this.limitsDict.Clear();
    }

    /// <summary>
    /// Values are matched by reference, so Remove(item) deletes only the identical instance stored
    /// under that key.
    /// </summary>
    public bool Contains(KeyValuePair<int, ELimits> item)
    {
      if (this.limitsDict.ContainsKey(item.Key) && this.limitsDict[item.Key] == item.Value)
        return true;
return false;
    }

    public void CopyTo(KeyValuePair<int, ELimits>[] array, int arrayIndex)
    {
      ((ICollection<KeyValuePair<int, ELimits>>) this.limitsDict).CopyTo(array, arrayIndex);
    }

    public int Count
    {
      get
      {
        return this.limitsDict.Count;
      }
    }

    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    public bool Remove(KeyValuePair<int, ELimits> item)
    {
      return this.Contains(item) && this.limitsDict.Remove(item.Key);
    }

    public IEnumerator<KeyValuePair<int, ELimits>> GetEnumerator()
    {
      return this.limitsDict.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.limitsDict.GetEnumerator();
    }
  }
}
