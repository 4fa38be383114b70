/*
 * Declares a DataSetCsv subtype whose FileHelpers records are tab-delimited.
 */
using FileHelpers;

namespace WelraTia.Ett.Logic
{
    [DelimitedRecord("\x09")]
    public class DataSetCsvTab : DataSetCsv
    {
        public DataSetCsvTab() : base()
        {
        }
    }
}
