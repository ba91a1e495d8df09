/*
 * Tests both ByteSearcher.Search overloads: byte-pattern matching, and extraction of digit runs of
 * an exact length.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace Utility.Tests
{
    public class ByteSearcherTests
    {
        [Fact]
        public void PatternSearchGivesEveryStartIncludingOverlaps()
        {
            var source = Encoding.ASCII.GetBytes("aaabaa");

            // "aa" matches at 0 and 1 inside "aaa" and again at 4. A pattern longer than the
            // source gives no match.
            Assert.Equal(new[] { 0, 1, 4 }, ByteSearcher.Search(source, Encoding.ASCII.GetBytes("aa")).ToArray());
            Assert.Empty(ByteSearcher.Search(source, Encoding.ASCII.GetBytes("aaabaaa")));
        }

        [Fact]
        public void DigitSearchGivesEachRunOfExactLengthOnceInOrder()
        {
            var source = new List<byte>(Encoding.ASCII.GetBytes("x456y12a1234b123c456 123"));

            // The runs found are 456, 12, 1234, 123, 456 and 123. Only runs of exactly 3 digits
            // count, and repeats are dropped, which leaves 456 then 123.
            Assert.Equal(new[] { "456", "123" }, ByteSearcher.Search(source, 3).ToArray());
        }
    }
}
