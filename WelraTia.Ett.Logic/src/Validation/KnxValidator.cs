using System.Collections.Generic;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Validation
{
    /// <summary>
    /// Checks on moving KNX ranges.
    /// </summary>
    public class KnxValidator
    {
        /// <summary>
        /// True when the destination main group has no middle group with the number of the source
        /// middle group. midSize is the number of addresses in one middle group (256).
        /// </summary>
        public bool MoveValidate(KnxRangeData source, KnxRangeData destination, ushort midSize)
        {
            int sourceMid = AddressCalc.ClearFromMain(source.StartAddress) / midSize;
            foreach (KeyValuePair<ushort, KnxRangeData> item in destination.Childelements)
            {
                if (AddressCalc.ClearFromMain(item.Value.StartAddress) / midSize == sourceMid)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
