using System;
using System.Collections.Generic;

namespace MileTro
{
    public static class SortUtil
    {
        /// <summary>
        /// Sorts the list in place, ascending by the comparer. Bubble sort is stable: entries the
        /// comparer finds equal keep their order, which List.Sort does not promise.
        /// </summary>
        public static void BubbleSort<T>(List<T> list, Func<T, T, int> comparer)
        {
            if (null == list || null == comparer)
            {
                return;
            }
            for (int end = list.Count - 1; end > 0; end--)
            {
                bool swapped = false;
                for (int i = 0; i < end; i++)
                {
                    if (comparer(list[i], list[i + 1]) > 0)
                    {
                        T tmp = list[i];
                        list[i] = list[i + 1];
                        list[i + 1] = tmp;
                        swapped = true;
                    }
                }
                if (!swapped)
                {
                    break;
                }
            }
        }
    }
}
