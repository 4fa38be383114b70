/*
 * Keeps ETTDirectoryItem objects in a list that is also its own enumerator, so foreach walks it
 * through one shared position that GetEnumerator resets. Also defines a three-value proxy
 * selection enum.
 */
namespace ZALNOVIO.ETT.Net {
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// GetEnumerator returns this same instance, so nested or overlapping loops over one collection
    /// share one position and disturb each other.
    /// </summary>
    public class ETTDirectoryCollection : IEnumerable, IEnumerator // inherit from IEnumerable for foreach()
    {
        public List<ETTDirectoryItem> Items;

        public int Count { get { return Items.Count; } }
        
        public ETTDirectoryCollection ()
        {
            Reset();
            Items = new List<ETTDirectoryItem>();
        }
        
        public void Clear()
        {
            Items.Clear();
        }
        
        public void Add(ETTDirectoryItem _Item)
        {
            Items.Add (_Item);
        }
        
        public override String ToString ()
        {
            return String.Format ("ETTDirectoryCollection.ETTDirectoryItem[].Count = {0}", Items.Count);
            
        }

        //
        // IEnumerable Implementation - implement GetEnumerator so we can
        // interate using foreach()
        //
        public IEnumerator GetEnumerator()
        {
            Reset();
            return this;
        }


        //
        // IEnumerator implementation
        //
        private int m_EnumeratorPosition;

        public object Current
        {
            // Before the first MoveNext or after the last item the index is out of range, and the
            // List indexer throws.
            get { return Items[m_EnumeratorPosition]; }
        }

        public bool MoveNext()
        {
            m_EnumeratorPosition++;
            return m_EnumeratorPosition < Items.Count;
        }

        public void Reset()
        {
            m_EnumeratorPosition = -1;
        }
        
        /// <summary>
        /// Compares names with string equality, which is ordinal and case-sensitive; an empty
        /// collection gives false.
        /// </summary>
        public bool Contains(string _Name)
        {
            foreach (ETTDirectoryItem item in Items)
            {
                if (item.Name == _Name) return true;
            }
            
            return false;
        }

    }
    
    public enum ALBEZOProxySelection 
    {
        Default = 0,
        NoProxy,
        UserDefined
    }
}
