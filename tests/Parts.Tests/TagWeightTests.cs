/*
 * Checks Helper.GetTagWeight on three count and maximum pairs: 90.5 percent gives 1, 90 percent
 * gives 2, and 1 percent gives 6.
 */
using QUALARO.TagCloud;
using Xunit;

namespace Parts.Tests
{
    public class TagWeightTests
    {
        [Theory]
        [InlineData(181, 200, 1)]
        [InlineData(90, 100, 2)]
        [InlineData(1, 100, 6)]
        public void WeightFollowsTheExactPercentage(int count, int maxCount, int weight)
        {
            Assert.Equal(weight, Helper.GetTagWeight(count, maxCount));
        }
    }
}
