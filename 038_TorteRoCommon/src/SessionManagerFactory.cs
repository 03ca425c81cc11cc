using System;
using System.Configuration;
using System.Reflection;

namespace TorteRo.Common
{
    /// <summary>
    /// Picks the ISessionManager implementation for the provider, either from configuration or the
    /// built-in default.
    /// </summary>
    class SessionManagerFactory
    {
        /// <summary>
        /// create ISessionManager instance
        /// If user doesn't specify "CommonBehavior_SessionManagerImpl" in app.config or web.config file, this creates a SessionManagerDefaultImpl instance.
        /// </summary>
        internal static ISessionManager CreateSessionManagerInstance(ILog log)
        {
            if (StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CommonBehavior_SessionManagerImpl"))
            {
                // SessionManagerImpl was specified in the config file.
                string[] assemblyAndType = ConfigurationManager.AppSettings["CommonBehavior_SessionManagerImpl"].Split(new char[] { ',' });
                Assembly loadAssem = Assembly.LoadFrom(assemblyAndType[0]);
                Type t = loadAssem.GetType(assemblyAndType[1]);
                object[] args = new object[] { log };
                // The configured type needs a public constructor that takes a single ILog, because
                // the log is passed as the only argument.
                ISessionManager managerInstance = (ISessionManager)Activator.CreateInstance(t, args);
                return managerInstance;
                
            }
            else
            {
                // SessionManagerImpl was not specified.
                return new SessionManagerDefaultImpl(log);
            }
        }

    }
}
