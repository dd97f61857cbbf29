using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using GraphStub;
using Xunit;

namespace MilaTor.Tests
{
    public class FolderPathTests
    {
        // The stand-in of MSGraphDotNetTests is shared: MSGraphDotNet keeps one HttpClient with the first instance's proxy.
        private static readonly string Store = (string)Shared("Store");
        private static readonly GraphServer Server = (GraphServer)Shared("Server");

        private static object Shared(string name)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MSGraphDotNetTests).TypeHandle);
            return typeof(MSGraphDotNetTests).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private readonly string _user = "h" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public FolderPathTests()
        {
            Directory.CreateDirectory(Path.Combine(Store, _user, "Inbox", "Sub"));
            lock (Store)
            {
                File.AppendAllText(Path.Combine(Store, "accounts.txt"), _user + " pw-" + _user + "\n");
            }
        }

        private void Mail(string path, int ageMinutes)
        {
            string file = Path.Combine(Store, _user, path);
            File.WriteAllText(file, "Subject: " + path + "\r\n\r\nbody\r\n");
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(-ageMinutes));
        }

        // A poll that finds mail in the root folder after one that found it in a subfolder reports the root folder.
        [Fact]
        public void GetFolderPath_AfterSubFolderPoll_IsRootFolderWhenMailIsInRoot()
        {
            var password = new SecureString();
            foreach (char c in "pw-" + _user) password.AppendChar(c);
            MSGraphDotNet graph = new MSGraphDotNet("client", _user, password, null, "Inbox", true, 5,
                new WebProxy("http://127.0.0.1:" + Server.Port), "tenant", null, true, true, 0, null);
            string token = graph.Login(true).AccessToken;

            Mail("Inbox/Sub/a.eml", 2);
            Assert.True(graph.CheckIfNewMailIsAvailable(token, false, "id").Item1);
            Assert.Equal(@"Inbox\Sub", graph.GetFolderPath());

            Mail("Inbox/b.eml", 1);
            Assert.True(graph.CheckIfNewMailIsAvailable(token, false, "id").Item1);
            Assert.Equal("Inbox", graph.GetFolderPath());
        }
    }
}
