/*
 * Tests carrier lookup. A listed pair returns its table entry, and the same object comes back for
 * its MCC alone. An unlisted pair falls back to a country name or to the bare number.
 */
using Xunit;

namespace Utility.Tests
{
    public class NetworkInfoTests
    {
        [Fact]
        public void ListedCarrierIsFoundByMccAndMncAndByMccAlone()
        {
            var carrier = NetworkInfo.GetNetworkInfo(250, 1);

            Assert.Equal("MTS", carrier.NetworkName);
            Assert.Equal(NetworkInfo.EnumBands.GSM, carrier.Bands);
            Assert.Same(carrier, NetworkInfo.GetNetworkInfo(250));
        }

        [Fact]
        public void UnlistedCarrierIsNamedAfterCountryOrNumber()
        {
            // MNC 250 is not listed under 262, so the name comes from the country and the band is
            // Unknown.
            var germany = NetworkInfo.GetNetworkInfo(262, 250);
            var unknown = NetworkInfo.GetNetworkInfo(999, 1);

            Assert.Equal("Germany", germany.NetworkName);
            Assert.Equal(NetworkInfo.EnumBands.Unknown, germany.Bands);
            Assert.Equal("999", unknown.OperatorName);
            // A lookup by MCC alone returns null when no entry has that code.
            Assert.Null(NetworkInfo.GetNetworkInfo(999));
        }
    }
}
