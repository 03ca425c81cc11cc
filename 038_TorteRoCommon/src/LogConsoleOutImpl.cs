/*
 * Builds one log line per call and writes the same text to the debug output and to standard
 * output. Each line holds the local time to ten-millionths of a second, the managed thread ID, the
 * namespace-qualified type and method name, and then the message or exception. Every method is
 * virtual, so a subclass can send lines elsewhere.
 */
using System;
using System.Reflection;

namespace TorteRo.Common
{
    public class LogConsoleOutImpl : ILog
    {
        public LogConsoleOutImpl()
        {
        }

        public virtual void LogWriteLineMessage(MethodBase currentMethod, string message)
        {
            // The thread ID is zero-padded to nine digits, so thread 12 prints as 000000012.
            // currentMethod and its DeclaringType are dereferenced, so neither may be null.
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, message );
            System.Diagnostics.Debug.WriteLine(str);
            System.Console.WriteLine(str);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex)
        {
            // The exception is formatted through its ToString, which includes its type, message
            // and stack trace.
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} Exception thrown = {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, ex);
            System.Diagnostics.Debug.WriteLine(str);
            System.Console.WriteLine(str);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex, string message)
        {
            // Placeholder {6} comes before {5}, so the message prints ahead of the exception text.
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {6} Exception thrown = {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, ex, message);
            System.Diagnostics.Debug.WriteLine(str);
            System.Console.WriteLine(str);
        }
    }
}
