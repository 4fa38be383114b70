using System.Collections.Generic;

namespace ZALNOVIO.ETT.Gateway.Data
{
    /// <summary>
    /// DMX channels of a project, one item per channel.
    /// </summary>
    public class ETTGwDmxChannelCollection
    {
        public List<ETTGwDmxChannelDataItem> ChannelItems = new List<ETTGwDmxChannelDataItem>();
    }

    public class ETTGwDmxChannelDataItem
    {
        public int ChannelNumber;

        public ETTGwDmxChannelDataItem(int _ChannelNumber)
        {
            ChannelNumber = _ChannelNumber;
        }
    }
}
