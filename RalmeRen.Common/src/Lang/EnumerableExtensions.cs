/*
 * Two sequence helpers. AsBatches lazily splits a sequence into fresh lists of batchSize items,
 * with a shorter final list for any remainder. ForEachAction runs an action on each item in order.
 */
using System;
using System.Collections.Generic;

namespace RalmeRen.Common.Lang
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// For items 1 to 5 and a batchSize of 2, this yields [1,2], [3,4], [5]. An empty input
        /// yields nothing. A batchSize of 0 gives one-item batches.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> AsBatches<T>(this IEnumerable<T> self, int batchSize)
        {
            var batch = new List<T>(batchSize);
            foreach (var item in self)
            {
                batch.Add(item);
                if (batch.Count >= batchSize)
                {
                    yield return batch;
                    batch = new List<T>(batchSize);
                }
            }
            
            if (batch.Count > 0)
                yield return batch;
        }

        public static void ForEachAction<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
            {
                action(item);
            }
        }
    }
}
