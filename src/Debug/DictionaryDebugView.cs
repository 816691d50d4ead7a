/*
 * Gives the debugger a flat view of a non-generic dictionary: the constructor stores it, rejecting
 * null, and each read of Items builds a new array of key/value pairs from the current entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace NETMouse.Debug
{
    [System.Obsolete("Use NETMouse.Debug.Generic.DictionaryDebugView<TKey, TValue> instead.", false)]
    public sealed class DictionaryDebugView
    {
        /// <summary>
        /// Hidden so only the converted pairs appear when the object is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IDictionary dictionary;

        public DictionaryDebugView(IDictionary dictionary)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));

            this.dictionary = dictionary;
        }

        /// <summary>
        /// RootHidden lists the pairs directly under the inspected object rather than under an
        /// Items node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public KeyValuePair<object, object>[] Items
        {
            get
            {
                KeyValuePair<object, object>[] result = new KeyValuePair<object, object>[this.dictionary.Count];
                int index = 0;
                // Each DictionaryEntry is converted to a KeyValuePair at the next slot, so the
                // array follows enumeration order; two entries fill slots 0 and 1 and leave index
                // at 2.
                foreach (DictionaryEntry entry in this.dictionary)
                    result[index++] = new KeyValuePair<object, object>(entry.Key, entry.Value);
                return result;
            }
        }
    }
}
