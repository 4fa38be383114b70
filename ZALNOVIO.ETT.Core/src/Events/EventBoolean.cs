/*
 * Event arguments that carry a single boolean flag, set once in the constructor.
 */
using System;

namespace ZALNOVIO.ETT.Core.Events
{
    public class EventBoolean : EventArgs
    {
        #region Variablen
        private bool m_Flag;
        #endregion /Variablen

        #region Eigenschaften
        public bool Flag
        {
            get { return m_Flag; }
            // The setter is private, so the flag cannot change after construction.
            private set { m_Flag = value; }
        }
        #endregion /Eigenschaften

        #region Konstruktoren
        public EventBoolean(bool _Flag)
        {
            this.Flag = _Flag;
        }
        #endregion
    }
}
