// Stands in for the PRINOLOR message server (its SOAP services tsl/TWS, tcsi, fax, albin and docconv) that the
// import connector (008) and its configuration (009) call at the connection's TwsUrl.
// Start: PrinolorServer.exe [port] [folder]; the rest of the settings are in PrinolorServer.exe.config.
using System;
using System.Configuration;
using System.Threading;

namespace PrinolorServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            int port = int.Parse(args.Length > 0 ? args[0] : settings["Port"] ?? "25082");
            string folder = args.Length > 1 ? args[1] : settings["Folder"] ?? "prinolor-messages";

            using (var server = new MessageServer(folder, port))
            {
                server.InterfaceType = settings["InterfaceType"] ?? server.InterfaceType;
                server.TwsVersion = settings["TwsVersion"] ?? server.TwsVersion;
                server.TcossVersion = settings["TcossVersion"] ?? server.TcossVersion;
                server.FaxServerType = settings["FaxServerType"] ?? server.FaxServerType;
                server.Store.DelaySeconds = int.Parse(settings["DelaySeconds"] ?? server.Store.DelaySeconds.ToString());
                server.Start();
                Console.WriteLine("PRINOLOR message server on http://127.0.0.1:{0}/, folder {1}", port, server.Store.Root);

                // "stop" on standard input ends it; without standard input it runs until it is killed.
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "stop")
                        return 0;
                }
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
