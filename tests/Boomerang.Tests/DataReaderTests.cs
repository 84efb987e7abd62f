/*
 * Checks two model pieces on small inputs built inside each test. The tab-separated reader maps a
 * header row onto typed device properties or onto dynamic rows. The condenser capacity selector
 * filters a device list handed to it and orders what it keeps.
 */
using System.IO;
using System.Linq;
using System.Text;
using Boomerang.Model.Device;
using Boomerang.Model.Utility;
using Xunit;

namespace Boomerang.Tests
{
    public class DataReaderTests
    {
        private static Stream Data(string text)
        {
            // Each call gives a fresh stream at its start, so the same text can be read twice.
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void TextDataReader_ReadsTypedAndRawRows()
        {
            // The blank line between the rows must be skipped, and the first row's empty Surface
            // and Inlet cells must come back null rather than zero or an empty string.
            const string file = "DeviceId\tDeviceName\tNameplateCapacity\tSurface\tInlet\n1\tE-1\t10.5\t\t\n\n2\tE-2\t7\t12.25\t1/2\n";

            var devices = new TextDataReader<FreonAirEvaporator>(Data(file)).GetData().ToList();
            Assert.Equal(2, devices.Count);
            Assert.Equal(10.5f, devices[0].NameplateCapacity);
            Assert.Null(devices[0].Surface);
            Assert.Null(devices[0].Inlet);
            Assert.Equal(12.25f, devices[1].Surface);
            Assert.Equal("1/2", devices[1].Inlet);

            var rows = new TextDataReader<dynamic>(Data(file)).GetRawData().ToList();
            Assert.Equal("E-2", (string)rows[1].DeviceName);
            Assert.Null(rows[0].Surface);
        }

        [Fact]
        public void CapacitySelector_KeepsDevicesInRangeOrderedBySafetyFactor()
        {
            var refrigrant = new Refrigrant { RefrigrantId = 1, CondenserRatio = 1 };
            // deltaT 15 with both factors 1 makes the required capacity the given 20 kW; the
            // safety factor is cut, not rounded, to two decimals: 22.5 / 20 = 1.125 shows 1.12.
            var selector = new FreonAirCndOnCalcSelector(refrigrant, 20, 15, 1d, 1d)
            {
                Target = new[] { 27f, 18f, 25f, 30f, 22.5f }.Select((c, i) => new FreonAirCondenser { DeviceId = i, NameplateCapacity = c }).ToList()
            };

            var results = selector.SelectDevice().ToList();

            // Against 20 kW, 18 (ratio 0.9) and 30 (ratio 1.5) are dropped, and the rest come in
            // ascending ratio: 22.5/20 = 1.125, 25/20 = 1.25, 27/20 = 1.35.
            Assert.Equal(new[] { 22.5f, 25f, 27f }, results.Select(i => ((FreonAirCondenser)i.Device).NameplateCapacity));
            var safetyFactor = (Boomerang.Common.Message)results[0].Metadata;
            Assert.Equal(1.12f, (float)safetyFactor.Parameters.Last());
        }
    }
}
