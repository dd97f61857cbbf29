// Starts the Azure Files stand-in: AzureFilesStub <port> <folder holding one sub folder per share>.
using System;

namespace AzureFilesStub
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var server = new AzureFilesServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Azure Files stand-in on 127.0.0.1:" + server.Port + ", shares in " + args[1]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
