/*
 * Event argument type with no data, for events that only signal that something happened.
 */
using System;

namespace ZALNOVIO.ETT.Core.Events
{
    public class EventVoid : EventArgs
    {
        public EventVoid()
        { }
    }
}
