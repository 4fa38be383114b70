using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using ZALNOVIO.ETT.Core.Helper;


namespace ZALNOVIO.ETT.Core.Logging
{
    /// <summary>
    /// This class provides methods for logging system.
    /// </summary>
    public class ETTLogBase
    {
        #region Protected fields

        /// <summary>
        /// The field is volatile so that the double-checked lock in ETTLog.Instance never sees a
        /// half-built instance.
        /// </summary>
        protected static volatile ETTLog m_Instance;
        protected string m_FilePath;
        #endregion Protected fields

        #region Private fields

        /// <summary>
        /// Starts at Off, so nothing is written until a caller raises the level, even though the
        /// constructor opens the file.
        /// </summary>
        private ETTLogLevel m_LogLevel = ETTLogLevel.Off;
        private StreamWriter m_swLog = null;
        /// <summary>
        /// This is a running estimate used to decide rotation, counted in characters as they are
        /// written and not re-read from disk.
        /// </summary>
        private long m_FileSize = 0;
        /// <summary>
        /// Index 0 is the live file; higher indexes are older rotations, and the last one is
        /// deleted on rotation.
        /// </summary>
        private List<string> m_LogFiles = new List<string>();

        #endregion Private fields

        #region Public properties

        /// <summary>
        /// Gets or sets the log level of the logger
        /// </summary>
        public ETTLogLevel LogLevel
        {
            get
            {
                // Return the current log level
                return m_LogLevel;
            }

            // Reassigning the current level does nothing and raises no event.
            set
            {
                // Only set log level if it is a new one
                if (m_LogLevel != value)
                {
                    // Close any log file if the new log level is Off
                    if (value == ETTLogLevel.Off) 
                    {
                        // Moving to Off closes the writer
                        Close();
                    }
                    // Leaving Off reopens the writer closed above
                    else if (m_swLog == null)
                    {
                        Open();
                    }

                    // Set log level
                    m_LogLevel = value;

                    // Inform listener about this change
                    fireLevelChanged();
                }
            }
        }

        /// <summary>
        /// Gets the path of the log file
        /// </summary>
        public string FilePath
        {
            get
            {
                // Return the current log file path
                return m_FilePath;
            }

            protected set
            {
                // Set the new file path
                m_FilePath = value;
            }
        }

        /// <summary>
        /// Gets the list of log files for cycling
        /// </summary>
        public List<string> LogFiles
        {
            // This is the internal list itself, so changes a caller makes to it alter which files
            // get rotated.
            get
            {
                // Return path of the log files for cycling (Open, .1, .2, ...)
                return m_LogFiles;
            }
        }

