/*
 * String keys that SmartMode compares against and translates. Each value equals its own name, so
 * renaming a constant in code also changes the text key it looks up.
 */
namespace WelraTia.Ett.Logic.Resources
{
    /// <summary>
    /// Keys SmartMode switches on and translates; each value is its own name.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Range keys, one for each combo filled by the InitComboNumberRange methods.
        /// </summary>
        public const string MAIN_RANGE = "MAIN_RANGE";
        public const string MIDDLE_RANGE = "MIDDLE_RANGE";
        public const string SUB_RANGE = "SUB_RANGE";
        public const string FREE_RANGE = "FREE_RANGE";
        public const string Red = "Red";
        public const string Green = "Green";
        public const string Blue = "Blue";
        public const string White = "White";
        /// <summary>
        /// Channel kind and type keys, used exactly as spelled.
        /// </summary>
        public const string DirectChannel = "DirectChannel";
        public const string Master = "Master";
        public const string Schalter = "Schalter";
        public const string Dimmer = "Dimmer";
        public const string Wert = "Wert";
        public const string Simple = "Simple";
        public const string Differenced = "Differenced";
        public const string COMMUNICATIONSTARTADRESS = "COMMUNICATIONSTARTADRESS";
    }
}
