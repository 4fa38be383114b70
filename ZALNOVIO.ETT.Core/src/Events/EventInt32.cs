using System;

namespace ZALNOVIO.ETT.Core.Events
{
    /// <summary>
    /// Argument for event with Int32 as value
    /// </summary>
    public class EventInt32 : EventArgs
    {
        /// <summary>
        /// Gets or sets value
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Constructor of EventInt32
        /// </summary>
        /// <param name="_Value">The value as Int32</param>
        public EventInt32(int _Value)
        {
            // Set values
            Value = _Value;
        }
    }
}
