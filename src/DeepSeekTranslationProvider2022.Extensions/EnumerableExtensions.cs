/*
 * Splits a sequence lazily into consecutive lists of a given size. For example, seven items with
 * size 3 give lists of 3, 3 and 1.
 */
using System.Collections.Generic;

namespace DeepSeekTranslationProvider2022.Extensions
{
    public static class EnumerableExtensions
    {
        //按指定大小分批
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            var batch = new List<T>();
            foreach (var item in source)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    // A new list each time keeps the batches already yielded unchanged.
                    batch = new List<T>();
                }
            }
            if (batch.Count > 0)
            {
                yield return batch;
            }
        }
    }
}
