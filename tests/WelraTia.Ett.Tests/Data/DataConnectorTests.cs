using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using Xunit;

namespace WelraTia.Ett.Tests.Data
{
    // Uses the DataConnector singleton, as MainLogic does.
    [Collection("DataConnector")]
    public class DataConnectorTests
    {
        [Fact]
        public void AnAddressThatIsTakenIsRefused()
        {
            DataConnector dcon = DataConnector.GetInstance();
            // The singleton keeps addresses from earlier tests, so the project is cleared first.
            dcon.ClearProject();
            ushort full = AddressCalc.FullAddress(0, 0, 1);
            dcon.AddAddress(full, Dpt.Schalter, "Erste");

            // A second add on the same address gives null and leaves the first entry as it was.
            Assert.Null(dcon.AddAddress(full, Dpt.Wert, "Zweite"));
            Assert.Equal("Erste", Assert.Single(dcon.GetAllKnxAdresses()).Value.Name);
        }
    }
}
