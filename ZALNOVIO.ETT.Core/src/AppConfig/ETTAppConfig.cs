using System;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Logging;

namespace ZALNOVIO.ETT.Core.AppConfig
{
    /// <summary>
    /// Typed access to configuration values; every getter returns its fallback instead of throwing
    /// and reports the failure through ExceptionMsg.
    /// </summary>
    public class ETTAppConfig
    {
        #region Exceptions

        /// <summary>
        /// Raised once per failed read; with no subscriber the error is silently swallowed and only
        /// the fallback is returned.
        /// </summary>
        public event EventHandler<EventException> ExceptionMsg;
        #endregion

        #region der private Oberflächen Code

        /// <summary>
        /// Created lazily in Instance without locking, so two threads hitting the first access
        /// together can each build an instance.
        /// </summary>
        private static ETTAppConfig m_Instance;

        private ETTSettingsReader m_Reader;

        /// <summary>
        /// Privater Konstruktor; erstellt den Leser für die Konfiguration.
        /// </summary>
        private ETTAppConfig()
        {
            // hier wird der Leser für die Konfiguration erstellt.
            m_Reader = new ETTSettingsReader();
        }

        #endregion

        #region die öffentlichen Methoden

        /// <summary>
        /// Gibt die Instanz des Konfigurationsgetriebe zurück. Ist diese nicht vorhanden, wird eine Instanz Erstellt.
        /// </summary>
        public static ETTAppConfig Instance
        {
            get
            {
                // hier wird geprüft ob bereits eine Instanz vorhanden ist.
                if (m_Instance == null)
                {
                    // wenn nicht, wird eine neue erstellt...
                    m_Instance = new ETTAppConfig();
                }

                // nun sollte aber in jeden fall eine verfügbar sein :)
                return m_Instance;
            }
        }

        /// <summary>
        /// liefert einen String-Wert aus der Konfiguration
        /// </summary>
        /// <param name="_sKey">Schlüssel der Konfiguration</param>
        /// <param name="_sDefault">Fallback-Wert falls der Schlüssel nicht gefunden oder die Konfiguration
        /// nicht verfügbar ist.</param>
        /// <returns>Wert der zum Schlüssel gehört oder im Fehlerfall der Fallback-Wert.</returns>
        public String GetString(String _sKey, String _sDefault)
        {
            try
            {
                // The cast throws when the reader returns a value of another type; that lands in
                // the catch and yields the fallback.
                return (String)m_Reader.GetValue(_sKey, typeof(String));
            }
            catch (Exception ex)
            {
                // Checking for null before invoking avoids a NullReferenceException when nobody
                // subscribed.
                if (ExceptionMsg != null)
                    ExceptionMsg(this, new EventException(ex));
                return _sDefault;
            }
        }

        /// <summary>
        /// liefert einen String-Wert aus der Konfiguration
        /// </summary>
        /// <param name="_sKey">Schlüssel der Konfiguration</param>
        /// <returns>Wert der zum Schlüssel gehört oder im Fehlerfall ein leerer String.</returns>
        public String GetString(String _sKey)
        {
            return GetString(_sKey, String.Empty);
        }


        /// <summary>
        /// Liefert einen Int32-Wert aus der Konfiguration
        /// </summary>
        /// <param name="_sKey">Schlüssel den der Wert besitzt.</param>
        /// <param name="_nDefault">Fallback-Wert falls der Schlüssel nicht gefunden wird
        /// oder ein Fehler in der Konfiguration auftritt.</param>
        /// <returns>Wert der zum Schlüssel gehört oder im Fehlerfall der Fallback-Wert.</returns>
        public int GetInt32(String _sKey, int _nDefault)
        {
            try
            {
                // Unboxing to int fails unless the reader hands back an actual boxed int, which
                // again ends in the fallback.
                return (int)m_Reader.GetValue(_sKey, typeof(int));
            }
            catch (Exception ex)
            {
                if (ExceptionMsg != null)
                    ExceptionMsg(this, new EventException(ex));
                return _nDefault;
            }
        }

        /// <summary>
        /// Liefert einen Int32-Wert aus der Konfiguration
        /// </summary>
        /// <param name="_sKey">Schlüssel den der Wert besitzt.</param>
        /// <returns>Wert der gefunden wurde oder ansonsten 0.</returns>
        public int GetInt32(String _sKey)
        {
            return GetInt32(_sKey, 0);
        }

        /// <summary>
        /// Liefert einen Boolean-Wert aus der Konfiguration.
        /// Als Standardwerte für true wird "true"(in verschiedenen groß/kleinschreibungen) verwendet.
        /// </summary>
        /// <param name="_sKey">Schlüssel der für den Wert gültig ist.</param>
        /// <param name="_fDefault">Fallback-Wert falls der Schlüssel nicht gefunden wird 
        /// oder ein Fehler in der Konfiguration auftritt.</param>
        /// <returns>Wert der zum Schlüssel gehört oder im Fehlerfall der Fallback-Wert.</returns>
        public bool GetBool(String _sKey, bool _fDefault)
        {
            bool fRetVal = _fDefault;
            try
            {
                // The fallback is passed as text so a missing key still maps back to the requested
                // default.
                String sDefault = _fDefault ? "true" : "false";
                // A failed read inside GetString raises ExceptionMsg there and returns the default
                // text, so this catch does not fire for it. ToLower makes "True" and "TRUE" match.
                String Value = this.GetString(_sKey, sDefault).ToLower();
                // Only the exact text "true" counts; "1", "yes" or "true " with a space give
                // false, not the fallback.
                fRetVal = Value == "true";
            }
            catch (Exception ex)
            {
                if (ExceptionMsg != null)
                    ExceptionMsg(this, new EventException(ex));
                fRetVal = _fDefault;
            }
            return fRetVal;
        }

        /// <summary>
        /// Liefert einen Boolean-Wert aus der Konfiguration.
        /// Als Standardwerte für true wird "true"(in verschiedenen groß/kleinschreibungen) verwendet.
        /// </summary>
        /// <param name="_sKey">Schlüssel der für den Wert gültig ist.</param>
        /// <returns>True wenn der Wert gefunden und true ist oder ansonsten false.</returns>
        public bool GetBool(String _sKey)
        {
            return GetBool(_sKey, false);
        }
        #endregion
    }
}
