/*
 * Runs as a Windows service that hosts WCF service types listed in configuration. On start it
 * empties or creates a temporary directory, then reads the "wsposInfoSection" entries. For each
 * entry it loads the named assembly and type and opens a ServiceHost for it. Every opened host is
 * kept so OnStop can close it. If any provider fails, the start is logged and aborted by
 * rethrowing the exception.
 */
namespace TorteRo.Common
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceProcess;

    public class WSPOSHostService : ServiceBase
    {
        /// <summary>
        /// Holds only hosts whose Open succeeded, in configuration order. OnStop closes them in
        /// that same order.
        /// </summary>
        IList<ServiceHost> _activatedServiceList = new List<ServiceHost>();
        /// <summary>
        /// Creating this logger may register the event source, so constructing the service already
        /// touches the event log.
        /// </summary>
        ILog _log = new LogServiceEventLogImpl();
        private System.ComponentModel.IContainer components = null;

        public WSPOSHostService()
        {
            this.InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            string tempDirectory;
            string[] tempfiles;

            try
            {
                // Leftover files are deleted one by one. A file that cannot be deleted is logged
                // and skipped, so startup continues. Only top-level files are removed, and
                // subdirectories are left in place.
                tempDirectory = UriToTempFileHelper.GetTemporaryDirectory();
                if (Directory.Exists(tempDirectory))
                {
                    tempfiles = Directory.GetFiles(tempDirectory);
                    foreach (string filePath in tempfiles)
                    {
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception ex)
                        {
                            _log.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), String.Format("Can't Delete Temporary File:{0}\n{1}", filePath, ex));
                        }
                    }
                }
                else
                {
                    try
                    {
                        // A failure here is only logged, so startup goes on without the directory.
                        Directory.CreateDirectory(tempDirectory);
                    }
                    catch (Exception ex)
                    {
                        _log.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), String.Format("Can't Create Temporary File Directory:{0}\n{1}", tempDirectory, ex));
                    }
                }

                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                ConfigurationSection sectionGroup = config.GetSection("wsposInfoSection");
                // If the section is absent, GetSection returns null and reading
                // startServiceCollection throws. The outer catch logs that and rethrows.
                startServiceElementCollection serviceList = ((wsposInfoSection)sectionGroup).startServiceCollection;

                foreach (startServiceElement serviceInfo in serviceList)
                {
                    Assembly assembly = null;
                    Type serviceType = null;

                    try
                    {
                        assembly = Assembly.LoadFrom(serviceInfo.assembly);
                        // GetType returns null for an unknown type name. ServiceHost then rejects
                        // the null type, and the log shows "(null)" for Type.
                        serviceType = assembly.GetType(serviceInfo.type);

                        ServiceHost svcHost = new ServiceHost(serviceType);
                        svcHost.Open();
                        _activatedServiceList.Add(svcHost);
                        _log.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), String.Format("Start WS-POS Service Provider : Assembly = {0}, Type = {1}", assembly.FullName, serviceType.FullName));
                    }
                    catch (Exception ex)
                    {
                        _log.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex, String.Format("Start failed WS-POS Service Provider : Assembly = {0}, Type = {1}", (assembly != null ? assembly.FullName : "(null)"), (serviceType != null ? serviceType.FullName : "(null)")));
                        // Entries after the failing one are never started, while hosts opened
                        // earlier stay open. The outer catch logs a second Error entry for the
                        // same failure.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex, "Start failed WS-POS Service Provider.");
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                // An exception from one Close stops the loop, so later hosts are left unclosed.
                // The exception is logged and rethrown.
                foreach (var svc in _activatedServiceList)
                    svc.Close();
            }
            catch (Exception ex)
            {
                _log.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer-generated code
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			this.ServiceName = "WSPOSProviderHost";
		}
        #endregion
    }
}
