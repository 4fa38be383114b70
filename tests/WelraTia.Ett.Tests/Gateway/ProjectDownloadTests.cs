using System;
using System.IO;
using GatewayStub;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using Xunit;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Net.Communicators;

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

    // The stand-in takes fixed ports: every test class that starts it joins this collection.
    [Collection("DataConnector")]
    public class ProjectDownloadTests : IClassFixture<GatewayStubFixture>
    {
        private readonly GatewayStandIn m_Stub;

        public ProjectDownloadTests(GatewayStubFixture _Fixture) { m_Stub = _Fixture.Stub; }

        /// <summary>
        /// Runs the download in an AppDomain set up as the program's is: the exe folder as base
        /// directory (with the trailing separator the download relies on) and an entry assembly (the
        /// remote page shows its version; the stand-in's Main without arguments only prints usage).
        /// </summary>
        private bool Download(DmxGatewayMode _Mode)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            AppDomain domain = AppDomain.CreateDomain("program", null, setup);
            try
            {
                domain.ExecuteAssembly(typeof(GatewayStandIn).Assembly.Location);
                domain.SetData("mode", _Mode);
                domain.DoCallBack(BuildProjectAndDownload);
                return (bool)domain.GetData("exit");
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// A project with one switch group "Flur" on DMX channel 5 whose object is linked to 1/2/3,
        /// downloaded as ButtonViewPresenter.GetDMXGw3ProjectDownload sets it up, to 127.0.0.1.
        /// </summary>
        private static void BuildProjectAndDownload()
        {
            DataConnector dcon = DataConnector.GetInstance();
            DataConnectorDmx dconDmx = DataConnectorDmx.GetInstance();
            dcon.ClearProject();
            dcon.SetDmxGatewayMode((DmxGatewayMode)AppDomain.CurrentDomain.GetData("mode"));
            dcon.GetDataRoot().ProjData.GatewaySettings_Transmit = true;
            KnxAddressData address = dcon.AddAddress(AddressCalc.FullAddress(1, 2, 3), Dpt.Schalter, "Licht");
            DmxGroupData group = dconDmx.BuildGroup(DmxGroupTyp.Switch, 5, false);
            group.Description = "Flur";
            dconDmx.DmxRootAddGroup(group);
            KnxObjectData obj = group.DmxChannelList[0].KnxObjectDataList[0];
            dcon.KnxObjDataAddKnxAddressData(obj, address);
            dcon.SetKnxObjDataTransmAddressData(obj, address);

            ETTHttpCommunicator http = new ETTHttpCommunicator();
            http.IPAddr = "127.0.0.1";
            http.Processor = "/remote/gateway.php?data=";
            ETTFtpCommunicator ftp = new ETTFtpCommunicator();
            ftp.IPAddr = "127.0.0.1";
            ftp.UseAuthentication = true;
            ftp.User = "ftp";
            ftp.Password = "password";
            DMXGw3ProjectDownloadParameter parameter = new DMXGw3ProjectDownloadParameter();
            parameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            parameter.HttpCommunicator = http;
            parameter.FtpCommunicator = ftp;
            parameter.MajorVersion = 10;
            parameter.RemoteData = new DMXGw3CompilerRemote();
            DMXGw3ProjectDownload download = new DMXGw3ProjectDownload();
            download.Parameter = parameter;
            download.MsgExit += (s, e) => AppDomain.CurrentDomain.SetData("exit", e.Flag);
            download.MsgException += (s, e) => Console.WriteLine(e.Value);
            download.Execute(true, false);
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
            return Download(_Mode);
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

        [Fact]
        public void DownloadToAnotherMajorVersionIsRefused()
        {
            Assert.False(DownloadTo(0x0B01, DmxGatewayMode.Master));
            Assert.Empty(m_Stub.Memory);
            Assert.Null(StubFile("/ProjectFile.proj"));
        }
    }
}
