namespace TorteRo.Common
{
    using System.IO;
    using System.Reflection;
    using System.ServiceProcess;

    static class Program
    {
        static void Main()
        {
            // CodeBase is a file URI, converted to a local path before its directory is taken.
            string directory = Path.GetDirectoryName(new System.Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            System.Uri uri = new System.Uri(directory);
            // Services start with System32 as the current directory; relative paths such as
            // provider assembly names resolve against the exe folder instead.
            Directory.SetCurrentDirectory(uri.LocalPath);

            ServiceBase[] ServicesToRun;

            ServicesToRun = new ServiceBase[] 
			{ 
				new WSPOSHostService()
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
