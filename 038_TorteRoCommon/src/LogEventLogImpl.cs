/*
 * Builds the same timestamped, thread-tagged lines as the console logger and sends them to the
 * debug output and to the Windows Application event log under one fixed source name. The
 * constructor registers that source if it is missing. It then binds a single EventLog instance to
 * the source, and every write method reuses that instance. Plain messages become Information
 * entries, and both exception overloads write Error entries.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace TorteRo.Common
{
    public class LogEventLogImpl : ILog
    {
        // Log Source Name
        private const string WSPOSBehaviorLogSourceName = "WS-POS Behavior";

        // Event Log
        private EventLog _eventLog;

        public LogEventLogImpl()
        {
            // The source is registered only when it is absent. Creating an event source needs
            // administrative rights, so constructing this logger can fail under a restricted
            // account.
            if (!EventLog.SourceExists(WSPOSBehaviorLogSourceName))
            {
                EventLog.CreateEventSource(WSPOSBehaviorLogSourceName, "Application");
            }

            _eventLog = new EventLog();
            _eventLog.Source = WSPOSBehaviorLogSourceName;
        }

        public virtual void LogWriteLineMessage(MethodBase  currentMethod, string message)
        {
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, message);
            Debug.WriteLine(str);
            // WriteEntry without an entry type records the line as Information.
            _eventLog.WriteEntry(str);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex)
        {
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} Exception thrown = {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, ex);
            Debug.WriteLine(str);
            _eventLog.WriteEntry(str, EventLogEntryType.Error);
        }

        public virtual void LogWriteLineException(MethodBase currentMethod, Exception ex, string message)
        {
            // The message lands before the exception text because {6} precedes {5} in the format.
            var str = string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {6} Exception thrown = {5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, currentMethod.DeclaringType.Namespace, currentMethod.DeclaringType.Name, currentMethod.Name, ex, message);
            Debug.WriteLine(str);
            _eventLog.WriteEntry(str, EventLogEntryType.Error);
        }
    }
}
