/*
 * Formatter contract adding a Format overload that takes a typed argument beside the object-based
 * one.
 */
using System;

namespace NETMouse
{
    public interface ICustomFormatter<in T> : System.ICustomFormatter
    {
        string Format(string format, T arg, IFormatProvider formatProvider);
    }
}
