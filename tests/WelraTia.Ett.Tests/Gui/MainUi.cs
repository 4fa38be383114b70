using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Tests.Knx;
using Xunit;

namespace WelraTia.Ett.Tests.Gui
{
    /// <summary>
    /// Starts the program's main window with the given command line on its own UI thread, waits
    /// until the project is loaded, runs the test body there and closes the window. Message boxes
    /// are answered with Answer and their captions collected in Messages.
    /// </summary>
    internal static class MainUi
    {
        public static DialogResult Answer = DialogResult.Cancel;
        public static readonly List<string> Messages = new List<string>();
        private static string s_Sample;

        public static MainLogic Logic { get { return (MainLogic)MainLogic.GetInstance; } }

        public static void Run(string[] args, Action<FormGui> body)
        {
            StopSharedWindow();
            Answer = DialogResult.Cancel;
            Messages.Clear();
            Exception error = null;
            var t = new Thread(() =>
            {
                var gui = new FormGui(args);
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Messages.Add(f.Text);
                        f.DialogResult = Answer;
                    }
                };
                var start = new System.Windows.Forms.Timer { Interval = 500 };
                start.Tick += delegate
                {
                    // The loader thread shows the wait cursor until the project is in.
                    if (gui.Cursor != Cursors.Default) return;
                    start.Stop();
                    try { body(gui); }
                    catch (Exception ex) { error = ex; }
                    DataConnector.GetInstance().IsDirty = false;
                    gui.Close();
                };
                answer.Start();
                gui.Shown += delegate { start.Start(); };
                Application.Run(gui);
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(120000), "main window did not close");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// The KNX and DMX tests share one main window; it is closed so that only one window is
        /// registered with the program's logic, and starts again when they need it.
        /// </summary>
        private static void StopSharedWindow()
        {
            FormGui shared = KnxUi.Gui;
            if (shared == null) return;
            shared.Invoke((MethodInvoker)delegate { DataConnector.GetInstance().IsDirty = false; shared.Close(); });
            typeof(KnxUi).GetField("s_Gui", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// A project file with a main group, an address, a DMX group and a link between them, made
        /// once through the program as File/New and save do it.
        /// </summary>
        public static string Sample
        {
            get
            {
                if (s_Sample != null) return s_Sample;
                string path = Path.Combine(Path.GetTempPath(), "GuiSample" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".dmxgw3");
                Run(new string[0], gui =>
                {
                    Logic.LoadProject(DmxGatewayMode.Master);
                    DataConnector dc = DataConnector.GetInstance();
                    DataConnectorDmx dmx = DataConnectorDmx.GetInstance();
                    dc.AddMainGroup(0x0800, "Licht");
                    dc.AddMidGroup(0x0900, "EG");
                    KnxAddressData a = dc.AddAddress(0x0901, Dpt.Schalter, "Schalten");
                    DmxGroupData g = dmx.BuildGroup(DmxGroupTyp.RGB, 1, true);
                    dmx.DmxRootAddGroup(g);
                    dc.KnxObjDataAddKnxAddressData(g.DmxChannelList[0].KnxObjectDataList[0], a);
                    Logic.SaveProject(path);
                });
                Assert.True(File.Exists(path));
                return s_Sample = path;
            }
        }

        public static T Get<T>(Control parent, string name) where T : class
        {
            Control c = parent.Controls.Find(name, true).FirstOrDefault();
            if (c != null) return c as T;
            return Field(parent, name) as T;
        }

        /// <summary>A private field of a form or control (menu entries and status labels are no controls).</summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static ToolStripMenuItem MenuItem(FormGui gui, string name)
        {
            return (ToolStripMenuItem)Field(Get<ButtonView>(gui, "buttonViewControl"), name);
        }

        public static string Status(FormGui gui, string name)
        {
            return ((ToolStripStatusLabel)Field(Get<InfoView>(gui, "infoView1"), name)).Text;
        }

        public static TreeNode Root(FormGui gui, string tree)
        {
            return ((TreeView)gui.Controls.Find(tree, true)[0]).Nodes[0];
        }
    }
}
