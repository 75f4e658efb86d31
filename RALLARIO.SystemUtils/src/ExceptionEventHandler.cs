/*
 * Declares the callback shape for reporting a failure with its exception.
 */
using System;

namespace RALLARIO.SystemUtils
{
    public delegate void ExceptionEventHandler(object sender, Exception ex);
}
