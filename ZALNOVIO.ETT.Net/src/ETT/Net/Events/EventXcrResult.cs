/*
 * Result of an XCR upload. Ok starts false until set, and Result starts as an empty list.
 */
using System;

namespace ZALNOVIO.ETT.Net.Events
{
    public class EventXcrResult : EventArgs
    {
        public EventXcrResult()
        {
            Ok     = false;
            Result = new System.Collections.Generic.List<string>();
        }
        public bool                          Ok      { get; set; }
        public System.Collections.Generic.List<string> Result  { get; private set; }
    }
}
