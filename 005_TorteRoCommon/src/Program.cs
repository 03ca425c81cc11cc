/*
 * Starts a console process that hosts WCF services named in configuration. It first makes the
 * executable's folder the working directory, then empties the directory returned by
 * UriToTempFileHelper.GetTemporaryDirectory, or creates it if absent. Next it reads the
 * startService entries of the wsposInfoSection configuration section, loads each listed assembly
 * and type, and opens a ServiceHost for it. The hosts stay open until Enter is pressed, after
 * which every host that opened is closed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel.Configuration;

namespace TorteRo.Common {
    class Program {
        static void Main(string[] args) {
            // CodeBase is a file URI, turned into a local path before its directory is taken; setting the
            // current directory makes relative paths, such as the policy file the file host opens,
            // resolve beside the executable.
            string curDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            Uri uri = new Uri(curDir);
            Directory.SetCurrentDirectory(uri.LocalPath);
            Console.WriteLine("Service Current Directory:" + Environment.CurrentDirectory);
            // Only hosts whose Open call succeeded are added, so the shutdown loop closes exactly
            // those.
            IList<ServiceHost> hosts = new List<ServiceHost>();
            try
            {
                // Files left by earlier runs are deleted one at a time, and a file that can't be
                // deleted is reported and skipped so startup continues; only top-level files are
                // removed, not subdirectories.
                string dir = UriToTempFileHelper.GetTemporaryDirectory();
                if (Directory.Exists(dir))
                {
                    foreach (string f in Directory.GetFiles(dir))
                    {
                        try
                        {
                            File.Delete(f);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(string.Format("Can't Delete Temporary File:{0}\n{1}",f , ex));
                        }
                    }
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(dir);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(string.Format("Can't Create Temporary File Directory:{0}\n{1}", dir, ex));
                    }
                }

                // PerUserRoamingAndLocal opens the user-level configuration, which is merged with
                // the application's own config file.
                var conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                var section = conf.GetSection("wsposInfoSection");
                // If the section is absent, the cast yields null and reading its collection
                // throws, which the outer catch reports, so no services start but the process
                // still waits for Enter.
                var startServiceCollection = ((wsposInfoSection) section).startServiceCollection;

                
                // Each entry is loaded inside its own try, so a bad assembly path or type name is
                // printed and the remaining services still start.
                foreach (startServiceElement startService in startServiceCollection) {
                    Assembly ass = null;
                    Type target = null;
                    try
                    {
                        ass = Assembly.LoadFrom(startService.assembly);
                        target = ass.GetType(startService.type);
                        // No base addresses are passed, so the endpoints come from the application
                        // configuration for that service type.
                        ServiceHost host = new System.ServiceModel.ServiceHost(target,new Uri[]{});
                        host.Open();
                        hosts.Add(host);
                        Console.WriteLine(target.FullName + " Ready.");
                    }
                    catch (Exception ex) {
                        Console.WriteLine(ex);
                    }            
                }

                
            }
            catch (Exception ex) {
                Console.WriteLine(ex);
            }

            // Blocking on ReadLine keeps the opened hosts listening until Enter is pressed.
            Console.WriteLine("Press Enter to End.");
            Console.ReadLine();

            foreach (var host in hosts) {
                host.Close();
            }
        }
    }
}
