/*
 * Group address that also lists the KNX objects linked to it. The copy constructor puts those same
 * objects into a new list.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class ProjectGroupAddress : LKGroupAddress
    {
        public List<LKKNXObject> KnxObjects;

        public ProjectGroupAddress()
        {
            KnxObjects = new List<LKKNXObject>();
        }

        public ProjectGroupAddress(ProjectGroupAddress _PGA) : base(_PGA)
        {
            KnxObjects = new List<LKKNXObject>(_PGA.KnxObjects);
        }

        /// <summary>
        /// Because "new" hides the base Clone, a call through LKGroupAddress or ICloneable runs the
        /// memberwise copy instead, which shares KnxObjects.
        /// </summary>
        public new object Clone()
        {
            return new ProjectGroupAddress(this);
        }
    }
}
