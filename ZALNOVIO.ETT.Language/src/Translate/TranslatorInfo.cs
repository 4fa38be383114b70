namespace ZALNOVIO.ETT.Language.Translate
{
    /// <summary>
    /// Kenndaten einer Sprache aus dem Kopf der Sprachdatei
    /// </summary>
    public class TranslatorInfo
    {
        /// <summary>
        /// Name der Sprache (Dateiname ohne Endung)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Iso-Key, z.B. "de"
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Bezeichnung in der Sprache selbst
        /// </summary>
        public string Native { get; set; }

        /// <summary>
        /// Bezeichnung in Englisch
        /// </summary>
        public string English { get; set; }

        public void Clear()
        {
            Name = string.Empty;
            Key = string.Empty;
            Native = string.Empty;
            English = string.Empty;
        }

        /// <summary>
        /// The native name is what the language selection lists and matches by text.
        /// </summary>
        public override string ToString()
        {
            return Native;
        }
    }
}
