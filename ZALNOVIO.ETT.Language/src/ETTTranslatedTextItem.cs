/*
 * Pairs a fixed key with a changeable value, and the one-argument constructor starts the value as
 * an empty string.
 */
namespace ZALNOVIO.ETT.Language;

public class ETTTranslatedTextItem
{
    public string Key    { get; private set; }
    public string Value  { get; set; }

    public ETTTranslatedTextItem(string _Key, string _Value)
    {
        Key   = _Key;
        Value = _Value;
    }

    public ETTTranslatedTextItem(string _Key) : this(_Key, string.Empty)
    {

    }
}
