/*
 * Carries one 64-bit integer through an event, set only in the constructor through the private
 * setter.
 */
using System;

namespace ZALNOVIO.ETT.Core.Events
{
    public class EventInt64 : EventArgs
    {
        private Int64 mValue = default;
        public Int64 Value
        {
            get { return mValue; }
            private set { mValue = value; }
        }

        public EventInt64(Int64 _Value)
        { 
            Value = _Value;
        }
    }
}
