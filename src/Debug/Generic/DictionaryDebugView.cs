/*
 * Gives the debugger a flat view of a generic dictionary: the constructor stores it, rejecting
 * null, and each read of Items copies the current pairs into a new array sized by Count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NETMouse.Debug.Generic
{
    public sealed class DictionaryDebugView<TKey, TValue>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IDictionary<TKey, TValue> dictionary;

        public DictionaryDebugView(IDictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));

            this.dictionary = dictionary;
        }

        /// <summary>
        /// RootHidden lists the pairs directly under the inspected object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public KeyValuePair<TKey, TValue>[] Items
        {
            get
            {
                KeyValuePair<TKey, TValue>[] result = new KeyValuePair<TKey, TValue>[this.dictionary.Count];
                // The dictionary is itself a collection of KeyValuePair, so CopyTo fills the array
                // with no per-entry conversion.
                this.dictionary.CopyTo(result, 0);
                return result;
            }
        }
    }
}
