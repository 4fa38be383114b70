using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using Xunit;

namespace WelraTia.Ett.Tests.Knx
{
    [CollectionDefinition("Knx", DisableParallelization = true)]
    public class KnxCollection { }

    /// <summary>
    /// Runs the program's main window on one UI thread and drives its KNX tree the way the user
    /// does: the context menu the tree builds for a node, the dialog it opens, the dialog's OK.
    /// Message boxes are closed by a timer and their captions collected in Messages.
    /// </summary>
    internal static class KnxUi
    {
        private static FormGui s_Gui;
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Texts looked up through the translator but missing in the language file.</summary>
        public static readonly List<string> Missing = new List<string>();

        public static FormGui Gui { get { return s_Gui; } }
        public static DataConnector Dc { get { return DataConnector.GetInstance(); } }
        public static MainLogic Logic { get { return (MainLogic)MainLogic.GetInstance; } }
        public static TreeView Tree { get { return (TreeView)s_Gui.Controls.Find("treeViewKnx", true)[0]; } }
        public static TreeNode Root { get { return Tree.Nodes[0]; } }

        /// <summary>Runs a test body on the UI thread and passes its exception on.</summary>
        public static void Run(Action body)
        {
            Start();
            Exception error = null;
            s_Gui.Invoke((MethodInvoker)delegate
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != s_Gui).ToList()) f.Close();
            });
            if (error != null) throw new Exception(error.Message, error);
        }

        private static void Start()
        {
            if (s_Gui != null) return;
            ZALNOVIO.ETT.Language.ETTTranslator.Instance.NoTranslationFound +=
                (sender, e) => Missing.Add(e.NameSpace + "/" + e.Region + "/" + e.Input);
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                s_Gui = new FormGui(new string[0]);
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Messages.Add(f.Text);
                        if (f.InvokeRequired) f.BeginInvoke((MethodInvoker)f.Close);
                        else f.Close();
                    }
                };
                timer.Start();
                // The project is loaded on a worker thread after Shown; it shows the wait cursor
                // until done, and the tests start only then.
                var loaded = new System.Windows.Forms.Timer { Interval = 500 };
                loaded.Tick += delegate
                {
                    if (s_Gui.Cursor != Cursors.Default) return;
                    loaded.Stop();
                    ready.Set();
                };
                s_Gui.Shown += delegate { loaded.Start(); };
                Application.Run(s_Gui);
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            Assert.True(ready.WaitOne(120000), "main window not shown");
        }

        /// <summary>An empty project in the given address mode, as File/New and Setup do it.</summary>
        public static void New(GroupAddressMode mode)
        {
            KnxUi.Logic.LoadProject(DmxGatewayMode.Master);
            KnxUi.Logic.GrpAddrMode = mode;
            Messages.Clear();
            Missing.Clear();
        }

        /// <summary>No message box and no translation editor opened (missing texts are listed).</summary>
        public static void NoMessages()
        {
            Assert.True(Messages.Count == 0, string.Join(" | ", Missing.Concat(Messages)));
        }

        public static TreeNode Node(RangeTyp typ, ushort address)
        {
            return All(Tree.Nodes).FirstOrDefault(n => n.Tag is NodePropertyKnx p && p.Typ == typ
                && (typ == RangeTyp.FreeGroup ? p.Address : p.FullAddress) == address);
        }

        public static TreeNode Addr(ushort fullAddress)
        {
            return All(Tree.Nodes).FirstOrDefault(n => n.Tag is NodePropertyKnx p && p.FullAddress == fullAddress
                && (p.Typ == RangeTyp.SubGroup || p.Typ == RangeTyp.ReferencedSubGroup));
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes)) yield return c;
            }
        }

        /// <summary>Picks the entry of the node's context menu and returns the dialog it opens.</summary>
        public static T Menu<T>(TreeNode node, string entry) where T : Form
        {
            Assert.NotNull(node);
            Control view = s_Gui.Controls.Find("knxView", true)[0];
            Tree.SelectedNode = node;
            object typ = node.Tag == null ? (object)RangeTyp.Root : ((NodePropertyKnx)node.Tag).Typ;
            var cms = (ContextMenuStrip)Call(view, "CreateContextMenu", typ);
            ToolStripItem item = cms.Items[entry];
            Assert.True(item != null, entry + " not in the menu");
            Call(view, "ContextMenu_ItemClicked", cms, new ToolStripItemClickedEventArgs(item));
            T form = Application.OpenForms.OfType<T>().LastOrDefault();
            Assert.True(form != null, typeof(T).Name + " not opened");
            return form;
        }

        public static void Ok(Form form)
        {
            ((Button)form.Controls.Find("button_Ok", true)[0]).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Drags one tree node onto another through the tree's own drag handlers.</summary>
        public static void Drag(TreeNode source, TreeNode destination)
        {
            Tree.ExpandAll();
            Rectangle b = destination.Bounds;
            Point p = Tree.PointToScreen(new Point(b.X + 2, b.Y + b.Height / 2));
            var e = new DragEventArgs(new DataObject(source), 0, p.X, p.Y,
                DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Control view = s_Gui.Controls.Find("knxView", true)[0];
            Call(view, "treeView1_DragOver", Tree, e);
            Call(view, "treeView1_DragDrop", Tree, e);
        }

        /// <summary>Binds an address to the first channel of a new dimming group.</summary>
        public static DmxChannelData Bind(KnxAddressData address)
        {
            DataConnectorDmx dmx = DataConnectorDmx.GetInstance();
            DmxGroupData g = dmx.BuildGroup(DmxGroupTyp.Dimming, 1, false);
            dmx.DmxRootAddGroup(g);
            Dc.KnxObjDataAddKnxAddressData(g.DmxChannelList[0].KnxObjectDataList[0], address);
            return g.DmxChannelList[0];
        }

        public static bool IsBound(DmxChannelData channel, ushort fullAddress)
        {
            return channel.KnxObjectDataList.Any(o => o.AssociatedKnxAdressList.Any(a => a.Address == fullAddress));
        }

        private static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
