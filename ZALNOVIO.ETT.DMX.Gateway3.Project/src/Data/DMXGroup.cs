/*
 * A named group of DMX channels with a tag; every constructor starts Tag as an empty string and
 * Channels as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    public class DMXGroup
    {
        public String Name;
        public String Tag;
        public List<DMXChannel> Channels;

        public DMXGroup(String _Name)
        {
            Name = _Name;
            Tag = String.Empty;
            Channels = new List<DMXChannel>();
        }

        public DMXGroup()
            : this(String.Empty)
        {
        }
    }
}
