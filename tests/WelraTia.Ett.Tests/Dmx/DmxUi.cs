using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Tests.Knx;
using Xunit;

namespace WelraTia.Ett.Tests.Dmx
{
    /// <summary>
    /// Drives the DMX tree of the main window that KnxUi runs: the node's own context menu, the
    /// dialog it opens, the dialog's controls and OK.
    /// </summary>
    internal static class DmxUi
    {
        public static DataConnector Dc { get { return DataConnector.GetInstance(); } }
        public static DataConnectorDmx DcDmx { get { return DataConnectorDmx.GetInstance(); } }
        public static List<DmxGroupData> Groups { get { return Dc.GetDataRoot().DmxDataRoot.DmxGroupDataList; } }
        public static FormGui MainForm { get { return Application.OpenForms.OfType<FormGui>().First(); } }
        static Control View { get { return MainForm.Controls.Find("dmxView", true)[0]; } }
        public static TreeView Tree { get { return (TreeView)View.Controls.Find("treeViewDmx", true)[0]; } }

        /// <summary>An empty project in the given gateway mode, as File/New does it.</summary>
        public static void New(DmxGatewayMode mode)
        {
            KnxUi.Logic.LoadProject(mode);
            KnxUi.Messages.Clear();
        }

        /// <summary>The tree node showing the given data object (the root for null).</summary>
        public static TreeNode Node(object data)
        {
            if (data == null) return Tree.Nodes[0];
            TreeNode n = All(Tree.Nodes).FirstOrDefault(t => t.Tag is NodePropertyDmx p && p.DataObject == data);
            Assert.True(n != null, data + " not in the DMX tree");
            return n;
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes)) yield return c;
            }
        }

        /// <summary>Picks the entry of the node's context menu and returns the dialog it opens.</summary>
        public static T Menu<T>(TreeNode node, ContextMenuItem.CmDmxTyp entry) where T : Form
        {
            Click(node, entry);
            T form = Application.OpenForms.OfType<T>().LastOrDefault();
            Assert.True(form != null, typeof(T).Name + " not opened");
            return form;
        }

        public static void Click(TreeNode node, ContextMenuItem.CmDmxTyp entry)
        {
            Tree.SelectedNode = node;
            ContextMenuStrip cms = node.ContextMenuStrip;
            ToolStripItem item = cms.Items[entry.ToString()];
            Assert.True(item != null, entry + " not in the menu");
            Call(View, "ContextMenu_ItemClicked", cms, new ToolStripItemClickedEventArgs(item));
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Ok(Form form)
        {
            Control ok = new[] { "btn_Ok", "ok_button", "button_Ok" }
                .SelectMany(n => form.Controls.Find(n, true)).First();
            ((Button)ok).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Adds a group through the root's menu, choosing the type list's entry at index.</summary>
        public static DmxGroupData AddGroup(int index)
        {
            Form f = Menu<AddDmxGroupForm>(Node(null), ContextMenuItem.CmDmxTyp.CmDmxGroupAdd);
            Get<ListBox>(f, "listBox_DmxGroups").SelectedIndex = index;
            Ok(f);
            return Groups.LastOrDefault();
        }

        /// <summary>Drags a node of the KNX or DMX tree onto a DMX node through the DMX tree's handlers.</summary>
        public static void Drag(TreeNode source, TreeNode destination)
        {
            Tree.ExpandAll();
            Rectangle b = destination.Bounds;
            Point p = Tree.PointToScreen(new Point(b.X + 2, b.Y + b.Height / 2));
            var e = new DragEventArgs(new DataObject(source), 0, p.X, p.Y,
                DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Call(View, "treeViewDmx_DragOver", Tree, e);
            Call(View, "treeViewDmx_DragDrop", Tree, e);
        }

        /// <summary>A group address in the KNX tree, made as the KNX dialogs make it.</summary>
        public static KnxAddressData Address(ushort full, Dpt dpt)
        {
            KnxAddressData a = Dc.AddAddress(full, dpt, "GA " + full);
            KnxUi.Logic.RefreshKnxTree();
            return a;
        }

        static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); return null; }
        }
    }
}
