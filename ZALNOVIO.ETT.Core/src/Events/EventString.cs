using System;

namespace ZALNOVIO.ETT.Core.Events
{
    /// <summary>
    /// Argument for event with string as text
    /// </summary>
    public class EventString : EventArgs
    {
        /// <summary>
        /// Gets or sets the string
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Constructor of EventString
        /// </summary>
        /// <param name="_Text">The string</param>
        public EventString(string _Text)
        {
            // Set values
            Text = _Text;
        }
    }
}
