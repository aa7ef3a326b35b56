/*
 * Adds binary search and sorted insertion to IList, so a list kept in ascending order can be
 * searched and grown without re-sorting. AddSorted uses BinarySearchIndexOf's complemented result
 * to find where a missing item goes.
 */
using System;
using System.Collections.Generic;

namespace Library
{
    public static class ListExtensionMethod
    {
        /// <summary>
        /// Performs a binary search of the list.  If the requested item is not found, returns the bitwise negative of the
        /// insertion point as an index, which can be used to insert a new item into the list while preserving the sorted order.
        /// </summary>
        public static int BinarySearchIndexOf<T>(this IList<T> list, T value, IComparer<T> comparer = null)
        {
            if (list == null)
                throw new ArgumentNullException(nameof(list));

            comparer = comparer ?? Comparer<T>.Default;
            int lower = 0;
            int upper = list.Count - 1;
            while (lower <= upper)
            {
                // Taking lower plus half the gap avoids the int overflow that lower + upper could
                // cause.
                int middle = lower + (upper - lower) / 2;
                int comparisonResult = comparer.Compare(value, list[middle]);
                if (comparisonResult == 0)
                    return middle;
                else if (comparisonResult < 0)
                    upper = middle - 1;
                else
                    lower = middle + 1;
            }

            // When the value is not found, lower is the insertion point, returned complemented as
            // a negative number: for [10, 20, 30] and 25, lower ends at 2 and ~2 is -3.
            return ~lower;
        }

        public static void AddSorted<T>(this IList<T> list, T item) where T : IComparable
        {
            if (list.Count == 0)
            {
                list.Add(item);
                return;
            }

            // The end and start checks handle appends and prepends without a search; an equal item
            // goes after the last item or before the first.
            if (list[list.Count - 1].CompareTo(item) <= 0)
            {
                list.Add(item);
                return;
            }

            if (list[0].CompareTo(item) >= 0)
            {
                list.Insert(0, item);
                return;
            }

            int index = list.BinarySearchIndexOf(item);
            if (index < 0)
            {
                index = ~index;
            }
            list.Insert(index, item);
        }
    }
}
