#region Usings
using FileHelpers;
#endregion

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Im Gegensatz zum CSV gibt es beim ETS3 Excel nur ein Zahlenformat.
    /// </summary>
    [DelimitedRecord(";")]
    internal class DataSetCsvSemi : DataSetCsv
    {
        /// <summary>
        /// FileHelpers splits each record of this type on semicolons. The fields come from
        /// DataSetCsv.
        /// </summary>
        public DataSetCsvSemi()
        {
        }
    }
}
