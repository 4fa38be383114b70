/*
 * Carries an HTTP outcome flag and reply text. Any text starting with "NAK" forces Ok to false
 * whatever flag was passed, and the one-argument constructor otherwise assumes success.
 */
using System;

namespace ZALNOVIO.ETT.Net.Events
{
    public class EventHttpResult : EventArgs
    {
        public EventHttpResult(bool _Ok, string _Result)
        {
            Ok     = _Ok;
            Result = _Result;
            if ((Result.Length >= 3) && (Result.Substring(0, 3) == "NAK"))
            {
                Ok = false;
            }
        }
        public EventHttpResult(string _Result)
            : this(true, _Result)
        {}
        public bool   Ok     { get; private set; }
        public string Result { get; private set; }
    }
}
