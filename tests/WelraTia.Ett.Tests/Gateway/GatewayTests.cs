using System;
using System.IO;
using System.Linq;
using System.Threading;
using GatewayStub;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using Xunit;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.XPort;

namespace WelraTia.Ett.Tests.Gateway
{
    /// <summary>The gateway stand-in on 127.0.0.1 (HTTP 80, FTP 21/20, UDP 30718) for one test class.</summary>
    public class GatewayStubFixture : IDisposable
    {
        public readonly GatewayStandIn Stub;

        public GatewayStubFixture()
        {
            Stub = new GatewayStandIn(Path.Combine(Path.GetTempPath(), "ett-gw-" + Guid.NewGuid().ToString("N")), 0x0A01);
            Stub.Start();
        }

        public void Dispose()
        {
            Stub.Dispose();
            Directory.Delete(Stub.Root, true);
        }
    }

    /// <summary>
    /// The jobs of the Gateway menu and the status bar against the stand-in on 127.0.0.1, the
    /// project's gateway. The menu jobs go through ButtonViewPresenter as the menu entries call it;
    /// its view hands the job to the test, which runs it as the view's progress window does.
    /// </summary>
    // The stand-in takes fixed ports: every test class that starts it joins this collection.
    [Collection("DataConnector")]
    public class GatewayTests : IClassFixture<GatewayStubFixture>
    {
        private readonly GatewayStandIn m_Stub;
        private static ButtonViewPresenter s_Presenter;

        public GatewayTests(GatewayStubFixture _Fixture)
        {
            m_Stub = _Fixture.Stub;
            Translation.Editor(null);
        }

        private static object Data { get { return AppDomain.CurrentDomain.GetData("data"); } }
        private static object Result { set { AppDomain.CurrentDomain.SetData("result", value); } }

