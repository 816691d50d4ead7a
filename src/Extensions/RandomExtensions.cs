using System;

namespace NETMouse.Extensions
{
    public static class RandomExtensions
    {
        /// <summary>
        /// Uniform float from low up to high, exclusive; low when low equals high.
        /// </summary>
        public static float Next(this Random random, float low, float high)
        {
            // Drawn in double, so high - low cannot overflow. Rounding back to float may reach
            // high, which is then replaced by the float just below it.
            float result = (float)(low + ((double)high - low) * random.NextDouble());
            return result < high ? result : MathF.Max(low, MathF.BitDecrement(high));
        }
    }
}
