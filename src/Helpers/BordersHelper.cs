/*
 * Default range bounds: zero up to Int32.MaxValue for integers, and zero up to Single.MaxValue for
 * floats.
 */
using System;

namespace NETMouse.Helpers
{
    internal static class BordersHelper
    {
        #region Borders

        internal const int DefaultIntLow = 0;
        internal const int DefaultIntHigh = Int32.MaxValue;

        internal const float DefaultFloatLow = 0.0f;
        internal const float DefaultFloatHigh = Single.MaxValue;

        #endregion
    }
}
