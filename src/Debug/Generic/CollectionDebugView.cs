/*
 * Gives the debugger a flat view of a generic collection: the constructor stores it, rejecting
 * null, and each read of Items copies the current contents into a new T array sized by Count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NETMouse.Debug.Generic
{
    public sealed class CollectionDebugView<T>
    {
        /// <summary>
        /// Hidden so the inspected object shows only the copied items.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICollection<T> collection;

        public CollectionDebugView(ICollection<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            this.collection = collection;
        }

        /// <summary>
        /// RootHidden shows the elements directly rather than under an Items node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public T[] Items
        {
            get
            {
                T[] result = new T[this.collection.Count];
                this.collection.CopyTo(result, 0);
                return result;
            }
        }
    }
}
