/*
 * Defines an EventArgs subclass with no fields, so events using it carry no data.
 */
using System;
namespace ZALNOVIO.ETT.Core.Events
{
    /// <summary>
    /// Adds nothing to EventArgs beyond a public parameterless constructor.
    /// </summary>
    public class EventVoid : EventArgs
    {
        //-----------------------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------------------
        public EventVoid()
        {
        }
    }
}
