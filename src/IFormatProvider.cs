/*
 * Format provider adding a parameterless, typed GetFormat beside the inherited type-keyed one.
 */
using System;

namespace NETMouse
{
    public interface IFormatProvider<out T> : System.IFormatProvider
    {
        T GetFormat();
    }
}
