/*
 * Public class whose only member is internal, so other assemblies see the class but not the
 * constant.
 */
namespace NETMouse.Helpers
{
    public static class EmptyStringHelper
    {
        internal const string Empty = "";
    }
}
