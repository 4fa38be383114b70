using System;

namespace ZALNOVIO.ETT.Core.Events
{
	/// <summary>
	/// Custom event for sending an object to a receiver
	/// </summary>
	public class EventObject: EventArgs
	{
		/// <summary>
		/// Event arguments carrying any object; the value can only be set in the constructor.
		/// </summary>
		private object mItem = default;

		/// <summary>
		/// Object value
		/// </summary>
		public object Item
		{
            get { return mItem; }
            private set { mItem = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_Item">Object value</param>
		public EventObject(object _Item)
		{ 
			Item = _Item;
		}
	}
}
