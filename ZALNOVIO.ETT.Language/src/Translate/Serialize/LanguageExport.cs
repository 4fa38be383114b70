namespace ZALNOVIO.ETT.Language.Translate.Serialize
{
    /// <summary>
    /// Sender type of the LanguageHelper messages.
    /// </summary>
    public class LanguageExport
    {
    }
}
