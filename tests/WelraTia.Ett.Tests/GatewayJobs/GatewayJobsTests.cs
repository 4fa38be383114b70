using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using GatewayStub;
using WelraTia.Ett.Data;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Tests.Gateway;
using Xunit;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.XPort;

namespace WelraTia.Ett.Tests.GatewayJobs
{
    /// <summary>
    /// The gateway jobs of the Gateway menu and the status bar, each through the program's own
    /// classes against the stand-in on 127.0.0.1 (the project download has its own tests).
    /// </summary>
    [Collection("DataConnector")]
    public class GatewayJobsTests : IClassFixture<GatewayStubFixture>
    {
        private readonly GatewayStandIn m_Stub;

        public GatewayJobsTests(GatewayStubFixture _Fixture)
        {
            m_Stub = _Fixture.Stub;
            // A missing text would open the translator's editor dialog; here it just stays missing.
            object tr = typeof(ETTTranslatorBase).GetField("m_Translator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ETTTranslator.Instance);
            FieldInfo editor = tr.GetType().GetField("EditorTranslateItem", BindingFlags.NonPublic | BindingFlags.Instance);
            if (editor.GetValue(tr) is Delegate d && d.Method.DeclaringType == typeof(ETTTranslatorBase)) editor.SetValue(tr, null);
        }

        private static ETTHttpCommunicator Http()
        {
            ETTHttpCommunicator http = new ETTHttpCommunicator();
            http.IPAddr = "127.0.0.1";
            http.Processor = "/remote/gateway.php?data=";
            return http;
        }

        private static ETTFtpCommunicator Ftp()
        {
            ETTFtpCommunicator ftp = new ETTFtpCommunicator();
            ftp.IPAddr = "127.0.0.1";
            ftp.UseAuthentication = true;
            ftp.User = "ftp";
            ftp.Password = "password";
            return ftp;
        }

        private string StubPath(string _Path) { return Path.Combine(m_Stub.Root, _Path); }

        /// <summary>A two-byte Intel HEX record at 0x0100, as ButtonViewPresenter.DownloadFirmware sets it up.</summary>
        [Fact]
        public void FirmwareFromIntelHexIsFlashedAndGatewayRestarted()
        {
            string hex = Path.Combine(Path.GetTempPath(), "ett-fw-" + Guid.NewGuid().ToString("N") + ".hex");
            File.WriteAllText(hex, ":02010000ABCD85\n:00000001FF\n");
            ETTGwFwDownloadParameter parameter = new ETTGwFwDownloadParameter();
            parameter.FilePath = hex;
            parameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            parameter.Communicator = Http();
            parameter.MajorVersion = 10;
            ETTGwFirmwareDownload fw = new ETTGwFirmwareDownload();
            fw.Parameter = parameter;
            bool? ok = null;
            ManualResetEvent done = new ManualResetEvent(false);
            fw.MsgExit += (s, e) => { ok = e.Flag; done.Set(); };
            int restarts = m_Stub.Restarts;

            fw.Execute();

            Assert.True(done.WaitOne(30000));
            File.Delete(hex);
            Assert.True(ok);
            Assert.Equal(0xAB, m_Stub.Firmware[0x100]);
            Assert.Equal(0xCD, m_Stub.Firmware[0x101]);
            Assert.Equal(restarts + 1, m_Stub.Restarts);
        }

        /// <summary>Palettes go first and leave the other data; deleting the data empties the folder.</summary>
        [Fact]
        public void DeletePaletteThenDataEmptiesTheDataFolder()
        {
            File.WriteAllText(StubPath("http/data/__FilePaletteColor_1.txt"), "1");
            File.WriteAllText(StubPath("http/data/scene_1.txt"), "2");
            DMXGw3ProjectDownloadParameter parameter = new DMXGw3ProjectDownloadParameter();
            parameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            parameter.HttpCommunicator = Http();
            parameter.FtpCommunicator = Ftp();
            parameter.MajorVersion = 10;

            DMXGw3DeletePalette palette = new DMXGw3DeletePalette();
            palette.Parameter = parameter;
            Assert.True(palette.Execute(true));
            Assert.Equal(new[] { "scene_1.txt" }, Directory.GetFiles(StubPath("http/data")).Select(Path.GetFileName));

            DMXGw3DeleteData data = new DMXGw3DeleteData();
            data.Parameter = parameter;
            Assert.True(data.Execute(true));
            Assert.Empty(Directory.GetFiles(StubPath("http/data")));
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
        /// Rebuild replaces the open project by /ProjectFile.proj of the gateway. MainLogic tells
        /// every view, so it runs in its own AppDomain with stand-in views.
        /// </summary>
        [Fact]
        public void ProjectIsRebuiltFromTheGateway()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("rebuild", null, setup);
            try
            {
                domain.SetData("proj", StubPath("ProjectFile.proj"));
                domain.DoCallBack(SaveOnGatewayClearAndRebuild);
                Assert.True((bool)domain.GetData("result"));
                Assert.Equal("Flur", (string)domain.GetData("address"));
            }
            finally { AppDomain.Unload(domain); }
        }

        private static void SaveOnGatewayClearAndRebuild()
        {
            new FormGuiPresenter(Fake<IFormGui>.Create());
            new KnxViewPresenter(Fake<IKnxView>.Create());
            new DmxViewPresenter(Fake<IDmxView>.Create());
            new InfoViewPresenter(Fake<IInfoView>.Create());
            new ButtonViewPresenter(Fake<IButtonView>.Create());
            // As the KNX tree does when the main window loads.
            ((MainLogic)MainLogic.GetInstance).RefreshKnxTree();
            DataConnector dcon = DataConnector.GetInstance();
            dcon.ClearProject();
            dcon.AddAddress(AddressCalc.FullAddress(1, 2, 3), Dpt.Schalter, "Flur");
            using (FileStream file = File.Create((string)AppDomain.CurrentDomain.GetData("proj")))
                new Serializer().Serialize(dcon.GetDataRoot(), file);
            dcon.ClearProject();
            dcon.GetXPortData().IPAddr = "127.0.0.1";

            AppDomain.CurrentDomain.SetData("result", MainLogic.GetInstance.ReconstructProject());
            AppDomain.CurrentDomain.SetData("address", dcon.GetDataRoot().KnxDataRoot.KnxAdressesList.Values.Single().Name);
        }

        /// <summary>A view that answers every call with its default value, texts with "DMX-Gate3".</summary>
        private class Fake<T> : RealProxy
        {
            private Fake() : base(typeof(T)) { }
            public static T Create() { return (T)new Fake<T>().GetTransparentProxy(); }
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type rt = ((MethodInfo)call.MethodBase).ReturnType;
                object ret = (rt == typeof(string)) ? "DMX-Gate3" : (rt != typeof(void) && rt.IsValueType) ? Activator.CreateInstance(rt) : null;
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
