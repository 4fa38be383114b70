/*
 * Stores text items with unique keys in insertion order, so a caller can walk them by index to
 * fill in values and later look values up by key.
 */
using System.Collections.Generic;

namespace ZALNOVIO.ETT.Language;

public class ETTTranslatedTextCollection
{
    public   delegate        void                    TextTranslator(ETTTranslatedTextCollection _Texte);

    List<ETTTranslatedTextItem> m_Collection;
    public   int              Count => m_Collection.Count;

    public ETTTranslatedTextCollection() => m_Collection = new List<ETTTranslatedTextItem>();

    /// <summary>
    /// A linear scan rejects a duplicate key with false and keeps the first item unchanged.
    /// </summary>
    public bool Add(ETTTranslatedTextItem _Item)
    {
        foreach (var item in m_Collection)
            if (item.Key == _Item.Key) return false;
        m_Collection.Add(_Item);
        return true;
    }

    public bool Add(string _Key) => Add(new ETTTranslatedTextItem(_Key));

    public string Key(int _Idx)
    {
        if (_Idx >= 0 && _Idx < m_Collection.Count)
            return m_Collection[_Idx].Key;
        else return string.Empty;

    }
    public bool Value(int _Idx, string _Value)
    {
        if (_Idx >= 0 && _Idx < m_Collection.Count)
        {
            m_Collection[_Idx].Value = _Value;
            return true;
        }
        else return false;
    }

    /// <summary>
    /// An unknown key returns the key itself, while a key added without a value returns an empty
    /// string until it is set.
    /// </summary>
    public string Value(string _Key)
    {
        foreach (var item in m_Collection)
            if (item.Key == _Key) return item.Value;
        return _Key;
    }
}
