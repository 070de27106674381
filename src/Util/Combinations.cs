/*
 * Yields each k-item combination lazily, in lexicographic order of positions. It keeps k ascending
 * indexes into the list and advances them after every yield. Each enumeration starts again from
 * the first k positions.
 */
using System.Collections;
using System.Collections.Generic;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// Enumerates every combination of k items out of a list, in list order.
    /// </summary>
    public class Combinations<T> : IEnumerable<IList<T>>
    {
        private readonly IList<T> items;
        private readonly int k;

        public Combinations(IList<T> items, int k)
        {
            this.items = items;
            this.k = k;
        }

        public IEnumerator<IList<T>> GetEnumerator()
        {
            // A k of 0 yields one empty combination, and a k above the count yields nothing.
            if (this.k < 0 || this.k > this.items.Count)
                yield break;

            int[] indexes = new int[this.k];
            for (int i = 0; i < this.k; i++)
                indexes[i] = i;

            while (true)
            {
                // Each combination is a new list, so a caller can keep earlier ones.
                List<T> combination = new List<T>(this.k);
                foreach (int index in indexes)
                    combination.Add(this.items[index]);
                yield return combination;

                // Advance the rightmost index that can still move, then reset the ones after it.
                int position = this.k - 1;
                // An index is at its last place when it equals Count - k + position. With 4 items
                // and k 2, [1,3] moves on to [2,3].
                while (position >= 0 && indexes[position] == this.items.Count - this.k + position)
                    position--;
                if (position < 0)
                    yield break;
                indexes[position]++;
                for (int i = position + 1; i < this.k; i++)
                    indexes[i] = indexes[i - 1] + 1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
