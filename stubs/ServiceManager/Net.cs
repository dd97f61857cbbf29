// Stand-in for the Windows "NET START <service>" / "NET STOP <service>" command: starts the
// program registered as the service (see ServiceController.cs) or ends it (SIGTERM, as a service
// stop; mono-service runs the service's OnStop on it).
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    internal static class Net
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0].ToUpper() != "START" && args[0].ToUpper() != "STOP"))
            {
                Console.Error.WriteLine("NET START|STOP <service>");
                return 1;
            }
            string name = args[1];
            string imagePath;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceController.ServicesKey + @"\" + name))
            {
                imagePath = key == null ? null : key.GetValue("ImagePath") as string;
            }
            if (string.IsNullOrEmpty(imagePath))
            {
                Console.Error.WriteLine("The service name is invalid.");
                return 2;
            }
            Process running = ServiceController.GetProcess(name);
            string pidFile = ServiceController.PidFile(name);
            if (args[0].ToUpper() == "START")
            {
                if (running != null)
                {
                    Console.Error.WriteLine("The requested service has already been started.");
                    return 2;
                }
                // program, then its arguments; a quoted program path may hold blanks
                string program = imagePath, arguments = "";
                int split = imagePath.StartsWith("\"") ? imagePath.IndexOf('"', 1) + 1 : imagePath.IndexOf(' ');
                if (split > 0)
                {
                    program = imagePath.Substring(0, split).Trim('"');
                    arguments = imagePath.Substring(split).Trim();
                }
                Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
                Directory.CreateDirectory(Path.GetDirectoryName(pidFile));
                File.WriteAllText(pidFile, process.Id.ToString());
                Console.WriteLine("The {0} service was started successfully.", name);
                return 0;
            }
            if (running == null)
            {
                Console.Error.WriteLine("The {0} service is not started.", name);
                return 2;
            }
            Process.Start(new ProcessStartInfo("kill", "-TERM " + running.Id) { UseShellExecute = false }).WaitForExit();
            if (!running.WaitForExit(30000))
            {
                running.Kill();
            }
            File.Delete(pidFile);
            Console.WriteLine("The {0} service was stopped successfully.", name);
            return 0;
        }
    }
}
