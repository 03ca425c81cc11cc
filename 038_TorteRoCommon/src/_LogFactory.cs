/*
 * Chooses the ILog implementation from the appSettings key "CommonBehavior_LogImpl", or falls back
 * to LogDebugPrintImpl, which writes each entry through Debug.WriteLine with a timestamp, the
 * managed thread id and the calling method's namespace, type and name.
 */
using System;
using System.Configuration;

namespace TorteRo.Common
{
    internal class LogFactory
    {
        internal static ILog CreateLogInstance()
        {           
            // Checking AllKeys first makes a missing entry select the debug writer instead of
            // passing a null value to Split.
            if(!StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys,"CommonBehavior_LogImpl"))
            {
                //なければ、Debug.WriteLine
                return new LogDebugPrintImpl();
            }
            else
            {
                //あったら、型を取得
                string assemblyAndClassName = ConfigurationManager.AppSettings["CommonBehavior_LogImpl"];
                // The value is "assembly path,full type name". Spaces are not trimmed, so
                // "Log.dll, Ns.Log" looks up " Ns.Log", finds nothing, and CreateInstance throws
                // on the null type; a value without a comma throws IndexOutOfRangeException.
                string[] assemblyAndType = assemblyAndClassName.Split(',');

                System.Reflection.Assembly asm
                    = System.Reflection.Assembly.LoadFrom(assemblyAndType[0]); //絶対パス/相対パス対応。
                Type t = asm.GetType(assemblyAndType[1]);

                // The type needs a public parameterless constructor and must implement ILog, or
                // the cast throws InvalidCastException.
                return (ILog) Activator.CreateInstance(t);
            }
        }
    }

    public class LogDebugPrintImpl : ILog
    {
        #region ILog Members

        public virtual void LogWriteLineMessage(System.Reflection.MethodBase currentMethod, string message)
        {
            // Debug.WriteLine calls survive only in builds compiled with DEBUG, so a release build
            // writes nothing. The line holds seven fractional second digits, the thread id padded
            // to nine digits, then "Namespace.Type#Method message".
            System.Diagnostics.Debug.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {5}", 
              DateTime.Now,
              System.Threading.Thread.CurrentThread.ManagedThreadId,
              currentMethod.DeclaringType.Namespace,
              currentMethod.DeclaringType.Name,
              currentMethod.Name,
              message
              ));
        }

        public virtual void LogWriteLineException(System.Reflection.MethodBase currentMethod, Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} Exception thrown = {5}", 
              DateTime.Now,
              System.Threading.Thread.CurrentThread.ManagedThreadId,
              currentMethod.DeclaringType.Namespace,
              currentMethod.DeclaringType.Name,
              currentMethod.Name,
              ex));
        }

        public virtual void LogWriteLineException(System.Reflection.MethodBase currentMethod, Exception ex, string message)
        {
            // Puts the message ({6}) before the exception text ({5}), giving "...#Method message
            // Exception thrown = ...".
            System.Diagnostics.Debug.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss.fffffff} {1:000000000} {2}.{3}#{4} {6} Exception thrown = {5}", 
              DateTime.Now,
              System.Threading.Thread.CurrentThread.ManagedThreadId,
              currentMethod.DeclaringType.Namespace,
              currentMethod.DeclaringType.Name,
              currentMethod.Name,
              ex,
              message
              ));
        }

        #endregion
    }
}
