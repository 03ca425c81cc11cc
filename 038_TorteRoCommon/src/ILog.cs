/*
 * Declares logging calls that record a message, an exception, or both, each tagged with the
 * calling method.
 */
using System;
using System.Reflection;

namespace TorteRo.Common
{
    public interface ILog
    {
        void LogWriteLineMessage( MethodBase currentMethod, string message );

        void LogWriteLineException( MethodBase currentMethod, Exception ex );

        void LogWriteLineException( MethodBase currentMethod, Exception ex, string message );
    }
}
