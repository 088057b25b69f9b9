/*
 * Checks that a key splits comma-separated text into an id and a value, skipping empty pieces, and
 * writes them back as "id,value".
 */
using Obravel.Probability.Common.Types;
using System;
using Xunit;

namespace Obravel.Probability.Common.Tests
{
    public class BaseItemIdLevelTests
    {
        [Fact]
        public void ReadsIdAndValueDroppingEmptyPiecesAndWritesThemBack()
        {
            var key = new BaseItemIdLevel(",,5,3");

            Assert.Equal(5, key.BaseItemId);
            Assert.Equal("3", key.Value);
            Assert.Equal("5,3", key.ToString());
            Assert.Equal("7,1", new BaseItemIdLevel(7, "1").ToString());
        }

        [Fact]
        public void TextWithFewerThanTwoPiecesThrows()
        {
            // Only one non-empty piece is left, so reading the value fails.
            Assert.Throws<IndexOutOfRangeException>(() => new BaseItemIdLevel("5,"));
        }
    }
}
