/*
 * Typed clone: new hides the object-returning Clone, so callers get T without a cast.
 */
namespace NETMouse
{
    public interface ICloneable<out T> : System.ICloneable
    {
        new T Clone();
    }
}