        /// <summary>
        /// Gets or sets the maximum log file size for
        /// cycling log file size depended (default: 1 MB)
        /// </summary>
        public int MaxFileSize { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of log files
        /// used cycling log file (default: 2)
        /// </summary>
        public int MaxFileCount
        {
            // The count is derived from the path list, so it is 0 whenever no file path was known
            // when SetupLogFiles ran.
            get
            {
                // Return max number of log files
                return m_LogFiles.Count;
            }

            // Rebuilds the names from the current FilePath. It does not rename or delete any file
            // already on disk.
            set
            {
                // Recalculation the path names of the log files
                SetupLogFiles(value);
            }
        }

        /// <summary>
        /// Gets the current size of the log file (only updated
        /// by writing of muliple lines)
        /// </summary>
        public long FileSize
        {
            get
            {
                // Return the current log file size
                return m_FileSize;
            }
        }

        #endregion Public properties


        #region Public events

        /// <summary>
        /// Occurs when the monitoring level changed
        /// </summary>
        public event EventHandler<EventArgs> LevelChanged;

        /// <summary>
        /// Occurs when the log file size changed
        /// </summary>
        public event EventHandler<ETTLogEvent> LogChanged;

        #endregion Public events


        #region Events

        /// <summary>
        /// Raises the <see cref="LevelChanged"/> event
        /// </summary>
        private void fireLevelChanged()
        {
            // Check for callback
            if (LevelChanged == null) return;

            // Raise event
            LevelChanged(this, new EventArgs());
        }

        /// <summary>
        /// Raises the <see cref="LogChanged"/> event
        /// </summary>
        private void fireLogChanged()
        {
            // Check for callback
            if (LogChanged == null) return;

            // Raise event
            LogChanged(this, new ETTLogEvent(m_FileSize, m_LogFiles));
        }

        #endregion Events


        #region Private file methods

        /// <summary>
        /// Deletes a given File
        /// </summary>
        /// <param name="_FilePath">The path of file to delete</param>
        private void DeleteFile(string _FilePath)
        {
            // Rotation should go on even when a file is locked or already gone, so delete failures
            // are swallowed.
            try
            {
                // Try to delete file
                if (File.Exists(_FilePath))
                {
                    File.Delete(_FilePath);
                }
            }
            catch
            {
                // Exception was ignored !!!
            }
        }

        /// <summary>
        /// Renames a File from _OldPath to _NewPath
        /// </summary>
        /// <param name="_OldPath">The old path of file to rename</param>
        /// <param name="_NewPath">The new path of file to rename</param>
        private void RenameFile(string _OldPath, string _NewPath)
        {
            // A failed move, for example when the source does not exist yet, leaves that slot as
            // it is and rotation goes on.
            try
            {
                // Try to move file
                File.Move(_OldPath, _NewPath);
            }
            catch
            {
                // Exception was ignored !!!
            }
        }

        /// <summary>
        /// Cycles the log files (current file to .1, .1 to .2, ...)
        /// </summary>
        private void ChangeFiles()
        {
            // Close current log file
            Close();

            // Get path of last log file
            string sLogFile = m_LogFiles[MaxFileCount - 1];

            // Delete last log file
            DeleteFile(sLogFile);

            // Rename files to the next number
            for (int i = MaxFileCount - 2; i >= 0; i--)
            {
                // Moves from the oldest slot to the newest so that no rename hits a file that
                // still exists. With two files, the ".1" file is deleted and the live file becomes
                // ".1". With one file, the loop does not run and the live file itself is deleted.
                RenameFile(m_LogFiles[i], m_LogFiles[i + 1]);
            }

            // Open new log file
            Open();
        }

        /// <summary>
        /// Calculates names of files for cyclic files (_MaxFileSize, .1, .2, ...)
        /// </summary>
        /// <param name="_LogFileCount">Muber of log files for cycling</param>
        protected void SetupLogFiles(int _LogFileCount)
        {
            // Clear the list of files
            m_LogFiles.Clear();

            // Return if no path is known
            if (String.IsNullOrEmpty(m_FilePath)) return;

            // Add the original file path to the front of the list
            m_LogFiles.Add(m_FilePath);

            // Get path, name and extention
            string sPath = Path.GetDirectoryName(m_FilePath);
            // This strips only the last extension, so "Tool.exe.log" gives the name "Tool.exe" and
            // the extension ".log".
            string sName = Path.GetFileNameWithoutExtension(m_FilePath);
            // Rotated names put the number before the extension: "Tool.exe.log" becomes
            // "Tool.exe.1.log", "Tool.exe.2.log" and so on.
            string sExtention = Path.GetExtension(m_FilePath);

            // Loop for all log levels
            for (int i = 1; i < _LogFileCount; ++i)
            {
                // Calculate new path
                string sFilePath = sPath + Path.DirectorySeparatorChar + sName + String.Format(".{0}", i) + sExtention;

                // ... and add it to the list
                m_LogFiles.Add(sFilePath);
            }
        }

        #endregion Private file methods


        #region Protected FILE methods

        /// <summary>
        /// Opens or create the log file 
        /// </summary>
        /// <returns><c>true</c> if file is opended or created, <c>false</c> otherwise</returns>
        protected bool Open()
        {
            bool result = false;

            // Every failure, including the directory error thrown below, comes back as false,
            // leaving m_swLog null.
            try
            {
                // Verify if file exists
                if (!File.Exists(m_FilePath))
                {
                    try
                    {
                        // Create path
                        string strPath = Path.GetDirectoryName(m_FilePath);
                        // Creates all missing parent folders (company and product) in one call,
                        // and does nothing if they already exist.
                        Directory.CreateDirectory(strPath);
                    }
                    catch
                    {
                        // Throw exception
                        throw new Exception("Cannot create directory!");
                    }
                }

                // Open file
                m_swLog = new StreamWriter(m_FilePath, true, new UTF8Encoding(false));
                // The writer appends as UTF-8 without a byte-order mark, so reopening an existing
                // file never puts a BOM in the middle of it. AutoFlush sends every write straight
                // to disk.
                m_swLog.AutoFlush = true;

                // Save size of log file for cyclic files (_MaxFileSize)
                m_FileSize = m_swLog.BaseStream.Length;

                // Inform registrants about log changes
                fireLogChanged();

                // Set return value
                result = true;
            }
            catch
            {
                // Set return value
                result = false;
            }

            // Return
            return result;
        }

        /// <summary>
        /// Closes the log file
        /// </summary>
        /// <returns><c>true</c> if file is closed, <c>false</c> otherwise</returns>
        protected bool Close()
        {
            // Also returns true when no file was open, so Close can be called more than once.
            bool result = false;

            // Try to
            try
            {
                // Verify if file is opened
                if (m_swLog != null)
                {
                    // Close file
                    m_swLog.Flush();
                    m_swLog.Close();
                    // Clearing the reference makes IsWriteable and Flush treat the log as closed.
                    m_swLog = null;
                }

                // Set return value
                result = true;
            }
            catch
            {
                // Set return value
                result = false;
            }

            // Return
            return result;
        }

        /// <summary>
        /// Gets path for external logging
        /// </summary>
        protected void GetLogPath()
        {
            // Get default application data path
            String appLocalPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

            // Get "Entry Assembly"
            Assembly assembly = Assembly.GetEntryAssembly();

            // Read output path
            string company = AssemblyInfo.Company(assembly);
            // Missing attributes give "NoCompany" and "NoProduct", so the path always has two
            // folder levels.
            string product = AssemblyInfo.Product(assembly);

            // Build file name 
            String appFile = Path.GetFileName(AssemblyInfo.AssemblyPath(assembly));

            // Build complete log file path
            m_FilePath = appLocalPath + Path.DirectorySeparatorChar;
            m_FilePath += company + Path.DirectorySeparatorChar;
            m_FilePath += product + Path.DirectorySeparatorChar;
            // The result looks like <LocalAppData>\<Company>\<Product>\Tool.exe.log.
            m_FilePath += appFile + ".log";
        }

        /// <summary>
        /// Writes given text to opened log file
        /// </summary>
        /// <param name="_Text">The text that should be written</param>
        /// <returns><c>true</c> if text was written, <c>false</c> otherwise</returns>
        protected bool WriteText(string _Text)
        {
            // Try to
            try
            {
                // Write line with or without _LogLevel
                m_swLog.Write(_Text);
                // The size check comes after the write, so a file ends a little over MaxFileSize
                // before it rotates.
                m_swLog.Flush();

                // Save size of log file for cyclic files (_MaxFileSize)
                m_FileSize += _Text.Length;

                // Verify if log file size is reached
                if (m_FileSize > MaxFileSize)
                {
                    // Change file
                    ChangeFiles();
                }

                // Inform logging parent
                fireLogChanged();

                // Successful written
                return true;
            }
            catch
            {
                // Error while writing
                return false;
            }
        }

        /// <summary>
        /// Writes given ETTLogLevel to opened log file
        /// </summary>
        /// <param name="_Level">The text that should be written</param>
        /// <returns><c>true</c> if text was written, <c>false</c> otherwise</returns>
        protected bool WriteLevel(ETTLogLevel _Level)
        {
            // Write log level
            // Messages:  L/F
            // L: Log Level
            // F: File Level
            if (!WriteText(String.Format("{0}/{1} ", ShortInfo(_Level), ShortInfo(m_LogLevel)))) return false;

            // Writen successful
            return true;
        }

        /// <summary>
        /// Writes timestamp to opened log file
        /// </summary>
        /// <returns><c>true</c> if timestamp was written, <c>false</c> otherwise</returns>
        protected bool WriteTimeStamp()
        {
            // Write timestamp in log file
            // Messages:  L/F T
            // L: Log Level
            // F: File Level
            // T: Timestamp
            DateTime dtTimestamp = DateTime.Now;
            // Four fractional digits give ten-thousandths of a second in local time, for example
            // "HH:mm:ss.ffff: ".
            if (!WriteText(dtTimestamp.ToString("yyyy-MM-dd HH:mm:ss.ffff: "))) return false;

            // Writen successful
            return true;
        }
        #endregion Protected FILE methods

        #region Public methods

        /// <summary>
        /// Flushes all pending data in the StreamWriter
        /// </summary>
        public void Flush()
        {
            // Verify if log file is existing
            if (m_swLog == null) return;

            // Flush current log file
            m_swLog.Flush();
        }

        /// <summary>
        /// Checks if current log object can write the given _Level
        /// </summary>
        /// <param name="_Level">The ETTLogLevel which should be written</param>
        /// <returns><c>true</c> if text can be written, <c>false</c> otherwise</returns>
        public bool IsWriteable(ETTLogLevel _Level)
        {
            // Is there any open log
            if (m_swLog == null) return false;

            // Is the level 'Off', no writing is allowed
            if (_Level == ETTLogLevel.Off) return false;

            // Is the log 'Off', no writing is allowed
            if (m_LogLevel == ETTLogLevel.Off) return false;

            // Is the log level high enough?
            if (m_LogLevel < _Level) return false;

            // Allowed
            return true;
        }

        /// <summary>
        /// Gets a shot info about log level
        /// </summary>
        /// <param name="_Level">The ETTLogLevel</param>
        /// <returns>String containing the shot info</returns>
        public string ShortInfo(ETTLogLevel _Level)
        {
            // The prefix "I/D " means an Info message written while the logger level is Debug.
            switch (_Level)
            {
                case ETTLogLevel.Off: return "O";
                case ETTLogLevel.Error: return "E";
                case ETTLogLevel.Info: return "I";
                case ETTLogLevel.Debug: return "D";
                default: return "?";
            }
        }

        /// <summary>
        /// Gets a shot info about current log level
        /// </summary>
        /// <returns>String containing the shot info</returns>
        public string ShortInfo()
        {
            // Return info about current log level
            return ShortInfo(m_LogLevel);
        }

        /// <summary>
        /// Gets a long info about log level
        /// </summary>
        /// <param name="_Level">The ETTLogLevel</param>
        /// <returns>String containing the long info</returns>
        public string LongInfo(ETTLogLevel _Level)
        {
            switch (_Level)
            {
                case ETTLogLevel.Off: return "Off";
                case ETTLogLevel.Error: return "Error";
                case ETTLogLevel.Info: return "Info";
                case ETTLogLevel.Debug: return "Debug";
                default: return "???";
            }
        }

        /// <summary>
        /// Gets a long info about current log level
        /// </summary>
        /// <returns>String containing the info</returns>
        public string LongInfo()
        {
            // Return info about current log level
            return LongInfo(m_LogLevel);
        }

        #endregion Public methods

    }
}
