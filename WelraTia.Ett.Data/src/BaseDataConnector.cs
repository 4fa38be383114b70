using System;
using System.Collections.Generic;

namespace WelraTia.Ett.Data
{
    /// <summary>
    /// Each connector gives access to the one shared DataSource and keeps its own list of
    /// dirty-flag observers.
    /// </summary>
    public class BaseDataConnector
    {
        private DataSource m_DataSource;

        // Um duch das Dirty-Flag informiert zu werden, kann sich bei einem BaseDataConnector ein 
        // DirtyFlag Observer registrieren. 
        internal List<IDirtyFlagObserver> m_DirtyFlagObservers;
        
        public bool IsDirty
        {
            get { return m_DataSource.IsDirty; }
            // Observers are notified before the DataSource flag changes, so reading IsDirty inside
            // SetDirtyFlag still returns the old value. Every assignment notifies, even when the
            // value does not change.
            set
            {
                InformDirtyFlagObserver(value);
                m_DataSource.IsDirty = value;
            }
        }

        #region Constructors and Destructros

        /// <summary>
        /// Initialize the Access by reading the wich instance of the DataSource Object.
        /// </summary>
        internal BaseDataConnector()
        {
            // All connectors share one DataSource, so the dirty flag is shared too, but each
            // connector notifies only its own observers.
            m_DataSource = DataSource.Instance();
            m_DirtyFlagObservers = new List<IDirtyFlagObserver>();
        }
        #endregion

        /// <summary>
        /// Teilt allen registrierten Beobachtern den neuen Zustand des DirtyFlag mit.
        /// </summary>
        /// <param name="flag">Zustand des Dirty-Flag.</param>
        private void InformDirtyFlagObserver(bool flag)
        {
            foreach (IDirtyFlagObserver observer in m_DirtyFlagObservers)
            {
                observer.SetDirtyFlag(flag);
            }
        }

        /// <summary>
        /// Diese Funktion ermöglicht es zuzulassen, dass eine Klasse die Benachrichtigung bekommt,
        /// wenn sich das DirtyFlag in der DataSource ändert. 
        /// </summary>
        /// <param name="observer">Klasse, die das DirtyFlag beobachtet.</param>
        public void RegisterDirtyFlagObserver(IDirtyFlagObserver observer)
        {
            // An observer added twice is notified twice. Registering from inside SetDirtyFlag
            // throws, because the list is being enumerated at that moment.
            m_DirtyFlagObservers.Add(observer);
        }
    }
}
