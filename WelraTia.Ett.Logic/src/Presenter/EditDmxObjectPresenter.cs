/*
 * Shows a KNX object's communication flags, length, data type, priority and object number in an
 * edit view, and on Confirm writes only the six flags back through DataConnector. InitialData
 * takes the object from the node's DMX property and builds a translated text table first. The data
 * type and priority are shown by looking up their untranslated names in that table. Confirm always
 * closes the view and refreshes the DMX tree afterwards.
 */
using System;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data.Knx;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Logic.Presenter
{
    public class EditDmxObjectPresenter
    {
        private IEditDmxObject m_View;
        private MainLogic m_MainLogic;
        private ContextMenuItem m_ContextMenuT;
        private KnxObjectData m_ObjectData;
        private DataConnector m_DataConnector;
        private ETTTranslatedTextCollection m_Texte;

        public EditDmxObjectPresenter(IEditDmxObject view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_DataConnector = DataConnector.GetInstance();
            m_MainLogic.RegisterObject(this);
        }

        private void TranslateCollection()
        {
            // The keys are every Dpt member name plus this object's priority string. The view
            // returns a translated collection, which replaces the one built here.
            m_Texte = new ETTTranslatedTextCollection();
            // t serves only to reach the Dpt type for Enum.GetValues.
            Dpt t = Dpt.None;
            foreach (object dpt in Enum.GetValues(t.GetType()))
            {
                m_Texte.Add(dpt.ToString());
            }
            // Reads m_ObjectData, so InitialData must assign it before calling this method.
            m_Texte.Add(m_ObjectData.Priority);

            m_Texte = m_View.TranslateCollection(m_Texte);
        }

        /// <summary>
        /// Setzt die Coms und Flags in der UI auf den Zustand, den sie in der Datenbank haben.
        /// </summary>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMenuT = contextMenuT;
            // The cast throws InvalidCastException if the node's data object is not a
            // KnxObjectData.
            m_ObjectData = (WelraTia.Ett.Data.Knx.KnxObjectData)m_ContextMenuT.NodePropertyDmx.DataObject;

            TranslateCollection();
            
            m_View.SetComunicationFlag(m_ObjectData.FlagCommunication);
            m_View.SetReadFlag(m_ObjectData.FlagRead);
            m_View.SetReadOnInitFlag(m_ObjectData.FlagReadOnInit);
            m_View.SetTransmitFlag(m_ObjectData.FlagTransmit);
            m_View.SetUpdateFlag(m_ObjectData.FlagUpdate);
            m_View.SetWriteFlag(m_ObjectData.FlagWrite);
            m_View.SetLenth(m_ObjectData.Length.ToString());
            // Looking up the untranslated enum name yields the translated text.
            m_View.SetDatatype(m_Texte.Value(m_ObjectData.Dpt.ToString()));
            m_View.SetPriority(m_Texte.Value(m_ObjectData.Priority));
            m_View.ObjectNumber = m_ObjectData.ObjectNumber.ToString();
        }

        /// <summary>
        /// Schreibt die Werte speziell aus der UI in die Datenbank.
        /// </summary>
        public void Confirm()
        {
            // Coms und Flags speichern:
            m_DataConnector.SetKnxObjCom(m_ObjectData, m_View.GetComunicationFlag());
            m_DataConnector.SetKnxObjRead(m_ObjectData, m_View.GetReadFlag());
            m_DataConnector.SetKnxObjReadOnInit(m_ObjectData, m_View.GetReadOnInitFlag());
            m_DataConnector.SetKnxObjTransm(m_ObjectData, m_View.GetTransmitFlag());
            m_DataConnector.SetKnxObjUpdate(m_ObjectData, m_View.GetUpdateFlag());
            m_DataConnector.SetKnxObjWrite(m_ObjectData, m_View.GetWriteFlag());

            // Length, data type, priority and object number are not read back from the view, so
            // they are not written here.
            RefreshTree(true);
        }


        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_View.CloseWindow();
                m_MainLogic.RefreshDmxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

    }
}
