/*
 * Record layout for comma-delimited CSV rows of four string columns, each optionally double-quoted
 * on read and write; the internal subclass supplies the comma delimiter.
 */
using FileHelpers;

namespace WelraTia.Ett.Logic
{
  public class DataSetCsv
  {
    [FieldQuoted('"', QuoteMode.OptionalForBoth)]
    public string Main;
    [FieldQuoted('"', QuoteMode.OptionalForBoth)]
    public string Middle;
    [FieldQuoted('"', QuoteMode.OptionalForBoth)]
    public string Sub;
    [FieldQuoted('"', QuoteMode.OptionalForBoth)]
    public string Address;
  }

  [DelimitedRecord(",")]
  internal class DataSetCsvKomma : DataSetCsv
  {
  }
}
