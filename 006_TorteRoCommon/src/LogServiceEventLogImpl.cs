/*
 * Writes each log line both to the debugger output and to the Windows Application event log under
 * one fixed source. The constructor registers that source if it is missing and binds an EventLog
 * to it. All three write methods build the same prefix from the clock, the current thread and the
 * calling method, then send the line to both outputs. Plain messages become Information entries
 * and exception messages become Error entries.
 */
namespace TorteRo.Common
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;

    public class LogServiceEventLogImpl : ILog
    {
        private const string WSPOSServiceLogSourceName = "WS-POS Behavior";

        /// <summary>
        /// Shared by all three write methods. Its Source is set once in the constructor and is
        /// never changed afterwards.
        /// </summary>
        private EventLog _eventLog;

        public LogServiceEventLogImpl()
        {
            // This check runs on every construction, but the source is only created on the first
            // run on a machine where it does not yet exist.
            if (!EventLog.SourceExists(WSPOSServiceLogSourceName))
            {
                EventLog.CreateEventSource(WSPOSServiceLogSourceName, "Application");
            }
            
            _eventLog = new EventLog();
            // WriteEntry throws unless Source is set, so this must happen before any logging call.
            _eventLog.Source = WSPOSServiceLogSourceName;
        }

        #region ILog メンバ

        /// <summary>
        /// A null currentMethod, or one without a DeclaringType, throws a NullReferenceException
        /// while the line is being formatted. In that case nothing is written.
        /// </summary>
        public virtual void LogWriteLineMessage(MethodBase currentMethod, string message)
        {
            // Line layout: local time to 100 ns, thread id zero-padded to nine digits, then
            // Namespace.Type#Method and the message, e.g. "2000/01/02 03:04:05.0000000 000000007
            // TorteRo.Common.WSPOSHostService#OnStart text".
            string outputString = String.Format(
                                        @"{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {5}",
                                        DateTime.Now,
                                        Thread.CurrentThread.ManagedThreadId,
                                        currentMethod.DeclaringType.Namespace,
                                        currentMethod.DeclaringType.Name,
                                        currentMethod.Name,
                                        message);

            System.Diagnostics.Debug.WriteLine(outputString);
            // The one-argument WriteEntry records the entry with the Information type.
            _eventLog.WriteEntry(outputString);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex)
        {
            // The exception is formatted through ToString, so its type, message and stack trace
            // follow "Exception thrown =".
            string outputString = String.Format(
                                        @"{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} Exception thrown = {5}",
                                        DateTime.Now,
                                        Thread.CurrentThread.ManagedThreadId,
                                        currentMethod.DeclaringType.Namespace,
                                        currentMethod.DeclaringType.Name,
                                        currentMethod.Name,
                                        ex);

            System.Diagnostics.Debug.WriteLine(outputString);
            _eventLog.WriteEntry(outputString, EventLogEntryType.Error);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex, string message)
        {
            // The message is argument {6} but is placed before the exception text {5}. For
            // example, message "load" gives "... #OnStart load Exception thrown =
            // System.IO.IOException: ...".
            string outputString = String.Format(
                                        @"{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {6} Exception thrown = {5}",
                                        DateTime.Now,
                                        Thread.CurrentThread.ManagedThreadId,
                                        currentMethod.DeclaringType.Namespace,
                                        currentMethod.DeclaringType.Name,
                                        currentMethod.Name,
                                        ex,
                                        message);

            System.Diagnostics.Debug.WriteLine(outputString);
            _eventLog.WriteEntry(outputString, EventLogEntryType.Error);
        }
        #endregion
    }
}
