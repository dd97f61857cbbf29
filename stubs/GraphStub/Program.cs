// Starts the Microsoft identity platform / Microsoft Graph stand-in:
// GraphStub <port> <folder holding accounts.txt and one sub folder per mailbox> <certificate folder>
using System;

namespace GraphStub
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var server = new GraphServer(int.Parse(args[0]), args[1], GraphServer.LoadOrCreateCertificate(args[2]));
            server.Start();
            Console.WriteLine("Graph stand-in (proxy) on 127.0.0.1:" + server.Port + ", mailboxes in " + args[1]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
