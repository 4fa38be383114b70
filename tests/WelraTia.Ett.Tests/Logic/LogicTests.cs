/*
 * Runs presenter logic with no window against a project built through the shared DataConnector
 * singletons. SmallProject resets and fills the KNX addresses, and RgbGroupLinkedTo adds a DMX
 * group wired to one of them. The tests then drive export/import, tree building and printing
 * through presenters whose views are View<T> proxies. Each test reads what a presenter sent from
 * the view's Last dictionary, and feeds it input through Returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using Xunit;

namespace WelraTia.Ett.Tests.Logic
{
    /// <summary>
    /// Presenter jobs that need no window: each view is a View&lt;T&gt; that keeps the last
    /// argument of every call. The project is built through the DataConnector singletons.
    /// </summary>
    [Collection("DataConnector")]
    public class LogicTests
    {
        /// <summary>
        /// Singletons shared with every other test in the "DataConnector" collection; xUnit runs
        /// that collection's tests one after another, and each test starts from SmallProject's
        /// ClearProject.
        /// </summary>
        private readonly DataConnector m_DCon = DataConnector.GetInstance();
        private readonly MainLogic m_Logic = (MainLogic)MainLogic.GetInstance;

        public LogicTests()
        {
            // With no editor, a missing translation cannot open a modal dialog that would block
            // the test thread.
            Translation.Editor(null);
            // The main window's status bar and buttons, which MainLogic tells of every change.
            new InfoViewPresenter(new View<IInfoView>().Proxy);
            new ButtonViewPresenter(new View<IButtonView>().Proxy);
        }

        /// <summary>1/2 "EG" under main 1 "Licht" with 1/2/3 "Rot" (Wert) and 1/2/4 "Gruen".</summary>
        private void SmallProject()
        {
            // Clearing first makes the project the same however many tests ran before.
            m_DCon.ClearProject();
            m_DCon.SetGoupAddressMode(GroupAddressMode.TrippleLayer.ToString());
            m_DCon.AddMainGroup(AddressCalc.MainGroupAsFullAdress(1), "Licht");
            m_DCon.AddMidGroup(AddressCalc.MidGroupAsFullAdress(1, 2), "EG");
            m_DCon.AddAddress(AddressCalc.FullAddress(1, 2, 3), Dpt.Wert, "Rot");
            m_DCon.AddAddress(AddressCalc.FullAddress(1, 2, 4), Dpt.Schalter, "Gruen");
        }

        private DmxGroupData RgbGroupLinkedTo(ushort address)
        {
            DataConnectorDmx dmx = DataConnectorDmx.GetInstance();
            // Takes the first free group number, so a second call adds a new group rather than
            // reusing one.
            DmxGroupData group = dmx.BuildGroup(DmxGroupTyp.RGB, (ushort)dmx.GetFirstFreeDmxGroup(), true);
            dmx.DmxRootAddGroup(group);
            KnxObjectData red = group.DmxChannelList[0].KnxObjectDataList[0];
            // The red channel's first object gets the address both as an associated address and as
            // its transmit address; the DMX tree then shows it as KnxGroupTransm.
            m_DCon.KnxObjDataAddKnxAddressData(red, m_DCon.GetAdressDataFromAdress(address));
            m_DCon.SetKnxObjDataTransmAddressData(red, m_DCon.GetAdressDataFromAdress(address));
            return group;
        }

        /// <summary>Exports the small project, empties it and imports the file again.</summary>
        private View<IEts4Import> ExportClearImport(ImportExportMode mode, string ext, Seperator sep)
        {
            // A fresh GUID name keeps runs and tests from sharing or reusing one file.
            string file = Path.Combine(Path.GetTempPath(), "ett-logic-" + Guid.NewGuid().ToString("N") + ext);
            var exportView = new View<IEts4Export>();
            var importView = new View<IEts4Import>();
            // The export presenter reads its path from get_FilePathTextBox and the import
            // presenter from get_FilePath, so both point at the same file.
            exportView.Returns["get_FilePathTextBox"] = importView.Returns["get_FilePath"] = file;
            importView.Returns["get_Seperator"] = sep;
            importView.Returns["get_HeadLine"] = true;
            var export = new Ets4ExportPresenter(exportView.Proxy);
            var import = new Ets4ImportPresenter(importView.Proxy);
            // Sets the format both presenters use for this round trip.
            m_Logic.InitImport(mode);
            SmallProject();
            export.ExportFile();
            m_DCon.ClearProject();
            // After clearing, the address mode is set again before import, so the imported
            // three-level addresses have a mode to land in.
            m_DCon.SetGoupAddressMode(GroupAddressMode.TrippleLayer.ToString());
            import.ImportFile();

            // No ShowNotification means the import raised no error for the user.
            Assert.False(importView.Last.ContainsKey("ShowNotification"));
            Assert.Equal("Licht", m_DCon.GetRangeDataMain3LayerByAdress(AddressCalc.MainGroupAsFullAdress(1)).Name);
            Assert.Equal("EG", m_DCon.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(1, 2)).Name);
            Assert.Equal(new[] { "Rot", "Gruen" }, m_DCon.GetAllKnxAdresses().Values.Select(a => a.Name).ToArray());
            // Keys.Last() is 1/2/4, so the addresses come back in address order with nothing after
            // Gruen.
            Assert.Equal(AddressCalc.FullAddress(1, 2, 4), m_DCon.GetAllKnxAdresses().Keys.Last());
            return importView;
        }

        [Fact]
        public void Ets3CsvExportImportsBackIntoAnEmptyProject()
        {
            var view = ExportClearImport(ImportExportMode.Ets3, ".csv", Seperator.Tab);
            // A main group row whose address is no number: the user is told the format is wrong.
            File.WriteAllText((string)view.Returns["get_FilePath"], "Main\tMiddle\tSub\tAddress\nKeller\t \t \tx/0/0\n");
            var import = new Ets4ImportPresenter(view.Proxy);
            m_Logic.InitImport(ImportExportMode.Ets3);
            import.ImportFile();
            // Last still holds the keys from the first import, which had no ShowNotification, so
            // this key can only come from the bad file.
            Assert.True(view.Last.ContainsKey("ShowNotification"));
        }

        [Fact]
        public void Ets4XmlExportImportsBackIntoAnEmptyProject()
        {
            var view = ExportClearImport(ImportExportMode.Ets4, ".xml", Seperator.Tab);
            // Reading the file filter last set on the import view shows the Ets4 mode selects XML
            // files.
            Assert.Equal("XML (*.xml)|*.xml", view.Last["set_FileFilter"]);
        }

        /// <summary>
        /// Depth-first, parent before children; Select is lazy, so the search stops at the first
        /// match and returns null if none is found.
        /// </summary>
        private static T Find<T>(T node, Func<T, IEnumerable<T>> children, Func<T, bool> match) where T : class
        {
            if (match(node)) return node;
            return children(node).Select(c => Find(c, children, match)).FirstOrDefault(n => n != null);
        }

        private static NodePropertyKnx FindKnx(object root, RangeTyp typ, ushort full)
        {
            return Find((NodePropertyKnx)root, n => n.ChildNodes, n => n.Typ == typ && n.FullAddress == full);
        }

        [Fact]
        public void TreesShowGroupsChannelsObjectsAndLinkedAddresses()
        {
            SmallProject();
            DmxGroupData group = RgbGroupLinkedTo(AddressCalc.FullAddress(1, 2, 3));

            var knxView = new View<IKnxView>();
            new KnxViewPresenter(knxView.Proxy).DataFromModel();
            // ShowData's argument is the tree's root node as the presenter built it.
            NodePropertyKnx main = FindKnx(knxView.Last["ShowData"], RangeTyp.MainGroup, AddressCalc.MainGroupAsFullAdress(1));
            NodePropertyKnx mid = FindKnx(main, RangeTyp.MidGroup, AddressCalc.MidGroupAsFullAdress(1, 2));
            // Both addresses show as ReferencedSubGroup nodes under the mid group, each carrying
            // its own Dpt.
            Assert.Equal(SimpleDpt.Wert, FindKnx(mid, RangeTyp.ReferencedSubGroup, AddressCalc.FullAddress(1, 2, 3)).Dpt);
            Assert.Equal(SimpleDpt.Schalter, FindKnx(mid, RangeTyp.ReferencedSubGroup, AddressCalc.FullAddress(1, 2, 4)).Dpt);

            var dmxView = new View<IDmxView>();
            var dmx = new DmxViewPresenter(dmxView.Proxy);
            // The mode is set before DataFromModel so the linked address is placed by three-level
            // addressing.
            dmx.Gam = GroupAddressMode.TrippleLayer;
            dmx.DataFromModel();
            NodePropertyDmx groupNode = Find((NodePropertyDmx)dmxView.Last["ShowData"], n => n.ChildNodes, n => n.DataObject == group);
            // An RGB group lists its master channel first, then the colour channels in the order
            // red, green, blue.
            Assert.Equal(DmxTyp.DmxChannelMaster, groupNode.ChildNodes[0].Typ);
            Assert.Equal(new[] { ChannelNodeTyp.Red, ChannelNodeTyp.Green, ChannelNodeTyp.Blue },
                groupNode.ChildNodes.Skip(1).Select(n => n.ChannelNodeTyp).ToArray());
            // ChildNodes[1] is the red channel, the one RgbGroupLinkedTo wired to 1/2/3.
            NodePropertyDmx linked = Find(groupNode.ChildNodes[1], n => n.ChildNodes, n => n.DataObject is KnxAddressData);
            Assert.Equal(DmxTyp.KnxGroupTransm, linked.Typ);
            Assert.True(m_Logic.Exportable);
        }

        private int PrintedPages()
        {
            // A new presenter is used on each call, so GetPrintData collects the project as it is
            // now.
            var buttons = new ButtonViewPresenter(new View<IButtonView>().Proxy);
            buttons.GetPrintData();
            int pages = 0;
            using (var bmp = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PrintPageEventArgs e;
                do
                {
                    // A new PrintPageEventArgs for each page, as a print run gives one; the page
                    // is 400x300 with 20-pixel margins, drawn on the bitmap.
                    e = new PrintPageEventArgs(g, new Rectangle(20, 20, 360, 260), new Rectangle(0, 0, 400, 300), null);
                    buttons.document_PrintPage(this, e);
                    pages++;
                } while (e.HasMorePages && pages < 100);
            }
            return pages;
        }

        [Fact]
        public void PrintoutIsACoverAndTheProjectListOverAsManyPagesAsItNeeds()
        {
            SmallProject();
            RgbGroupLinkedTo(AddressCalc.FullAddress(1, 2, 3));
            int onegroup = PrintedPages();
            // At least three pages: the cover plus the project list.
            Assert.InRange(onegroup, 3, 99);
            RgbGroupLinkedTo(AddressCalc.FullAddress(1, 2, 4));
            // A second linked group must push the list onto at least one more page.
            Assert.InRange(PrintedPages(), onegroup + 1, 99);
        }
    }
}