        /// <summary>
        /// Runs _Job in an AppDomain set up as the program's: the exe folder as base directory (with
        /// the trailing separator the download relies on) and an entry assembly (the remote page
        /// shows its version; the stand-in's Main without arguments only prints usage).
        /// </summary>
        private static object InProgram(CrossAppDomainDelegate _Job, object _Data)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            AppDomain domain = AppDomain.CreateDomain("program", null, setup);
            try
            {
                domain.ExecuteAssembly(typeof(GatewayStandIn).Assembly.Location);
                domain.SetData("data", _Data);
                domain.DoCallBack(_Job);
                return domain.GetData("result");
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// In the program's AppDomain: the main window's presenters, which MainLogic tells of every
        /// change, and an empty project whose gateway is 127.0.0.1.
        /// </summary>
        private static View<IButtonView> StartProgram()
        {
            Translation.Editor(null);
            View<IFormGui> gui = new View<IFormGui>();
            gui.Returns["GetActualCaption"] = "DMX-Gate3";
            new FormGuiPresenter(gui.Proxy);
            new KnxViewPresenter(new View<IKnxView>().Proxy);
            new DmxViewPresenter(new View<IDmxView>().Proxy);
            new InfoViewPresenter(new View<IInfoView>().Proxy);
            View<IButtonView> buttons = new View<IButtonView>();
            s_Presenter = new ButtonViewPresenter(buttons.Proxy);
            // As the KNX tree does when the main window loads.
            ((MainLogic)MainLogic.GetInstance).RefreshKnxTree();
            DataConnector.GetInstance().ClearProject();
            DataConnector.GetInstance().GetXPortData().IPAddr = "127.0.0.1";
            return buttons;
        }

        /// <summary>
        /// Gateway > download of a project with one switch group "Flur" on DMX channel 5 whose
        /// object is linked to 1/2/3.
        /// </summary>
        private static void DownloadProject()
        {
            View<IButtonView> buttons = StartProgram();
            DataConnector dcon = DataConnector.GetInstance();
            DataConnectorDmx dconDmx = DataConnectorDmx.GetInstance();
            dcon.SetDmxGatewayMode((DmxGatewayMode)Data);
            dcon.GetDataRoot().ProjData.GatewaySettings_Transmit = true;
            KnxAddressData address = dcon.AddAddress(AddressCalc.FullAddress(1, 2, 3), Dpt.Schalter, "Licht");
            DmxGroupData group = dconDmx.BuildGroup(DmxGroupTyp.Switch, 5, false);
            group.Description = "Flur";
            dconDmx.DmxRootAddGroup(group);
            KnxObjectData obj = group.DmxChannelList[0].KnxObjectDataList[0];
            dcon.KnxObjDataAddKnxAddressData(obj, address);
            dcon.SetKnxObjDataTransmAddressData(obj, address);
            ((MainLogic)MainLogic.GetInstance).RefreshDmxTree();

            s_Presenter.DownloadProject();
            Result = ((DMXGw3ProjectDownload)buttons.Last["doProjectDownload"]).Execute(true, false);
        }

        private string StubFile(string _Path)
        {
            string path = Path.Combine(m_Stub.Root, _Path.TrimStart('/'));
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private bool DownloadTo(int _Version, DmxGatewayMode _Mode)
        {
            m_Stub.Version = _Version;
            m_Stub.Memory.Clear();
            File.Delete(Path.Combine(m_Stub.Root, "ProjectFile.proj"));
            return (bool)InProgram(DownloadProject, _Mode);
        }

        [Fact]
        public void MasterDownloadWritesCompiledImageFilesAndRemotePage()
        {
            Assert.True(DownloadTo(0x0A01, DmxGatewayMode.Master));
            // Mode byte 1 (master), address table: 1 address, 1/2/3; channel record of channel 5
            // (stored as 4) with its switch object number 0.
            Assert.Equal(1, m_Stub.Memory[32768]);
            Assert.Equal(new byte[] { 1, 0, 0x03, 0x0A }, new[] { m_Stub.Memory[0], m_Stub.Memory[1], m_Stub.Memory[2], m_Stub.Memory[3] });
            Assert.Equal(new byte[] { 4, 0, 0, 0 }, new[] { m_Stub.Memory[22018], m_Stub.Memory[22019], m_Stub.Memory[22024], m_Stub.Memory[22025] });
            Assert.NotNull(StubFile("/ProjectFile.proj"));
            Assert.DoesNotContain("{", StubFile("/XPortProEMailData.txt"));
            Assert.Contains("<value>DMXGATE</value>", StubFile("/xport_pro.xcr"));
            // The remote page polls the group's switch by the object number of the image.
            string html = StubFile("/http/remote/index.html");
            Assert.Contains("var arrayDMXName = [\"Flur\"];", html);
            Assert.Contains("polling_DMXGroup_0 = \"1002,0,1\"", html);
        }

        [Fact]
        public void SlaveRemotePageTakesObjectNumbersFromTheSendingTable()
        {
            Assert.True(DownloadTo(0x0A01, DmxGatewayMode.Slave));
            Assert.Equal(0, m_Stub.Memory[32768]);
            // Channel 5's 1-bit object in the sending table is number 8.
            Assert.Contains("polling_DMXGroup_0 = \"1002,8,1\"", StubFile("/http/remote/index.html"));
        }

        /// <summary>
        /// The remote page's script constants: a group name and a text keep their quotes inside
        /// their script strings, and a channel without a switch, dimming or value object gets 0.
        /// </summary>
        [Fact]
        public void RemotePageScriptHoldsNamesTextsAndEachChannelsObject()
        {
            DMXGroup group = new DMXGroup("Wand \"Sued\" \\ 1");
            group.Tag = "1001";
            group.Channels.Add(new DMXChannel("Rot", DMXChannelType.Red, 1, null, null, new KNXObject(8, KNXDPT.Value), null));
            group.Channels.Add(new DMXChannel("Gruen", DMXChannelType.Green, 2, null, null, null, new KNXObject(9, KNXDPT.unknown)));
            DMXGroupCollection groups = new DMXGroupCollection();
            groups.Groups.Add(group);
            ETTTranslatedTextCollection texts = new ETTTranslatedTextCollection();
            texts.Add("TXT2_SCENE_SAVED");
            texts.Value(0, "Die Szene '%s' wurde gespeichert.");

            string html = new DMXGw3HttpMain("DMX", "de").Build(groups, texts, new listDMXPollingVars());
            Assert.Contains("var arrayDMXName = [\"Wand \\\"Sued\\\" \\\\ 1\"];", html);
            Assert.Contains("var arrayDMX1001 = [\"8\",\"0\"];", html);
            Assert.Contains("var TXT2_SCENE_SAVED = 'Die Szene \\u0027%s\\u0027 wurde gespeichert.';", html);
        }

        [Fact]
        public void DownloadToAnotherMajorVersionIsRefused()
        {
            Assert.False(DownloadTo(0x0B01, DmxGatewayMode.Master));
            Assert.Empty(m_Stub.Memory);
            Assert.Null(StubFile("/ProjectFile.proj"));
        }

        /// <summary>Gateway > firmware with the file chosen; the job runs as the firmware window's Start does.</summary>
        private static void DownloadFirmware()
        {
            View<IButtonView> buttons = StartProgram();
            s_Presenter.DownloadFirmware((string)Data);
            ETTGwFirmwareDownload fw = (ETTGwFirmwareDownload)buttons.Last["doFirmwareDownload"];
            ManualResetEvent done = new ManualResetEvent(false);
            fw.MsgExit += (s, e) => { Result = e.Flag; done.Set(); };
            fw.Execute();
            done.WaitOne(30000);
        }

        /// <summary>A two-byte Intel HEX record at 0x0100.</summary>
        [Fact]
        public void FirmwareFromIntelHexIsFlashedAndGatewayRestarted()
        {
            string hex = Path.Combine(Path.GetTempPath(), "ett-fw-" + Guid.NewGuid().ToString("N") + ".hex");
            File.WriteAllText(hex, ":02010000ABCD85\n:00000001FF\n");
            int restarts = m_Stub.Restarts;

            Assert.Equal(true, InProgram(DownloadFirmware, hex));
            File.Delete(hex);
            Assert.Equal(0xAB, m_Stub.Firmware[0x100]);
            Assert.Equal(0xCD, m_Stub.Firmware[0x101]);
            Assert.Equal(restarts + 1, m_Stub.Restarts);
        }

        /// <summary>Gateway > delete palettes, then delete data; each job runs as its progress window does.</summary>
        private static void DeletePaletteThenData()
        {
            View<IButtonView> buttons = StartProgram();
            s_Presenter.DeletePalette();
            bool palette = ((DMXGw3DeleteBasic)buttons.Last["doDeleteFiles"]).Execute(true);
            string[] left = Directory.GetFiles((string)Data).Select(Path.GetFileName).ToArray();
            s_Presenter.DeleteData();
            bool data = ((DMXGw3DeleteBasic)buttons.Last["doDeleteFiles"]).Execute(true);
            Result = new object[] { palette, left, data };
        }

        /// <summary>Palettes go first and leave the other data; deleting the data empties the folder.</summary>
        [Fact]
        public void DeletePaletteThenDataEmptiesTheDataFolder()
        {
            string folder = Path.Combine(m_Stub.Root, "http", "data");
            File.WriteAllText(Path.Combine(folder, "__FilePaletteColor_1.txt"), "1");
            File.WriteAllText(Path.Combine(folder, "scene_1.txt"), "2");

            object[] r = (object[])InProgram(DeletePaletteThenData, folder);

            Assert.Equal(new object[] { true, new[] { "scene_1.txt" }, true }, r);
            Assert.Empty(Directory.GetFiles(folder));
        }

        private class EthernetView : IGatewayEthernetSettings
        {
            public bool Transmit { get; set; }
            public bool Dhcp { get; set; }
            public bool BootP { get; set; }
            public string GwName { get; set; }
            public string IpAddress { get; set; }
            public string Mask { get; set; }
            public string IpGateway { get; set; }
            public string Notification;
            public void ShowNotification(string text, string caption) { Notification = text; }
            public void RemoteTextTranslator(ETTTranslatedTextCollection _Texte, string _RegionName) { }
        }

        /// <summary>
        /// The settings the project download writes into the gateway (the XCR template through
        /// ETTXcrCommunicator) are read back by the Ethernet settings' search, the mask from CIDR.
        /// </summary>
        [Fact]
        public void EthernetSettingsWrittenByXcrAreReadBack()
        {
            string xcr = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xport_pro_interface.xcr"))
                .Replace("{bootp}", "disable").Replace("{dhcp}", "enable").Replace("{ip}", "127.0.0.1")
                .Replace("{mask}", "255.255.0.0").Replace("{gateway}", "127.0.0.254").Replace("{hostname}", "GW-TEST");
            ETTXcrCommunicator writer = new ETTXcrCommunicator();
            writer.IPAddr = "127.0.0.1";
            writer.UseAuthentication = true;
            writer.User = "ftp";
            writer.Password = "password";
            Assert.True(writer.Write(xcr));

            EthernetView view = new EthernetView();
            GatewayEthernetSettingsPresenter presenter = new GatewayEthernetSettingsPresenter(view);
            presenter.GetDataFromGateway(new XPortData { IPAddr = "127.0.0.1" });

            Assert.Null(view.Notification);
            Assert.Equal("GW-TEST", view.GwName);
            Assert.True(view.Dhcp);
            Assert.False(view.BootP);
            Assert.Equal("127.0.0.1", view.IpAddress);
            Assert.Equal("255.255.0.0", view.Mask);
            Assert.Equal("127.0.0.254", view.IpGateway);
        }

        private class DiagnosticsView : IDiagnostics
        {
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public string Version { get; set; }
            public string IpAddr { get; set; }
            public string MacAddr { get; set; }
            public bool RestartEnabled;
            public void RemoteTextTranslator(ETTTranslatedTextCollection _Texte, string RegionName) { }
            public void BusyMouse(bool isBusy) { if (!isBusy) Done.Set(); }
            public void EnableRestartControl(bool enabled) { RestartEnabled = enabled; }
        }

        /// <summary>Diagnostics reads the version of the project's gateway and restarts it.</summary>
        [Fact]
        public void DiagnosticsShowsVersionAndRestartsTheGateway()
        {
            XPortData xport = DataConnector.GetInstance().GetXPortData();
            string ip = xport.IPAddr;
            xport.IPAddr = "127.0.0.1";
            try
            {
                DiagnosticsView view = new DiagnosticsView();
                FormDiagnosticsPresenter presenter = new FormDiagnosticsPresenter(view);
                presenter.SetVersionThreaded();
                Assert.True(view.Done.WaitOne(30000));
                Assert.Equal("10.01", view.Version);
                Assert.Equal("127.0.0.1", view.IpAddr);
                Assert.True(view.RestartEnabled);

                int restarts = m_Stub.Restarts;
                presenter.RestartGw();
                Assert.Equal(restarts + 1, m_Stub.Restarts);
            }
            finally { xport.IPAddr = ip; }
        }

        /// <summary>
        /// Gateway > rebuild replaces the open project by /ProjectFile.proj of the gateway, saved
        /// there beforehand from a project with address 1/2/3 "Flur".
        /// </summary>
        private static void SaveOnGatewayClearAndRebuild()
        {
            View<IButtonView> buttons = StartProgram();
            DataConnector dcon = DataConnector.GetInstance();
            dcon.AddAddress(AddressCalc.FullAddress(1, 2, 3), Dpt.Schalter, "Flur");
            using (FileStream file = File.Create((string)Data))
                new Serializer().Serialize(dcon.GetDataRoot(), file);
            dcon.ClearProject();
            dcon.GetXPortData().IPAddr = "127.0.0.1";

            buttons.Returns["ShowYesNoCancel"] = CustomDialogResult.No;
            s_Presenter.ReconstructProjectDepDirtyFlag();
            Result = buttons.Last.ContainsKey("ShowNotification") ? null : dcon.GetDataRoot().KnxDataRoot.KnxAdressesList.Values.Single().Name;
        }

        [Fact]
        public void ProjectIsRebuiltFromTheGateway()
        {
            Assert.Equal("Flur", InProgram(SaveOnGatewayClearAndRebuild, Path.Combine(m_Stub.Root, "ProjectFile.proj")));
        }
    }
}
