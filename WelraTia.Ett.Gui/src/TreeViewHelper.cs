using WelraTia.Ett.Logic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    class TreeViewHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(int hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Scroll bar selectors for the horizontal and vertical bar of the window itself.
        /// </summary>
        const int SB_HORZ = 0x0;
        const int SB_VERT = 0x1;
        /// <summary>
        /// Scroll messages and the request that scrolls the content to the thumb position.
        /// </summary>
        const int WM_HSCROLL = 0x114;
        const int WM_VSCROLL = 0x115;
        const int SB_THUMBPOSITION = 4;

        TreeNode m_OldTreeNode;
        /**
         * Speichert das übergeben TreeView Komplett in einem TreeNode inklusiv
         * des Expansions-Status.
         */
        internal TreeNode SaveState(TreeView treeView1)
        {
            foreach (TreeNode orig1 in treeView1.Nodes)
            {
                // Only the first root node is copied, because of the break below; further roots
                // are ignored and with no roots the previously stored node, possibly null, is
                // returned.
                m_OldTreeNode = (TreeNode)orig1.Clone();
                CopyExpansion(orig1, m_OldTreeNode);
                break;
            }
            return m_OldTreeNode;
        }

        private void CopyExpansion(TreeNode orig, TreeNode copy)
        {
            if (orig.IsExpanded)
                copy.Expand();
            if (orig.Nodes.Count > 0)
            {
                TreeNodeCollection origNodes = orig.Nodes, copyNodes = copy.Nodes;
                // Both collections are walked in step by position, so the expansion is copied
                // correctly only while the clone keeps the child order; the walk stops at the
                // shorter list.
                System.Collections.IEnumerator origEtor = origNodes.GetEnumerator(), copyEtor = copyNodes.GetEnumerator();
                while (origEtor.MoveNext() && copyEtor.MoveNext())
                {
                    CopyExpansion((TreeNode)origEtor.Current, (TreeNode)copyEtor.Current);
                }
            }

        }
        /**
         * Abgleich alten TreeView mit dem neuen.
         * Sofern numerisch gleich, Expansion aus altem ins neue übertragen.
         */
        internal void LoadState(TreeNode NewTreeNode, TreeNode oldTreeNode)
        {
            // If either tree has no children the old state is not applied and nothing is expanded.
            if (NewTreeNode.Nodes.Count > 0 && oldTreeNode.Nodes.Count > 0)
            {
                m_OldTreeNode = oldTreeNode;
                FillRekursiv(NewTreeNode);
            }
        }
         
        private void FillRekursiv(TreeNode tn)
        {
            TreeNode hlp = null;
            if (tn.Nodes.Count == 0)
            {
                // A leaf with no counterpart in the saved tree is treated as new and is opened
                // together with its parent so that it becomes visible.
                hlp = findTnByObject(m_OldTreeNode, ObjectFromNode(tn));
                if (hlp == null) ExpThisAndParent(tn);
            }
            else
            {
                // A branch without a Tag, or without a matching old node, is always opened; a
                // matched branch only takes over the old expanded state and is never collapsed
                // here.
                if (tn.Tag == null) ExpThisAndParent(tn);
                object ndind = ObjectFromNode(tn);
                if (ndind != null)
                {
                    hlp = findTnByObject(m_OldTreeNode, ObjectFromNode(tn));
                    if (hlp != null)
                    {
                        // Only opening is copied; a branch that is already expanded stays expanded
                        // even if the old one was closed.
                        if (hlp.IsExpanded) tn.Expand();
                    }
                    else ExpThisAndParent(tn);
                }
                else ExpThisAndParent(tn);
                foreach (TreeNode kind in tn.Nodes)
                {
                    FillRekursiv(kind);
                }
            }
        }

        private static void ExpThisAndParent(TreeNode tn)
        {
            tn.Expand();
            if (tn.Parent != null)
                tn.Parent.Expand();
        }

        /// <summary>Methode für Suche mit Übergabe von rekursivem TreeNode und Stringname</summary>
        /// <param name="tn">- tn.Name oder tn.Text</param>
        /// <param name="srchname"></param>
        /// <returns>TreeNode</returns>
        TreeNode findTnByName(TreeNode tn, string srchname)
        {
            // The loop body always returns on its first pass, so the search runs once per node and
            // recurses into children depth first.
            while (true)
            {
                // Only Text is compared, case-sensitive; Name is not checked.
                if (tn.Text.Equals(srchname)) return tn;
                if (tn.Nodes.Count == 0) return null;
                else
                {
                    TreeNode iii;
                    foreach (TreeNode kind in tn.Nodes)
                    {
                        iii = findTnByName(kind, srchname);
                        if (iii != null) return iii;
                    }
                }
                return null;
            }
        }
        /// <summary> Überprüft auf GuiTag statt Object
        /// Verwendung für Tree-Suche, Editor geöffnet, save ausführen ohne save des trees </summary>
        /// <param name="tn">  </param>
        /// <param name="srcName">  </param>
        TreeNode findTnByTag(TreeNode tn, Object srcName)
        {
            // Matching compares hash codes only, so two different tags with equal hash codes also
            // count as a hit; the first match in depth-first order wins.
            if (tn != null && tn.Tag != null && srcName != null && tn.Tag.GetHashCode() == srcName.GetHashCode())
            {
                return tn;
            }
            // A null tn passes the check above and throws here, so callers must pass a real node.
            if (tn.Nodes.Count == 0) return null;
            TreeNode found;
            foreach (TreeNode kind in tn.Nodes)
            {
                found = findTnByTag(kind, srcName);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        ///  Methode für das Finden der Objekte
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="srcObject">Object als Such-Parameter</param>
        /// <returns>TreeNode</returns>
        private TreeNode findTnByObject(TreeNode tn, Object srcObject)
        {
            while (true)
            {
                Object objFromNode = ObjectFromNode(tn);
                if (objFromNode != null && objFromNode.Equals(srcObject)) return tn;
                if (tn.Nodes.Count == 0) return null;
                else
                {
                    TreeNode iii;
                    foreach (TreeNode kind in tn.Nodes)
                    {
                        iii = findTnByObject(kind, srcObject);
                        if (iii != null) return iii;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Methode zum Auslesen der Tag-Property des TreeNodes in ein Object
        /// </summary>
        /// <param name="tn"></param>
        /// <returns>KnxObjekt oder DmxObjekt</returns>
        private object ObjectFromNode(TreeNode tn)
        {
            Object objFromNode = null;
            if (tn.Tag is NodePropertyKnx)
            {
                NodePropertyKnx np = (NodePropertyKnx)tn.Tag;
                objFromNode = np.DataObject;
            }
            else if (tn.Tag is NodePropertyDmx)
            {
                NodePropertyDmx np = (NodePropertyDmx)tn.Tag;
                objFromNode = np.DataObject;
            }
            else objFromNode = new NodePropertyKnx();
            return objFromNode;
        }

        /// <summary>
        /// Überprüft auf GetHashCode zum Finden von Tag
        /// </summary>
        /// <param name="tn">  </param>
        /// <param name="srchname">  </param>
        /// <returns>TreeNode</returns>
        TreeNode findTnByGuid(TreeNode tn, Object srchname)
        {
            if (tn != null && tn.Tag != null && srchname != null && tn.Tag.GetHashCode() == srchname.GetHashCode())
            {
                return tn;
            }
            if (tn.Nodes.Count == 0) return null;
            TreeNode found;
            foreach (TreeNode kind in tn.Nodes)
            {
                found = findTnByGuid(kind, srchname);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Aktuelle- TreeView Scroll-Position in Pixel ermitteln
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns>Scroll-Position in Pixel</returns>
        internal Point GetTreeViewScrollPos(TreeView treeView)
        {
            int x = 0, y = 0;
            // user32 exists on Windows only; elsewhere the position stays 0,0, as ListBoxVista
            // guards its native call.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return new Point(x, y);
            // Invoke marshals the native call onto the UI thread, so this may be called from a
            // worker thread; it blocks until the UI thread has run the delegate.
            treeView.Invoke(new EventHandler(delegate
            {
                // The handle is cast to int, which truncates it in a 64-bit process.
                x = TreeViewHelper.GetScrollPos((int)treeView.Handle, TreeViewHelper.SB_HORZ);
                y = TreeViewHelper.GetScrollPos((int)treeView.Handle, TreeViewHelper.SB_VERT);
            }));
            return new Point(x, y);
        }

        /// <summary>
        /// TreeView ScrollPosition setzen
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="scrollPosition"> Scroll-Position in Pixel </param>
        internal void SetTreeViewScrollPos(TreeView treeView, Point scrollPosition)
        {
            // SetScrollPos only moves the scroll bar thumb; the scroll messages then scroll the
            // tree content to the same position.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            treeView.Invoke(new EventHandler(delegate
            {
                TreeViewHelper.SetScrollPos(treeView.Handle, TreeViewHelper.SB_HORZ, scrollPosition.X, true);
                TreeViewHelper.SetScrollPos(treeView.Handle, TreeViewHelper.SB_VERT, scrollPosition.Y, true);
                TreeViewHelper.SendMessage(treeView.Handle, TreeViewHelper.WM_HSCROLL, (IntPtr)(TreeViewHelper.SB_THUMBPOSITION | (scrollPosition.X << 16)), IntPtr.Zero);
                TreeViewHelper.SendMessage(treeView.Handle, TreeViewHelper.WM_VSCROLL, (IntPtr)(TreeViewHelper.SB_THUMBPOSITION | (scrollPosition.Y << 16)), IntPtr.Zero);
            }));
        }
    }
}
