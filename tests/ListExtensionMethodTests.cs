/*
 * Binary search gives the index of a found item or the complement of its insertion
 * point, and sorted insertion keeps the list in order.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Library.Tests
{
    public class ListExtensionMethodTests
    {
        [Theory]
        [InlineData(20, 1)]
        [InlineData(25, ~2)]
        [InlineData(5, ~0)]
        [InlineData(35, ~3)]
        public void BinarySearchFindsTheItemOrItsInsertionPoint(int value, int expected)
        {
            Assert.Equal(expected, new List<int> { 10, 20, 30 }.BinarySearchIndexOf(value));
        }

        [Fact]
        public void BinarySearchOfNoListThrows()
        {
            Assert.Throws<ArgumentNullException>(() => ((IList<int>)null).BinarySearchIndexOf(1));
        }

        [Fact]
        public void AddSortedKeepsTheListInOrder()
        {
            List<int> list = new List<int>();
            foreach (int item in new[] { 20, 10, 40, 30, 25, 10, 40 })
                list.AddSorted(item);

            Assert.Equal(new[] { 10, 10, 20, 25, 30, 40, 40 }, list);
        }
    }
}
