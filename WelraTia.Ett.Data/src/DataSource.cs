/*
 * Holds the shared project data: one lazily created DataSource keeps the DataRoot and the dirty
 * flag that each BaseDataConnector reads and sets through Instance().
 */
using System;

namespace WelraTia.Ett.Data
{
    internal class GeneralDataException : System.Exception
    {
        public string ErrorMessage
        {
            get { return base.Message.ToString(); }
        }

        public GeneralDataException(string errorMessage)
            : base(errorMessage)
        { }
    }

    internal class DataSource
    {
        private static DataSource instance = null;

        private DataRoot m_DataRoot;
        private bool m_IsDirty = false;

        #region "Constructor & Destructor"

        /// <summary>
        /// Creates the object on the first call and returns that same object afterwards, so all
        /// connectors share one DataRoot and one dirty flag.
        /// </summary>
        public static DataSource Instance()
        {
            if (instance == null)
                instance = new DataSource();
            return instance;
        }

        public DataSource()
        {
            DataRoot = new DataRoot();

        }

         #endregion "Constructor & Destructor"

        internal DataRoot DataRoot
        {
            get { return m_DataRoot; }
            set
            {
                m_DataRoot = value;
            }
        }

        /// <summary>
        /// Plain storage; BaseDataConnector.IsDirty informs its observers before it writes this
        /// flag.
        /// </summary>
        internal bool IsDirty
        {
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }
    }
}
