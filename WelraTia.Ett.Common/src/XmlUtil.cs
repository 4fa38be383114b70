/*
 * Parses XML from a string or file with external resolution switched off, and searches below a
 * node for the first match by element name or by attribute. Both searches go depth-first: each
 * child's subtree is searched before the next sibling, so a deep match under an earlier child wins
 * over a later direct child.
 */
using System;
using System.Xml;

namespace WelraTia.Ett.Common
{
    public class XmlUtil
    {
        public static XmlDocument DocumentFromString(string sequence)
        {
            var document = new XmlDocument();
            // A null resolver stops external DTDs and entities from being fetched while parsing.
            document.XmlResolver = null;
            document.LoadXml(sequence);
            return (document);
            
        }

        public static XmlDocument DocumentFromFile(string filepath)
        {
            // The catch rethrows unchanged, so callers get the original load or parse exception.
            try
            {
                var document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(filepath);
                return (document);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static XmlNode GetChildNodeByName(XmlNode parent, string name)
        {
            // Only descendants are tested, never the parent itself; Name is the qualified name, so
            // a prefixed element needs "prefix:tag".
            for (int i = 0; i < parent.ChildNodes.Count; i++)
            {
                if( parent.ChildNodes[i].Name == name)
                {
                    return parent.ChildNodes[i];
                }
                else
                {
                    if (parent.ChildNodes[i].HasChildNodes)
                    {
                        XmlNode subNode = GetChildNodeByName(parent.ChildNodes[i], name);
                        // Null from a subtree means no hit there and the scan continues; a parent
                        // without children yields null.
                        if (subNode != null) return subNode;
                    }
                    else
                        continue;
                }
            }
            return null;
        }

        public static XmlNode GetChildNodeByAttribute(XmlNode parent, string attribute, string name)
        {
            // Attributes is null for nodes such as text or comments, which the null check skips.
            for (int i = 0; i < parent.ChildNodes.Count; i++)
            {
                // search within the attributes of the actual node
                if (parent.ChildNodes[i].Attributes != null)
                {
                    foreach (XmlAttribute attrib in parent.ChildNodes[i].Attributes)
                    {
                        if( attrib.Name == attribute && attrib.Value == name)
                        {
                            return parent.ChildNodes[i];
                        }
                    }
                }
                // The value argument is also compared with the element name, so with attribute
                // "id" and name "Item", an <Item> element matches as well as any element with
                // id="Item", whichever comes first.
                if( parent.ChildNodes[i].Name == name)
                {
                    return parent.ChildNodes[i];
                }
                else
                {
                    if( parent.ChildNodes[i].HasChildNodes)
                    {
                        XmlNode subNode = GetChildNodeByAttribute(parent.ChildNodes[i], attribute, name);
                        if (subNode != null) return subNode;
                    }
                    else
                        continue;
                }
            }
            return null;
        }
    }
}
