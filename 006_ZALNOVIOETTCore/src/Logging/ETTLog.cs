using System;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;

namespace ZALNOVIO.ETT.Core.Logging
{
    /// <summary>
    /// Simple logging class which can only be accessed via singleton.
    /// </summary>
    public class ETTLog : ETTLogBase
    {
		/// <summary>
		/// Syncronized object for singleton
		/// </summary>
		private static object syncRoot = new Object();

		/// <summary>
		/// Singleton property of class
		/// </summary>
		public static ETTLog Instance
		{
			get
			{
				// The outer check skips the lock once the instance exists; the second check inside
				// the lock stops two threads that both saw null from each creating a logger.
				if (ETTLogBase.m_Instance == null)
				{
					lock (syncRoot)
					{
						if (ETTLogBase.m_Instance == null)
							ETTLogBase.m_Instance = new ETTLog();
					}
				}
				return ETTLogBase.m_Instance;
			}
		}

        /// <summary>
        /// Private constructor of class
        /// </summary>
        ETTLog()
        {
            // The limit is 1 MiB (1 * 1024 * 1024 = 1048576), compared against characters written
            // since the file was opened.
            MaxFileSize = 1 * 1024 * 1024;
            // The path must be set before SetupLogFiles, which returns with an empty list when
            // m_FilePath is null or empty.
            GetLogPath();
            SetupLogFiles(2);
            Open();
        }

        /// <summary>
        /// Each part is written separately, so a failure partway through leaves a partial line in
        /// the file.
        /// </summary>
        public bool WriteLine(ETTLogLevel _Level, string _Text)
        {
            if (!IsWriteable(_Level)) return false;
            // Write Abbreviation
            if (!WriteLevel(_Level)) return false;
            // Write TimeStamp
            if (!WriteTimeStamp()) return false;
            // Write _Text
            if (!WriteText(_Text)) return false;
            // Write NewLine
            if (!WriteText(Environment.NewLine)) return false;
            return true;
        }

        public bool WriteLine(ETTLogLevel _Level, string _Name, string _Text)
        {
            // The level filter comes first, so nothing at all is written for a level above the
            // current setting.
            if (!IsWriteable(_Level)) return false;
            // Write Abbreviation
            if (!WriteLevel(_Level)) return false;
            // Write TimeStamp
            if (!WriteTimeStamp()) return false;
            // Write _Name
            if (!WriteText(_Name)) return false;
            // Write ":"
            if (!WriteText(": ")) return false;
            // Write _Text
            if (!WriteText(_Text)) return false;
            // Write NewLine
            if (!WriteText(Environment.NewLine)) return false;
            return true;
        }
    }
}
