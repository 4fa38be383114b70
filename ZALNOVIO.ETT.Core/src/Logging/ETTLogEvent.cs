using System;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.Core.Logging
{
    /// <summary>
    /// Argument for event with Monitoring events
    /// </summary>
    public class ETTLogEvent : EventArgs
    {
        /// <summary>
        /// Gets or sets the size of the current log file
        /// </summary>
        public long LogSize { get; private set; }

        /// <summary>
        /// Gets or sets the log file path
        /// </summary>
        public List<string> LogFiles { get; private set; }


        /// <summary>
        /// Constructor of ETTLogEvent
        /// </summary>
        /// <param name="_LogSize">The size of the log file</param>
        /// <param name="_LogFiles">The paths of the log files</param>
        public ETTLogEvent(long _LogSize, List<string> _LogFiles)
        {
            // Set values
            LogSize = _LogSize;
            // The list is stored by reference, not copied. The logger passes its own list, so
            // later changes to it show up in events already delivered.
            LogFiles = _LogFiles;
        }

        /// <summary>
        /// Constructor of ETTLogEvent
        /// </summary>
        /// <param name="_LogSize">The size of the log file</param>
        public ETTLogEvent(long _LogSize)
            : this(_LogSize, new List<string>())
        { }

        /// <summary>
        /// Constructor of ETTLogEvent
        /// </summary>
        /// <param name="_LogFiles">The paths of the log files</param>
        public ETTLogEvent(List<string> _LogFiles)
            : this(0, _LogFiles)
        { }
    }
}
