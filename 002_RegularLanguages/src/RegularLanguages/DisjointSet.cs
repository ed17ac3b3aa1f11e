namespace RegularLanguages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A symbolized representation of n different sets that supports all required operations in nearly constant amortized time.
    /// <para>Elementary operations that partition a set of n elements into n different sets with one element each; <see cref="Find"/> determine in which subset a particular element is; union joins the two subsets containing two different elements.</para>
    /// </summary>
    public sealed class DisjointSet : ICloneable
    {
        /// <summary>
        /// Number of the elements.
        /// </summary>
        private int count;


        /// <summary>
        /// Contains set representations.
        /// </summary>
        private int[] tree;


        /// <summary>
        /// Weighed rank array.
        /// </summary>
        private int[] rank;


        /// <summary>
        /// Initializes a new instance of the DisjointSet class.
        /// </summary>
        /// <param name="count">The number of elements.</param>
        public DisjointSet(int count)
        {
            // Zero elements are rejected, so index 0 always exists.
            if (count <= 0)
            {
                throw new ArgumentException("The DisjointSet must contain at least one vertex.");
            }

            this.count = count;
            this.tree = new int[this.count];
            this.rank = new int[this.count];
            this.Clear();
        }


        /// <summary>
        /// Creates a new DisjointSet that is a copy of the current instance.
        /// </summary>
        /// <returns>A new DisjointSet that is a copy of the current instance.</returns>
        public object Clone()
        {
            DisjointSet newDisjointSet = new DisjointSet(this.count);
            for (int index = 0; index < this.count; index++)
            {
                // Arrays are copied element by element so that merges in the copy leave this set
                // unchanged; RPNI relies on this to try a merge and discard it.
                newDisjointSet.tree[index] = this.tree[index];
                newDisjointSet.rank[index] = this.rank[index];
            }

            return newDisjointSet;
        }


        /// <summary>
        /// Gets the representation for <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the vertex.</param>
        /// <returns>The representation for <paramref name="index"/>.</returns>
        public int this[int index]
        {
            get
            {
                return this.Find(index);
            }
        }


        /// <summary>
        /// Gets the number of vertices.
        /// </summary>
        public int Count
        {
            get
            {
                return this.count;
            }
        }


        /// <summary>
        /// Clears all subsets into different vertex subsets.
        /// </summary>
        public void Clear()
        {
            for (int index = 0; index < this.count; index++)
            {
                this.tree[index] = index;
                this.rank[index] = 0;
            }
        }


        /// <summary>
        /// Finds subset presentation.
        /// </summary>
        /// <param name="x">Index of the vertex.</param>
        /// <returns>Representation of a subset for x.</returns>
        public int Find(int x)
        {
            int root = x;
            int newRoot = 0;

            while (root != this.tree[root])
            {
                root = this.tree[root];
            }

            // Path compression: every node on the path from x now points straight at the root. The
            // loop ends when x reaches the root, so x equals root when it is returned.
            while (x != this.tree[x])
            {
                newRoot = this.tree[x];
                this.tree[x] = root;
                x = newRoot;
            }

            return x;
        }


        /// <summary>
        /// Connects the vertices <paramref name="x"/>, and <paramref name="y"/>.
        /// </summary>
        /// <param name="x">The source vertex.</param>
        /// <param name="y">The target vertex.</param>
        public void Union(int x, int y)
        {
            this.Link(this.Find(x), this.Find(y));
        }


        /// <summary>
        /// Returns the internal tree object as an array.
        /// </summary>
        /// <returns>The internal tree object as an array.</returns>
        public int[] ToArray()
        {
            return this.tree.Clone() as int[];
        }


        /// <summary>
        /// Returns internal tree element representatives as a string.
        /// </summary>
        /// <returns>Internal tree element representatives as a string.</returns>
        public override string ToString()
        {
            List<string> strings = new List<string>(this.count);
            foreach (int elem in this.tree)
            {
                strings.Add(elem.ToString());
            }

            return string.Join(" ", strings.ToArray());
        }


        /// <summary>
        /// Links together x and y weighed appropriately with respect to the rank value.
        /// </summary>
        /// <param name="x">Representative of source vertex.</param>
        /// <param name="y">Representative of target vertex.</param>
        private void Link(int x, int y)
        {
            if (x == y)
            {
                return;
            }

            // Union by rank: the shallower tree goes under the deeper one, and height grows by one
            // only when the ranks are equal.
            if (this.rank[x] > this.rank[y])
            {
                this.tree[y] = x;
            }
            else
            {
                this.tree[x] = y;
                if (this.rank[x] == this.rank[y])
                {
                    this.rank[y]++;
                }
            }
        }
    }
}
