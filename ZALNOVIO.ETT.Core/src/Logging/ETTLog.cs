using System;

namespace ZALNOVIO.ETT.Core.Logging
{
    /// <summary>
    /// A process-wide singleton. It writes to one file per entry executable, with a 1 MB size limit
    /// and two rotating files.
    /// </summary>
    public class ETTLog : ETTLogBase
    {
        #region Singleton 

        private static object syncRoot = new Object();

        /// <summary>
        /// The constructor order matters: the path must be set before SetupLogFiles reads it, and
        /// the file list must exist before Open, which raises LogChanged with that list.
        /// </summary>
        public static ETTLog Instance
        {
            get
            {
                // Verify if object exists, otherwise create object
                if (m_Instance == null)
                {
                    // The lock is taken only while the instance is still null. The second check
                    // stops two threads from each creating a logger on the same file.
                    lock (syncRoot)
                    {
                        // Verify if object has been created by a different thread
                        if (m_Instance == null) m_Instance = new ETTLog();
                    }
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Constructor of ETTLog
        /// </summary>
        private ETTLog()
        {
            // Set standard values
            this.MaxFileSize = 1024 * 1024;     // 1 MB

            // Get log path
            GetLogPath();

            // Setup log files
            SetupLogFiles(2);

            // Open or create log file
            Open();
        }

        #endregion Singleton

        #region Public methods

        /// <summary>
        /// Writes a line to the log file depending on log level
        /// </summary>
        /// <param name="_Level">The ETTLogLevel which should be written</param>
        /// <param name="_Text">The text that should be written</param>
        /// <returns><c>true</c> if text was written, <c>false</c> otherwise</returns>
        public bool WriteLine(ETTLogLevel _Level, string _Text)
        {
            lock (syncRoot)
            {
                // Check if one can write on this level
                if (!IsWriteable(_Level)) return false;

                // Write log level
                if (!WriteLevel(_Level)) return false;

                // Write time stamp
                if (!WriteTimeStamp()) return false;

                // Write a line to the current log file
                if (!WriteText(_Text)) return false;

                // Write line end
                if (!WriteText(Environment.NewLine)) return false;

                // Successful written
                return true;
            }
        }

        /// <summary>
        /// Writes a line to the log file depending on log level
        /// </summary>
        /// <param name="_Level">The ETTLogLevel which should be written</param>
        /// <param name="_Name">The name of the object doing the output</param>
        /// <param name="_Text">The text that should be written</param>
        /// <returns><c>true</c> if text was written, <c>false</c> otherwise</returns>
        public bool WriteLine(ETTLogLevel _Level, string _Name, string _Text)
        {
            lock (syncRoot)
            {
                // Check if one can write on this level
                if (!IsWriteable(_Level)) return false;

                // Write log level
                if (!WriteLevel(_Level)) return false;

                // Write time stamp
                if (!WriteTimeStamp()) return false;

                // Write the name of the object
                if (!WriteText(_Name)) return false;

                // Write separator
                if (!WriteText(": ")) return false;

                // Write a line to the current log file
                if (!WriteText(_Text)) return false;

                // Write line end
                if (!WriteText(Environment.NewLine)) return false;

                // Successful written
                return true;
            }
        }
        #endregion Public methods
    }
}
