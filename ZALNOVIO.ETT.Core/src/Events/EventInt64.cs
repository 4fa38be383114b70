using System;

namespace ZALNOVIO.ETT.Core.Events
{
    /// <summary>
    /// Event data carrying one 64-bit value; the value is fixed at construction because the setter
    /// is private.
    /// </summary>
    public class EventInt64 : EventArgs
    {
        #region Variablen
        private long m_Value;

        #endregion

        #region Eigenschaften
        public long Value
        {
            get { return m_Value; }
            private set { m_Value = value; }
        }

        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standard Konstruktor. Erstellt ein neues EventInt64 einer 64 Bit Ganzen Zahl.
        /// </summary>
        /// <param name="_Value">64 Bit Ganze Zahl die als Value gesetzt werden soll.</param>
        public EventInt64(long _Value)
        {
            this.Value = _Value;
        }
        #endregion /Konstruktoren
    }
}
