/*
 * Implements a size-limited log file with rotation and serves as the base of the ETTLog singleton.
 * That singleton's constructor sets MaxFileSize, then calls GetLogPath, SetupLogFiles and Open, in
 * that order. The order matters because SetupLogFiles builds the rotation names from m_FilePath
 * and leaves the list empty while the path is unset. Writers check IsWriteable and then write
 * pieces through WriteText, which tracks the running size and calls ChangeFiles once the limit is
 * passed. ChangeFiles closes the writer, shifts the numbered files and reopens the base path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;

namespace ZALNOVIO.ETT.Core.Logging
{
    /// <summary>
    /// Simple logging class which can only be accessed via singleton.
    /// </summary>
    public class ETTLogBase
    {
		/// <summary>
		/// Singleton property of class
		/// </summary>
		protected static volatile ETTLog m_Instance;
		/// <summary>
		/// The level starts at Off, so nothing is written until a level is set, even though
		/// ETTLog's constructor already opens the file.
		/// </summary>
		private ETTLogLevel m_LogLevel = ETTLogLevel.Off;
        protected string m_FilePath;
        private StreamWriter m_swLog = null;
        /// <summary>
        /// Counts characters written, starting from the stream length when a file opens. For
        /// non-ASCII text the count is below the byte size, because UTF-8 uses several bytes for
        /// such characters.
        /// </summary>
        private long m_FileSize = 0;
        private List<string> m_LogFiles = new List<string>();

        // LevelChanged Event
        public event EventHandler<EventArgs> LevelChanged;
        
        // LogChanged Event
        public event EventHandler<ETTLogEvent> LogChanged;

        public ETTLogLevel LogLevel
        {
            get { return m_LogLevel; }
            set 
            {
                // Switching to Off closes the file. Switching back to another level reopens it.
                if (m_LogLevel != value) 
                {
                    // If Open fails, the level is still stored, but IsWriteable keeps rejecting
                    // messages because the writer stays null.
                    if (value == ETTLogLevel.Off) 
                        Close();
                    else if (m_swLog == null)
                        Open();
                    m_LogLevel = value;
                    fireLevelChanged();
                }
            }
        }

        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            protected set
            {
                m_FilePath = value;
            }
        }

        public List<string> LogFiles
        {
            get { return this.m_LogFiles; }
        }

        
        public int MaxFileSize { get; set; }

        /// <summary>
        /// The count is the number of paths built by SetupLogFiles, so setting it rebuilds the
        /// list, which stays empty while FilePath is empty.
        /// </summary>
        public int MaxFileCount
        {
            get { return m_LogFiles.Count; }
            set { SetupLogFiles(value); }
        }

        public long FileSize
        {
            get { return this.m_FileSize; }
        }

        private void fireLevelChanged()
        {
            if (this.LevelChanged == null) return;
            this.LevelChanged(this, new EventArgs());
        }

        private void fireLogChanged()
        {
            if (this.LogChanged == null) return;
            this.LogChanged(this, new ETTLogEvent(m_FileSize, m_LogFiles));
        }

        private void DeleteFile(string _FilePath)
        {
            try
            {
                if (File.Exists(_FilePath))
                {
                    System.IO.File.Delete(_FilePath);
                }
            }
            catch { }
        }

        /// <summary>
        /// File.Move throws if the target exists. Errors are swallowed here, so rotation carries on
        /// past a failed step.
        /// </summary>
        private void RenameFile(string _OldPath, string _NewPath)
        {
            try
            {
                System.IO.File.Move(_OldPath, _NewPath);
            }
            catch { }
        }

        /// <summary>
        /// With X.exe.log, X.exe.1.log and X.exe.2.log, the last is deleted, X.exe.1.log becomes
        /// X.exe.2.log and X.exe.log becomes X.exe.1.log, then Open starts a fresh X.exe.log.
        /// Moving from the highest index down means each target has already been freed. With a
        /// count of 1, the only file is deleted and started anew.
        /// </summary>
        private void ChangeFiles()
        {
            Close();

            // Shift Logs
            string sPath = m_LogFiles[MaxFileCount - 1];
            this.DeleteFile(sPath);
            for (int i = MaxFileCount - 2; i >= 0; i--)
            {
                this.RenameFile(this.m_LogFiles[i], this.m_LogFiles[i + 1]);
            }

            // Open Log File
            Open();
        }

        protected void SetupLogFiles(int _LogFileCount)
        {
            this.m_LogFiles.Clear();
            if (string.IsNullOrEmpty(this.m_FilePath)) return;

            this.m_LogFiles.Add(this.m_FilePath);
            string sDir = Path.GetDirectoryName(this.m_FilePath);
            string sFile = Path.GetFileNameWithoutExtension(this.m_FilePath);
            string sExt = Path.GetExtension(this.m_FilePath);
            for (int i = 1; i < _LogFileCount; i++)
            {
                // For X.exe.log, the directory, X.exe and .log give X.exe.1.log, X.exe.2.log and
                // so on, up to the count minus one.
                string sNewFile = sDir + Path.DirectorySeparatorChar + sFile + string.Format(".{0}", i) + sExt;
                this.m_LogFiles.Add(sNewFile);
            }
        }

        protected bool Open()
        {
            bool fRet = false;
            try
            {
                // Create Directory if not existing
                if (!File.Exists(m_FilePath))
                {
                    // Only the log's directory is created when missing. This exception is caught
                    // by the outer catch, so Open just returns false.
                    try
                    {
                        string sDir = Path.GetDirectoryName(m_FilePath);
                        Directory.CreateDirectory(sDir);

                    }
                    catch
                    {
                        throw new Exception("Cannot create directory!");
                    }
                }
                m_swLog = new StreamWriter(m_FilePath, true, new UTF8Encoding(false)); // Without BOM
                m_swLog.AutoFlush = true;
                // The file is opened in append mode, so the size starts at its existing length and
                // rotation accounts for earlier runs.
                m_FileSize = m_swLog.BaseStream.Length;
                this.fireLogChanged();
                fRet = true;
            }
            catch
            {
                fRet = false;
            }
            return fRet;
        }

        protected bool Close()
        {
            bool fRet = false;
            try
            {
                if (m_swLog != null)
                {
                    m_swLog.Flush();
                    m_swLog.Close();
                    m_swLog = null;
                }

                fRet = true;
            }
            catch
            {
                fRet = false;
            }
            return fRet;
        }
        
        protected void GetLogPath()
        {
            // The path is the local application data folder, then the company and product from
            // AssemblyInfo for the entry assembly, then the exe name plus .log.
            string sLocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Assembly assembly = Assembly.GetEntryAssembly();
            string sCompany = AssemblyInfo.Company(assembly);
            string sProduct = AssemblyInfo.Product(assembly);
            string sExeName = Path.GetFileName(AssemblyInfo.AssemblyPath(assembly));
            m_FilePath = sLocalAppData + Path.DirectorySeparatorChar;
            m_FilePath += sCompany + Path.DirectorySeparatorChar;
            m_FilePath += sProduct + Path.DirectorySeparatorChar;
            m_FilePath += sExeName + ".log";
        }

        /// <summary>
        /// The size limit is checked after each fragment, so ETTLog's WriteLine may rotate between
        /// the timestamp and the text, splitting one entry across two files. LogChanged fires for
        /// every fragment. A null writer makes the write throw, and that returns false.
        /// </summary>
        protected bool WriteText(string _Text)
        {
            try
            {
                m_swLog.Write(_Text);
                m_swLog.Flush();
                this.m_FileSize += _Text.Length;
                if (this.m_FileSize > MaxFileSize)
                {
                    this.ChangeFiles();
                }

                this.fireLogChanged();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected bool WriteLevel(ETTLogLevel _Level)
        {
            // Writes the message level, then the current level; for example, an Error message
            // while the level is Debug gives "E/D ".
            if (!WriteText(string.Format("{0}/{1} ", ShortInfo(_Level), ShortInfo(m_LogLevel)))) return false;
            return true;
        }

        protected bool WriteTimeStamp()
        {
            DateTime dt = DateTime.Now;
            // Four fractional-second digits and a trailing colon and space come before the message
            // text.
            if (!WriteText(dt.ToString("yyyy-MM-dd HH:mm:ss.ffff: "))) return false;
            return true;
        }

        public void Flush()
        {
            if (m_swLog == null) return;
            m_swLog.Flush();
        }

        public bool IsWriteable(ETTLogLevel _Level)
        {
            if (m_swLog == null) return false;
            if (_Level == ETTLogLevel.Off) return false;
            if (m_LogLevel == ETTLogLevel.Off) return false;
            // The comparison uses the enum's underlying order, so a message passes only when its
            // level is not above the current one. Off never passes on either side.
            if (m_LogLevel < _Level) return false;
            return true;
        }

        public string ShortInfo(ETTLogLevel _Level)
        {
            switch (_Level)
            {
                case ETTLogLevel.Off:
                    return "O";
                case ETTLogLevel.Error:
                    return "E";
                case ETTLogLevel.Info:
                    return "I";
                case ETTLogLevel.Debug:
                    return "D";
                default:
                break;
            }
            return "?";
        }

        public string ShortInfo()
        {
            return this.ShortInfo(m_LogLevel);
        }

        public string LongInfo(ETTLogLevel _Level)
        {
            switch (_Level)
            {
                case ETTLogLevel.Off:
                    return "Off";
                case ETTLogLevel.Error:
                    return "Error";
                case ETTLogLevel.Info:
                    return "Info";
                case ETTLogLevel.Debug:
                    return "Debug";
                default:
                break;
            }
            return "???";
        }

        public string LongInfo()
        {
            return this.LongInfo(m_LogLevel);
        }
    }
}
