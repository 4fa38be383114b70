/*
 * Holds the state of one drag-and-drop operation in a tree: the dragged and target objects, their
 * paths and tree levels, the mode, and the KNX node properties of both ends. It only stores
 * values, and nothing checks or links them, so each field is null, 0 or false until the caller
 * sets it.
 */
namespace WelraTia.Ett.Logic
{
    public class DragDrop
    {
        public DragDropMode DDMode { get; set; }
        private object m_Source;
        private object m_Destination;
        private string m_Sourcepath;
        private string m_Destinationpath;
        private int m_SourceLevel;
        private int m_DestinationLevel;

        public object Source
        {
            get { return m_Source; }
            set { m_Source = value; }
        }

        public object Destination
        {
            get { return m_Destination; }
            set { m_Destination = value; }
        }

        public string Sourcepath
        {
            get { return m_Sourcepath; }
            set { m_Sourcepath = value; }
        }

        public string Destinationpath
        {
            get { return m_Destinationpath; }
            set { m_Destinationpath = value; }
        }

        public int SourceLevel
        {
            get { return m_SourceLevel; }
            set { m_SourceLevel = value; }
        }

        public int DestinationLevel
        {
            get { return m_DestinationLevel; }
            set { m_DestinationLevel = value; }
        }

        /// <summary>
        /// Wird von TreeViewDrop benutzt um erfolgreiches Fallen festzustellen.
        /// true = muss wieder in den kNXBaum
        /// false = muss in die DB eingetragen oder umhängt werden
        /// </summary>
        public bool DestinationIsSourceParent { get; set; }
        /// <summary>
        /// Typed KNX views of the two ends, kept separate from the untyped Source and Destination;
        /// setting one pair does not update the other.
        /// </summary>
        public NodePropertyKnx SourceNodeProperty { get; set; }
        public NodePropertyKnx DestinationNodeProperty { get; set; }
    }
}
