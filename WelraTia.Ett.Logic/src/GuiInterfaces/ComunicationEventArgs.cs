using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
    /// <summary>
    /// Carries which action the view is asking for. The action is fixed when the object is created.
    /// </summary>
    public class ComunicationEventArgs : EventArgs
    {
        /// <summary>
        /// Eine Liste mit der gesamten möglichen Aktion.
        /// </summary>
        public enum eventType
        {
            /// <summary>
            /// Die vom Mainlogic Presenter erstellte DMX Struktur wird gebraucht.
            /// </summary>
            DataFromModel,

            /// <summary>
            /// Das gewünschte GUI (IEts4Group) kann aufgerufen werden.
            /// </summary>
            AfterSelected,

            /// <summary>
            /// Eine neuer Eintrag für ein GUI wird erstellt.
            /// </summary>
            AddItem,

            /// <summary>
            /// Anfrage zur Aktion bezogen auf das Knoten Property.
            /// </summary>
            ContextMenu
        }

        /// <summary>
        /// Der im Klassenheader übergebene Parameter wird hier geholt.
        /// </summary>
        eventType m_EventType;

        /// <summary>
        /// Erstellt und befüllt das EventArgsObjekt
        /// </summary>
        /// <param name="EventType">Der Aktionsname wie in unserer hausinternen Aufzählung hinterlegt.</param>
        public ComunicationEventArgs(eventType EventType)
        {
            this.EventType = EventType;
        }

        public eventType EventType
        {
            get { return m_EventType; }
            // The setter is private, so the event type can only be set through the constructor and
            // cannot change afterwards.
            private set { m_EventType = value; }
        }
    }
}
