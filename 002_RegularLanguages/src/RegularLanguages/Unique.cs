using System;
using System.Collections.Generic;
using System.Linq;

namespace RegularLanguages
{
    /// <summary>
    /// Generic unique list.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public static class Unique<T> where T : IEquatable<T>
    {
        /// <summary>
        /// Make a list with unique items.
        /// </summary>
        /// <param name="list">The list with possible repetitions.</param>
        /// <returns>The list with unique items.</returns>
        public static List<T> UniqueList(List<T> list)
        {
            // Removes only adjacent repeats, so the list must be sorted first for each item to
            // appear once. For example, 1, 1, 2, 1 gives 1, 2, 1. An empty list gives an empty
            // list.
            List<T> uniqueList = new List<T>( list.Count );
            T prev = default( T );
            // The flag, not prev, marks the first item, because default(T) may equal it (0 for
            // int).
            bool notStarted = true;
            foreach ( T item in list )
            {
                if ( notStarted || !item.Equals( prev ) )
                {
                    uniqueList.Add( item );
                    notStarted = false;
                    prev = item;
                }
            }
            return uniqueList;
        }
    }
}
