/*
 * Checks the debugger display views. Each one exposes the wrapped collection's contents through
 * Items, and dictionaries come out as key-value pairs. Each view's constructor rejects null with
 * ArgumentNullException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Xunit;

#pragma warning disable CS0618 // the non-generic views are obsolete but still offered

namespace NETMouse.Tests
{
    public class DebugViewsTests
    {
        [Fact]
        public void CollectionViews_ListTheItems()
        {
            Assert.Equal(new[] { 1, 2, 3 }, new Debug.Generic.CollectionDebugView<int>(new List<int> { 1, 2, 3 }).Items);
            // The non-generic view yields objects, so the mixed items "a" and 2 are compared as an
            // object array.
            Assert.Equal(new object[] { "a", 2 }, new Debug.CollectionDebugView(new ArrayList { "a", 2 }).Items);
        }

        [Fact]
        public void DictionaryViews_ListTheEntriesAsPairs()
        {
            var generic = new Debug.Generic.DictionaryDebugView<string, int>(new Dictionary<string, int> { ["a"] = 1 }).Items;
            // Hashtable entries come out as KeyValuePair<object, object>, not as DictionaryEntry.
            var plain = new Debug.DictionaryDebugView(new Hashtable { ["k"] = 5 }).Items;

            Assert.Equal(new[] { new KeyValuePair<string, int>("a", 1) }, generic);
            Assert.Equal(new[] { new KeyValuePair<object, object>("k", 5) }, plain);
        }

        [Fact]
        public void Views_RejectNull()
        {
            Assert.Throws<ArgumentNullException>(() => new Debug.Generic.CollectionDebugView<int>(null));
            Assert.Throws<ArgumentNullException>(() => new Debug.Generic.DictionaryDebugView<int, int>(null));
            Assert.Throws<ArgumentNullException>(() => new Debug.CollectionDebugView(null));
            Assert.Throws<ArgumentNullException>(() => new Debug.DictionaryDebugView(null));
        }
    }
}
