/*
 * Wraps an exception for event subscribers; ETTAppConfig and ETTLogEvents raise it to report
 * failures.
 */
using System;

namespace ZALNOVIO.ETT.Core.Events
{
    public class EventException : EventArgs
    {
        private Exception mValue = default;
        public Exception Value
        {
            get { return mValue; }
            private set { mValue = value; }
        }

        public EventException(Exception _Value)
        { 
            Value = _Value;
        }
    }
}
