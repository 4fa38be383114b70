/*
 * Drives the e-mail setup, limit parameter and ETS sync windows on the main window that KnxUi
 * runs, inside its Run wrapper. Each test starts from a new project, acts through the windows'
 * controls, presenters or context menus, and then checks the DataConnector data. Most tests end by
 * asserting that Messages is empty. The sync tests run EtsStandIn.Program's exchange on a worker
 * task while the UI thread pumps messages, so the tool's EtsSyncForm can answer it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.EtsConnector;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Gui.SettingsWindows;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Tests.Dmx;
using WelraTia.Ett.Tests.Knx;
using Xunit;
using static WelraTia.Ett.Tests.Knx.KnxUi;

namespace WelraTia.Ett.Tests.Ets
{
    /// <summary>
    /// E-mail, limit and ETS sync windows of the running main window (KnxUi), driven through
    /// their own controls and presenters.
    /// </summary>
    [Collection("Knx")]
    public class EtsTests
    {
        /// <summary>
        /// Controls.Find searches the whole subtree; if no control has the name, indexing [0]
        /// throws, so a renamed control fails the test here.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Opens the edit dialog from the limit's own node menu, so the limit must already be shown
        /// in the DMX tree.
        /// </summary>
        private static LimitParams EditLimit(LimitsData limit)
        {
            return Find<LimitParams>(DmxUi.Menu<LimitParamsForm>(DmxUi.Node(limit), ContextMenuItem.CmDmxTyp.CmDmxLimitEdit), "limitParams1");
        }

        [Fact]
        public void EmailAccountsAndKnxEventsAreSavedIntoTheProjectAndShownAfterLoad() => Run(() =>
        {
            // A three-level project, so FullAddress(1, 2, 3) is a valid group address and later
            // shows as "(1/2/3)".
            New(GroupAddressMode.TrippleLayer);
            KnxAddressData ga = DmxUi.Address(AddressCalc.FullAddress(1, 2, 3), Dpt.Wert);
            var f = new EmailSetup();
            f.Show(KnxUi.Gui);
            ((IEmailSetup)f).TextBoxHost2Text = "smtp.example";
            ((IEmailSetup)f).NumericUpDownPort2Value = 587;
            var m = Find<EmailMaster>(f, "EmailMaster");
            // What the address selector's OK hands the presenter.
            ((EmailMasterPresenter)typeof(EmailMaster).GetField("m_Presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m)).SetTextBox(ga, 1);
            // One entry per event row; only the first row gets an operation, value and mail here.
            m.Operations = new[] { (int)BoolElement.LargerThan, 0, 0, 0, 0 };
            m.NumericUpDown1Value = 200;
            // Choice 2 of the first row's mail list; the assertions below show it selects
            // EMailSettingArray[1].
            m.Mail = new[] { 2, 0, 0, 0, 0 };
            // The OK of the tab in view (the events tab's, EmailGeneral's).
            f.Controls.Find("buttonOk", true).Cast<Button>().First(b => b.CanSelect).PerformClick();

            EMailData mail = Dc.GetDataRoot().EMailDatas;
            Assert.Equal("smtp.example", mail.EMailSettingArray[1].Host);
            Assert.Equal(587, mail.EMailSettingArray[1].Port);
            Assert.Same(ga, mail.EMailMasterEventsArray[0].Address);
            Assert.Equal(BoolElement.LargerThan, mail.EMailMasterEventsArray[0].Operation);
            Assert.Equal(200, mail.EMailMasterEventsArray[0].Value);
            Assert.Same(mail.EMailSettingArray[1], mail.EMailMasterEventsArray[0].Mail);

            // A unique file name in the temp folder keeps runs from overwriting each other's
            // project file.
            string path = Path.Combine(Path.GetTempPath(), "ett-mail-" + Guid.NewGuid().ToString("N") + ".dmxgw3");
            KnxUi.Logic.SaveProject(path);
            // Switching to an empty project before loading makes sure the later checks read values
            // from the file and not from memory.
            KnxUi.Logic.LoadProject(DmxGatewayMode.Master);
            Assert.True(KnxUi.Logic.LoadProject(path));
            f = new EmailSetup();
            f.Show(KnxUi.Gui);
            m = Find<EmailMaster>(f, "EmailMaster");
            Assert.Equal("smtp.example", ((IEmailSetup)f).TextBoxHost2Text);
            Assert.Equal(587, ((IEmailSetup)f).NumericUpDownPort2Value);
            Assert.Equal("(1/2/3)", Find<TextBox>(m, "textBoxAddress1").Text);
            Assert.Equal((int)BoolElement.LargerThan, m.Operations[0]);
            Assert.Equal(200, m.NumericUpDown1Value);
            Assert.Equal(2, m.Mail[0]);
            Assert.Empty(Messages);

            // The event whose address is deleted in the KNX tree keeps its value, without an address.
            f.Close();
            // Deletes 1/2/3 through the KNX tree's own delete dialog, as a user would.
            Ok(Menu<DeleteKnxElementForm>(Addr(AddressCalc.FullAddress(1, 2, 3)), "KnxGroupDelete"));
            f = new EmailSetup();
            f.Show(KnxUi.Gui);
            m = Find<EmailMaster>(f, "EmailMaster");
            // The event loses its address, but its mail choice survives.
            Assert.Equal("", Find<TextBox>(m, "textBoxAddress1").Text);
            Assert.Equal(2, m.Mail[0]);
        });

        [Fact]
        public void LimitParametersAndGuidelineReachTheLimitAndItsInputObject() => Run(() =>
        {
            DmxUi.New(DmxGatewayMode.Slave);
            // What the "4 limits" entry of the add-group dialog does.
            DmxUi.DcDmx.InitLimits(4);
            KnxUi.Logic.RefreshDmxTree();
            // The second limit of the four.
            LimitsData limit = Dc.GetDataRoot().LimitListe[1];
            ILimitParams v = EditLimit(limit);
            v.DmxChannel = 7;
            v.LimitValue = 120;
            v.Hysteresis = 5;
            v.CyclicSending = 30;
            v.SendOnChange = true;
            v.PowerUpDelay = 2;
            v.PowerDownDelay = 3;
            v.LimitFunctionsSelected = (int)LimitFunction.UeberEinUnterAus;
            v.ExtLimitsSelected = (int)ExternalLimitGuidline.Wert;
            DmxUi.Ok(((Control)v).FindForm());

            // Each number was entered in the dialog; reading them back as ints checks that OK
            // wrote every field.
            Assert.Equal(new[] { 7, 120, 5, 30, 2, 3 }, new[] { (int)limit.DmxChannel, (int)limit.LimitValue, (int)limit.Hysteresis, (int)limit.CyclicSending, (int)limit.PowerUpDelay, (int)limit.PowerDownDelay });
            Assert.True(limit.SendOnChange);
            Assert.Equal(LimitFunction.UeberEinUnterAus, limit.LimitFunctions);
            // With the Wert guideline, the limit's input object takes the Wert data point type;
            // TeachIn below switches it to Schalter.
            Assert.Equal(Dpt.Wert, limit.LimitInputObj.Dpt);
            // The edit must mark the project as changed.
            Assert.True(Dc.IsDirty);

            v = EditLimit(limit);
            Assert.Equal(120, v.LimitValue);
            v.ExtLimitsSelected = (int)ExternalLimitGuidline.TeachIn;
            DmxUi.Ok(((Control)v).FindForm());
            Assert.Equal(ExternalLimitGuidline.TeachIn, limit.ExtLimigGuideline);
            Assert.Equal(Dpt.Schalter, limit.LimitInputObj.Dpt);
            Assert.Empty(Messages);
        });

        /// <summary>Tool project with 5/5/5, the sync window open, the ETS stand-in's part played until it is done.</summary>
        private static T Sync<T>(Func<T> ets, Func<Form, bool> done)
        {
            // Every sync test starts with 5/5/5 named "AltWert" under ranges named "Alt", so each
            // test can tell whether the ETS side replaced the project.
            New(GroupAddressMode.TrippleLayer);
            Dc.AddMainGroup(AddressCalc.MainGroupAsFullAdress(5), "Alt");
            Dc.AddMidGroup(AddressCalc.MidGroupAsFullAdress(5, 5), "Alt");
            Dc.AddAddress(AddressCalc.FullAddress(5, 5, 5), Dpt.Wert, "AltWert");
            KnxUi.Logic.RefreshKnxTree();
            KnxUi.Logic.RefreshDmxTree();
            var f = new EtsSyncForm();
            f.Show(KnxUi.Gui);
            // The ETS side runs off the UI thread, while the form's handlers need this thread's
            // message loop.
            Task<T> task = Task.Run(ets);
            Stopwatch w = Stopwatch.StartNew();
            // Pumps messages until both the task has finished and the form reached the wanted
            // state, or 20 seconds have passed.
            while (!(task.IsCompleted && done(f)) && w.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
            }
            // If the task failed, Result rethrows its exception wrapped in an AggregateException.
            return task.Result;
        }

        /// <summary>The ETS stand-in with stubs/ets/ets-project.xml; it prints the project the tool sends.</summary>
        [Fact]
        public void EtsSyncSendsTheProjectTakesEtsAddressesAndStoresDeviceData() => Run(() =>
        {
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            // Program.Main writes its progress to Console.Out; capturing it lets the test check
            // what the tool answered, and the finally restores the real output.
            Console.SetOut(printed);
            int exit;
            // Sync ends only once the form enables its OK button.
            try { exit = Sync(() => EtsStandIn.Program.Main(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ets-project.xml") }), f => Find<Button>(f, "button_Ok").Enabled); }
            finally { Console.SetOut(console); }

            Assert.Equal(0, exit);
            // "AltWert" in the printed SyncRequest reply shows the tool sent its own project.
            Assert.Contains("AltWert", printed.ToString());
            Assert.Contains("ProjectDataSrv reply: Processing ack=True", printed.ToString());
            // After the sync, the tool's 5/5/5 is gone and the addresses and ranges come from
            // ets-project.xml.
            Assert.Null(Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(5, 5, 5)));
            Assert.Equal("Flur schalten", Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(0, 1, 1)).Name);
            Assert.Equal("Erdgeschoss", Dc.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(0, 1)).Name);
            // The project name is the XML file's name without extension, sent by Program.Main in
            // Confirm.
            Assert.Equal("ets-project", Dc.GetDataRoot().EtsBaseData.ProjectName);
            Assert.False(string.IsNullOrEmpty(Dc.GetDataRoot().EtsBaseData.UnaryDeviceID));
            Find<Button>(Application.OpenForms.OfType<EtsSyncForm>().Single(), "button_Ok").PerformClick();
            Assert.Empty(Messages);
        });

        [Fact]
        public void EtsSyncWithUnreadableEtsDataKeepsTheProject() => Run(() =>
        {
            // Plays the steps one by one so the ProjectDataSrv request can carry XML that cannot
            // be parsed.
            byte[] id = Guid.NewGuid().ToByteArray();
            MessageGateTcp reply = Sync(() =>
            {
                EtsStandIn.Program.Hello(id);
                EtsStandIn.Program.Request(id, ComState.SyncRequest, "");
                return EtsStandIn.Program.Request(id, ComState.ProjectDataSrv, "<kein Projekt");
            }, f => true);

            // The tool refuses the data with Ack false and status Canceled, and keeps its 5/5/5
            // address and range untouched.
            Assert.False(reply.Ack);
            Assert.Equal(ComState.Canceled, reply.ComStatus);
            Assert.Equal("AltWert", Dc.GetAdressDataFromAdress(AddressCalc.FullAddress(5, 5, 5)).Name);
            Assert.Equal("Alt", Dc.GetRangeDataMid3LayerByAdress(AddressCalc.MidGroupAsFullAdress(5, 5)).Name);
        });
    }
}
