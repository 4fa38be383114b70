using System;
namespace ZALNOVIO.ETT.Core.Events
{
	/// <summary>
	/// Argument for event with object as value
	/// </summary>
	public class EventObject : EventArgs
	{
        /// <summary>
        /// Gets or sets object
        /// </summary>
        public object Item { get; private set; }

		//-----------------------------------------------------------------------
		// Constructor
		//-----------------------------------------------------------------------
		/// <summary>
		/// Constructor of EventObject
		/// </summary>
		/// <param name="_Item">The value as object</param>
        public EventObject(object _Item)
		{
			// Set values
            Item = _Item;
		}
	}
}
