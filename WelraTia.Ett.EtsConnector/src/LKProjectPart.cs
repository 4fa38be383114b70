/*
 * Node of a project part tree, serialized as ProjectPart, with child parts as a nested list and
 * the name, type and parent as string attributes. Copying gives a new child list whose child nodes
 * are shared. Comparers order parts by parent, name or type, with null strings first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    [XmlType(TypeName = "ProjectPart")]
    public class LKProjectPart : ICloneable
    {
        public List<LKProjectPart> ProjectParts;
        [XmlAttribute]
        public string ParentProjectPart;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string PartType;

        public LKProjectPart()
        {
            ProjectParts = new List<LKProjectPart>();
            ParentProjectPart = "";
            Name = "";
            PartType = "";
        }

        public LKProjectPart(LKProjectPart _PP)
        {
            // Only the top-level list is new; the child parts and their subtrees are the same
            // objects as in _PP.
            ProjectParts = new List<LKProjectPart>(_PP.ProjectParts);
            ParentProjectPart = _PP.ParentProjectPart;
            Name = _PP.Name;
            PartType = _PP.PartType;
        }

        public object Clone()
        {
            return new LKProjectPart(this);
        }

        public static int CompareByParentProjectPart(LKProjectPart objA, LKProjectPart objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            if (objA.ParentProjectPart == null && objB.ParentProjectPart == null) return 0;
            if (objA.ParentProjectPart == null) return -1;
            if (objB.ParentProjectPart == null) return 1;
            return objA.ParentProjectPart.CompareTo(objB.ParentProjectPart);
        }

        /// <summary>
        /// Unlike CompareByParentProjectPart, this comparer and CompareByPartType read from both
        /// arguments without a null check, so neither argument may be null. Null names still sort
        /// first.
        /// </summary>
        public static int CompareByName(LKProjectPart objA, LKProjectPart objB)
        {
            if (objA.Name == null && objB.Name == null) return 0;
            if (objA.Name == null) return -1;
            if (objB.Name == null) return 1;
            return objA.Name.CompareTo(objB.Name);
        }

        public static int CompareByPartType(LKProjectPart objA, LKProjectPart objB)
        {
            if (objA.PartType == null && objB.PartType == null) return 0;
            if (objA.PartType == null) return -1;
            if (objB.PartType == null) return 1;
            return objA.PartType.CompareTo(objB.PartType);
        }
    }
}
