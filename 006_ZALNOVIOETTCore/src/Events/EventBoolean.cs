/*
 * Carries one boolean through an event, fixed at construction because the setter is private.
 */
using System;

namespace ZALNOVIO.ETT.Core.Events
{
    public class EventBoolean : EventArgs
    {
        private bool mFlag = default;
        public bool Flag
        {
            get { return mFlag; }
            private set { mFlag = value; }
        }

        public EventBoolean(bool _Flag)
        { 
            Flag = _Flag;
        }
    }
}
