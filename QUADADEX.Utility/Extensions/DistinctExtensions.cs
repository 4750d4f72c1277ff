/*
 * Lets LINQ Distinct remove duplicates by a chosen key instead of by the elements themselves.
 * CommonEqualityComparer compares and hashes only the key that keySelector returns, and the
 * Distinct extension passes such a comparer to Enumerable.Distinct. For items with Ids 1, 2, 1 and
 * the selector x => x.Id, two items come back, and the first item with each key is the one kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUADADEX.Utility.Extensions
{
    public class CommonEqualityComparer<T, V> : IEqualityComparer<T>
    {
        private Func<T, V> keySelector;
        public CommonEqualityComparer(Func<T, V> keySelector)
        {
            this.keySelector = keySelector;
        }
        public bool Equals(T x, T y)
        {
            return EqualityComparer<V>.Default.Equals(keySelector(x), keySelector(y));
        }

        public int GetHashCode(T obj)
        {
            return EqualityComparer<V>.Default.GetHashCode(keySelector(obj));
        }
    }

    public static class DistinctExtensions
    {
        public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source, Func<T, V> keySelector)
        {
            return source.Distinct(new CommonEqualityComparer<T, V>(keySelector));
        }
    }
}
