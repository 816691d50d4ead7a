/*
 * Callback signature for code that receives an exception and returns nothing.
 */
using System;

namespace NETMouse
{
    public delegate void ExceptionHandler(Exception e);
}
