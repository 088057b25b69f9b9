/*
 * Checks that a slot area keeps its count and item array, and how limit text resolves to a kind.
 * Plain numbers and inclusive [low;high] ranges are capped at the pool size given as the second
 * argument. Empty or null text gives the empty kind, and unmatched text gives no limit.
 */
using Obravel.Probability.Common.Types;
using System;
using System.Collections.Generic;
using Xunit;

namespace Obravel.Probability.Common.Tests
{
    public class SlotAreaTests
    {
        /// <summary>
        /// Gives items ids 1 to count, each with value "1" and an equal share, so 3 items get 1/3
        /// each.
        /// </summary>
        private static KeyValuePair<BaseItemIdLevel, double>[] Items(int count)
        {
            var items = new KeyValuePair<BaseItemIdLevel, double>[count];
            for (int i = 0; i < count; i++)
                items[i] = new KeyValuePair<BaseItemIdLevel, double>(new BaseItemIdLevel(i + 1, "1"), 1.0 / count);
            return items;
        }

        [Fact]
        public void KeepsCountAndItemsAndResolvesItsLimit()
        {
            var items = Items(3);
            var area = new SlotArea(2, items, "2");

            Assert.Equal(2, area.Count);
            // The area holds the same array it was given, not a copy.
            Assert.Same(items, area.ProbabilityItems);
            Assert.IsType<SlotLimitNumber>(area.DropSlotLimit);
            Assert.Equal((short)2, area.DropSlotLimit.Limit);
            Assert.True(area.HasLimit);
        }

        [Fact]
        public void EmptyTextGivesTheEmptyKindWithNoCap()
        {
            var area = new SlotArea(1, Items(1), "");

            Assert.IsType<SlotLimitEmpty>(area.DropSlotLimit);
            Assert.Null(area.DropSlotLimit.Limit);
            Assert.False(area.HasLimit);
            // Null text resolves the same way as empty text.
            Assert.IsType<SlotLimitEmpty>(SlotAreaHelper.GetLimit(null, 1));
        }

        [Fact]
        public void TextNoKindMatchesGivesNoLimit()
        {
            var area = new SlotArea(2, Items(2), "abc");

            Assert.Null(area.DropSlotLimit);
            Assert.False(area.HasLimit);
        }

        [Fact]
        public void NumberAbovePoolSizeIsCappedAtPoolSize()
        {
            // A requested 10 with a pool of 4 yields 4.
            Assert.Equal((short)4, SlotAreaHelper.GetLimit("10", 4).Limit);
        }

        [Fact]
        public void RangeGivesEveryCountWithinItsInclusiveBounds()
        {
            var seen = new HashSet<short>();
            // The range is drawn at random, so 200 draws make it very likely that both inclusive
            // bounds appear.
            for (int i = 0; i < 200; i++)
            {
                var limit = SlotAreaHelper.GetLimit("[2;3]", 5);
                Assert.IsType<SlotLimitRange>(limit);
                seen.Add(limit.Limit.Value);
            }

            Assert.Equal(new HashSet<short> { 2, 3 }, seen);
        }

        [Fact]
        public void RangeAbovePoolSizeIsCappedAtPoolSize()
        {
            // Both bounds exceed the pool of 3, so the result is 3.
            Assert.Equal((short)3, SlotAreaHelper.GetLimit("[6;9]", 3).Limit);
        }

        [Fact]
        public void RangeBoundThatIsNotAnInt16Throws()
        {
            // 40000 is above the Int16 maximum of 32767. Assert.Throws needs exactly Exception,
            // not a subtype.
            Assert.Throws<Exception>(() => SlotAreaHelper.GetLimit("[2;40000]", 5));
        }
    }
}
