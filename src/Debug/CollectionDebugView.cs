/*
 * Gives the debugger a flat view of a non-generic collection: the constructor stores it, rejecting
 * null, and every read of Items copies the current contents into a fresh array sized by Count.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace NETMouse.Debug
{
    [System.Obsolete("Use NETMouse.Debug.Generic.CollectionDebugView<T> instead.", false)]
    public sealed class CollectionDebugView
    {
        /// <summary>
        /// Hidden so the debugger window shows only the copied items, not the wrapped collection
        /// itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICollection collection;

        public CollectionDebugView(ICollection collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            this.collection = collection;
        }

        /// <summary>
        /// RootHidden puts the array's elements directly under the inspected object instead of
        /// beneath an Items node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public object[] Items
        {
            get
            {
                object[] result = new object[this.collection.Count];
                this.collection.CopyTo(result, 0);
                return result;
            }
        }
    }
}
