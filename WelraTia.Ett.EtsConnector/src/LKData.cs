/*
 * Serializable sync payload holding device objects, the group address structure, project
 * associations and the project part tree, plus three attributes for address style and physical
 * address. Copying gives new lists that share their elements with the source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKData : ICloneable
    {
        public List<LKKNXObject> DeviceObjects;
        public LKGroupAddressList GroupAddressList;
        public List<ProjectGroupAddress> ProjectAssociationList;
        public LKProjectPart ProjectPart;
        [XmlAttribute]
        public int groupstyle;
        [XmlAttribute]
        public ushort physAddr;
        [XmlAttribute]
        public bool physAddrValid;

        public LKData()
        {
            DeviceObjects = new List<LKKNXObject>();
            GroupAddressList = new LKGroupAddressList();
            ProjectAssociationList = new List<ProjectGroupAddress>();
            ProjectPart = new LKProjectPart();
            // The default style is stored as the int value of the gasThreeLevel enum member,
            // because the attribute is serialized as an int.
            groupstyle = Convert.ToInt32(LkTEnumGroupAddressStyle.gasThreeLevel);
            physAddr = 0;
            physAddrValid = false;
        }

        public LKData(LKData _data)
        {
            // New list, same LKKNXObject instances: editing an object through the copy also
            // changes it in the source, and the same holds for the other two lists.
            DeviceObjects = new List<LKKNXObject>(_data.DeviceObjects);
            GroupAddressList = new LKGroupAddressList(_data.GroupAddressList);
            ProjectAssociationList = new List<ProjectGroupAddress>(_data.ProjectAssociationList);
            ProjectPart = new LKProjectPart(_data.ProjectPart);
            groupstyle = _data.groupstyle;
            physAddr = _data.physAddr;
            physAddrValid = _data.physAddrValid;
        }

        public object Clone()
        {
            return new LKData(this);
        }
    }
}
