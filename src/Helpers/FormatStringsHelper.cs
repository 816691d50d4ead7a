/*
 * Format templates labelling an item by one or two indices; string.Format(WithTwoIndices, 1, 2)
 * yields "item (1, 2):".
 */
namespace NETMouse.Helpers
{
    internal static class FormatStringsHelper
    {
        internal const string WithOneIndex = "item {0}:";
        internal const string WithTwoIndices = "item ({0}, {1}):";
    }
}
