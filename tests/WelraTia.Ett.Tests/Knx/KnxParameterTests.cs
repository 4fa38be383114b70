/*
 * Checks the KNX parameter dialog, shown directly on the main window: physical address 0.0.0 is
 * refused with one message, while a valid address is stored and the dialog hides.
 */
using WelraTia.Ett.Gui.KnxWindows;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using Xunit;
using static WelraTia.Ett.Tests.Knx.KnxUi;

namespace WelraTia.Ett.Tests.Knx
{
    [Collection("Knx")]
    public class KnxParameterTests
    {
        /// <summary>The KNX setup window of the DMX tree root: physical address and telegram rate.</summary>
        [Fact]
        public void SetsPhysicalAddressAndTelegramRateButRefuses000()
        {
            Run(() =>
            {
                New(GroupAddressMode.TrippleLayer);
                var f = new EditKnxParameterForm();
                f.Show(KnxUi.Gui);
                var v = (IEditKnxParameter)f.Controls[0];
                v.Area = 0;
                v.Line = 0;
                v.Device = 0;
                Ok(f);
                Assert.Single(Messages);
                v.Area = 1;
                v.Line = 2;
                v.Device = 3;
                v.TelegramRate = 100;
                Ok(f);
                Assert.Equal(0x1203, Dc.PhysicalAddress);
                Assert.Equal(100, Dc.TelegramRate);
                Assert.False(f.Visible);
            });
        }
    }
}
