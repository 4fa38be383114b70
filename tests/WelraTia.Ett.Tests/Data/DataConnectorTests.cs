/*
 * Checks two rules of the shared DataConnector. Adding an address that the project already holds
 * returns null and keeps the first entry. Loading a file that holds some other serialized type
 * returns false, and that type's deserialization constructor never runs.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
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
            // The singleton keeps its project between tests, so it is cleared here; without this,
            // addresses left by earlier tests would make Assert.Single fail.
            dcon.ClearProject();
            ushort full = AddressCalc.FullAddress(0, 0, 1);
            dcon.AddAddress(full, Dpt.Schalter, "Erste");

            Assert.Null(dcon.AddAddress(full, Dpt.Wert, "Zweite"));
            Assert.Equal("Erste", Assert.Single(dcon.GetAllKnxAdresses()).Value.Name);
        }

        /// <summary>A type that is no part of a project; it notes when it is built.</summary>
        [Serializable]
        public class NoProjectType : ISerializable
        {
            public static bool Built;
            public NoProjectType() { }
            /// <summary>
            /// BinaryFormatter builds an ISerializable object through this constructor, so Built
            /// turning true means the file's object was actually created.
            /// </summary>
            protected NoProjectType(SerializationInfo info, StreamingContext context) { Built = true; }
            public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        }

        [Fact]
        public void AFileHoldingAnotherTypeIsNotLoadedAndThatTypeIsNotBuilt()
        {
            string path = Path.GetTempFileName();
            using (FileStream file = File.Create(path))
            {
                new BinaryFormatter().Serialize(file, new NoProjectType());
            }

            Assert.False(DataConnector.GetInstance().GetDataFromPersistence(path));
            Assert.False(NoProjectType.Built);
        }
    }
}
