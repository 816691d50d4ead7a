/*
 * Default separator, a single space, shared within this assembly.
 */
namespace NETMouse.Helpers
{
    internal static class DelimitersHelper
    {
        internal const string DefaultDelimiter = " ";
    }
}
