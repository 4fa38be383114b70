/*
 * Data holder for one item to translate, with a position, an input and an output string, plus a
 * readable ToString.
 */
namespace ZALNOVIO.ETT.Language.Translate
{
    /// <summary>
    /// zu übersetzender Item (für Context-Menu)
    /// </summary>
    public class TranslatorItem
    {
        private string m_Position;
        /// <summary>
        /// Position im übersetzenden Objekt
        /// </summary>
        public string Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        
        }
    
        private string m_Input;
        /// <summary>
        /// Eingabe
        /// </summary>
        public string Input
        {
            get { return m_Input; }
            set { m_Input = value; }
        }

        private string m_Output;
        
        /// <summary>
        /// Ausgabe
        /// </summary>
        public string Output
        {
            get { return m_Output; }
            set { m_Output = value; }
        
        }

        /// <summary>
        /// Example: Position "menu", Input "Open", Output "Öffnen" gives "Position:'menu/Open'
        /// Output:'Öffnen'"; null values format as empty text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Position:'{0}/{1}'  Output:'{2}'", 
                                            Position, 
                                            Input,
                                            Output);
            
        }
        
    }
}
