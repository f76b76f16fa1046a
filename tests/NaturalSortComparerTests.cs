/*
 * Checks that both argument orders agree, for letter against digit runs, numbers too long for
 * ulong, fullwidth digits and a prefix string.
 */
using Kindlist.Class;
using Xunit;

namespace Kindlist.Tests
{
    public class NaturalSortComparerTests
    {
        [Theory]
        [InlineData("巻2", "巻A")]
        [InlineData("巻99999999999999999999998", "巻99999999999999999999999")]
        [InlineData("巻２", "巻１０")]
        [InlineData("巻", "巻1")]
        public void Compare_OrdersFirstBeforeSecond(string first, string second)
        {
            var comparer = new NaturalSortComparer();

            Assert.True(comparer.Compare(first, second) < 0);
            // Swapping the arguments must flip the sign.
            Assert.True(comparer.Compare(second, first) > 0);
        }
    }
}
