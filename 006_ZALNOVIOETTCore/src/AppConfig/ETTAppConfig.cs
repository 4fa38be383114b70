/*
 * Gives typed reads of application settings through one shared ETTAppConfig, which creates a
 * single ETTSettingsReader when first used and asks it for each value. Every getter catches any
 * failure, raises ExceptionMsg with the caught exception if anyone subscribed, and returns the
 * caller's default. The one-argument overloads use an empty string, 0 or false as that default.
 */
using System;
using ZALNOVIO.ETT.Core.Events;

namespace ZALNOVIO.ETT.Core.AppConfig
{
    public class ETTAppConfig
    {
        public event EventHandler<EventException> ExceptionMsg;

        private static ETTAppConfig m_Instance = null;
        private ETTSettingsReader m_Reader;

        public static ETTAppConfig Instance
        {
            get
            {
                // The instance is created lazily on first access, and later calls return the same
                // object. The reader loads the file only in its constructor, so settings are read
                // from disk once.
                if (m_Instance == null)
                {
                    m_Instance = new ETTAppConfig();
                }
                return m_Instance;
            }
        }

        private ETTAppConfig()
        {
            m_Reader = new ETTSettingsReader();
        }

        public string GetString(string _sKey, string _sDefault)
        {
            try
            {
                return (string)m_Reader.GetValue(_sKey, typeof(string));
            } 
            catch (Exception e)
            {
                if (ExceptionMsg != null) ExceptionMsg(this, new EventException(e));
                return _sDefault;
            }
        }

        public string GetString(string _sKey)
        {
            return GetString(_sKey, string.Empty);
        }

        public int GetInt32(string _sKey, int _nDefault)
        {
            try
            {
                // A value such as "abc" makes the conversion inside GetValue throw
                // FormatException, so the caller gets _nDefault and the event fires.
                return (int)m_Reader.GetValue(_sKey, typeof(int));
            }
            catch (Exception e)
            {
                if (ExceptionMsg != null) ExceptionMsg(this, new EventException(e));
                return _nDefault;
            }
        }

        public int GetInt32(string _sKey)
        {
            return GetInt32(_sKey, 0);
        }

        public bool GetBool(string _sKey, bool _fDefault)
        {
            bool fRet = _fDefault;
            try
            {
                string sDefault = (_fDefault==true) ? "true" : "false";
                // A missing key already raises ExceptionMsg inside GetString and yields the
                // default text. Only a value equal to "true", ignoring case, gives true, so "1" or
                // "yes" give false.
                string sBool = this.GetString(_sKey, sDefault).ToLower();
                fRet = (sBool == "true") ? true : false;
            }
            catch (Exception e)
            {
                if (ExceptionMsg != null) ExceptionMsg(this, new EventException(e));
                fRet = _fDefault;
            }
            return fRet;
        }

        public bool GetBool(string _sKey)
        {
            return GetBool(_sKey, false);
        }

    }
}
