/*
 * Group address structure that holds top-level ranges and subgroups. The copy constructor and
 * Clone build new lists but share the LKRange and LKSubGroup instances with the source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKGroupAddressList : ICloneable
    {
        public List<LKRange> Ranges;
        public List<LKSubGroup> SubGroups;

        public LKGroupAddressList()
        {
            Ranges = new List<LKRange>();
            SubGroups = new List<LKSubGroup>();
        }

        public LKGroupAddressList(LKGroupAddressList _GAL)
        {
            // Child ranges nested inside each LKRange stay shared too, because the elements
            // themselves are not copied.
            Ranges = new List<LKRange>(_GAL.Ranges);
            SubGroups = new List<LKSubGroup>(_GAL.SubGroups);
        }

        public object Clone()
        {
            return new LKGroupAddressList(this);
        }
    }
}
