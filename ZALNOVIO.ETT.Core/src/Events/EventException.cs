using System;

namespace ZALNOVIO.ETT.Core.Events
{
	/// <summary>
	/// Argument for event with exception as value
	/// </summary>
	public class EventException : EventArgs
	{
        /// <summary>
        /// Gets or sets the exception
        /// </summary>
        public Exception Value { get; private set; }


        //-----------------------------------------------------------------------
		// Constructor
		//-----------------------------------------------------------------------
		/// <summary>
		/// Constructor of EventException
		/// </summary>
		/// <param name="_Value">The exception</param>
		public EventException(Exception _Value)
		{
			// Set values
            Value = _Value;
		}
	}
}
