using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using GraphStub;
using Xunit;

namespace MilaTor.Tests
{
    public class MSGraphDotNetTests
    {
        // One stand-in per process: MSGraphDotNet keeps one HttpClient with the first instance's proxy.
        private static readonly string Store = Path.Combine(Path.GetTempPath(), "milator-" + Guid.NewGuid().ToString("N"));
        private static readonly GraphServer Server = StartServer();

        private static GraphServer StartServer()
        {
            string certs = Path.Combine(Store, "certs");
            var server = new GraphServer(0, Store, GraphServer.LoadOrCreateCertificate(certs));
            server.Start();
            // The stand-in's certificate is trusted through a Mono user store inside the test folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Store, "config"));
            using (Process p = Process.Start(new ProcessStartInfo("cert-sync", "--quiet --user " + Path.Combine(certs, "cert.pem")) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
            return server;
        }

        private readonly string _user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public MSGraphDotNetTests()
        {
            Directory.CreateDirectory(Path.Combine(Store, _user, "Inbox", "Sub"));
            Directory.CreateDirectory(Path.Combine(Store, _user, "Done"));
            lock (Store)
            {
                File.AppendAllText(Path.Combine(Store, "accounts.txt"), _user + " pw-" + _user + "\n");
            }
        }

        private static SecureString Secure(string text)
        {
            var s = new SecureString();
            foreach (char c in text) s.AppendChar(c);
            return s;
        }

        private MSGraphDotNet Graph(string password = null, string shared = null, bool subFolders = false, bool oauth2 = true)
        {
            return new MSGraphDotNet("client", _user, Secure(password ?? "pw-" + _user), shared, "Inbox", subFolders, 5,
                new WebProxy("http://127.0.0.1:" + Server.Port), "tenant", null, oauth2, true, 0, null);
        }

        private string Mail(string path, int ageMinutes)
        {
            string file = Path.Combine(Store, _user, path);
            File.WriteAllText(file, "Subject: " + path + "\r\n\r\nbody\r\n");
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(-ageMinutes));
            return file;
        }

        [Fact]
        public void Login_GetsTokenAndKeepsItInCache()
        {
            MSGraphDotNet graph = Graph();
            AuthenticationContext first = graph.Login(true);
            Assert.Equal(200, first.statusCode);
            Assert.False(string.IsNullOrEmpty(first.AccessToken));
            Assert.InRange(first.ExpiresIn - (long)Utils.ToEpoch(DateTime.UtcNow), 3500, 3600);
            Assert.Same(first, Graph().Login(false));
        }

        [Fact]
        public void Login_ReportsRefusedCredentialsAndUnknownSharedMailbox()
        {
            AuthenticationContext refused = Graph("wrong").Login(true);
            Assert.Equal(400, refused.statusCode);
            Assert.Contains("invalid_grant", refused.statusMessage);
            Assert.Contains("Error message: Error validating credentials", refused.statusMessage);

            AuthenticationContext shared = Graph(shared: "nobody").Login(true);
            Assert.Equal(404, shared.statusCode);
            Assert.Contains("ErrorInvalidUser", shared.statusMessage);
        }

        [Fact]
        public void TryAccessMailbox_UsesPasswordAsBearerToken()
        {
            string token = Graph().Login(true).AccessToken;
            Assert.Equal("", Graph(token, oauth2: false).TryAccessMailbox());
            Assert.Contains("Access token is empty, invalid or expired", Graph(oauth2: false).TryAccessMailbox());
        }

        [Fact]
        public void CheckIfNewMailIsAvailable_ReturnsOldestAcrossPages()
        {
            for (int i = 0; i < 501; i++) Mail("Inbox/m" + i + ".eml", i);
            MSGraphDotNet graph = Graph();
            string token = graph.Login(true).AccessToken;
            Tuple<bool, string, bool> found = graph.CheckIfNewMailIsAvailable(token, false, "id");
            Assert.True(found.Item1);
            Assert.Equal("Subject: Inbox/m500.eml\r\n\r\nbody\r\n", new StreamReader(graph.RetrieveMailMessageAsync(found.Item2, token).Item1).ReadToEnd());
        }

        [Fact]
        public void CheckIfNewMailIsAvailable_LooksIntoSubFoldersOnlyWhenAsked()
        {
            Mail("Inbox/Sub/a.eml", 1);
            MSGraphDotNet graph = Graph(subFolders: true);
            string token = graph.Login(true).AccessToken;
            Assert.Null(Graph().CheckIfNewMailIsAvailable(token, false, "id"));
            Assert.True(graph.CheckIfNewMailIsAvailable(token, false, "id").Item1);
            Assert.Equal(@"Inbox\Sub", graph.GetFolderPath());
            Assert.Equal(graph.GetFolderId(@"Inbox\Sub", token), graph.GetFolderId(@"INBOX\sub", token));
            Assert.Equal(1, graph.GetFolderCount(token, graph.GetFolderId("Inbox", token)));
            Assert.Equal(2, graph.GetFolderCount(token));

            Directory.Delete(Path.Combine(Store, _user, "Inbox"), true);
            Tuple<bool, string, bool> missing = graph.CheckIfNewMailIsAvailable(token, false, "id");
            Assert.False(missing.Item1);
            Assert.Contains("is not found", missing.Item2);
        }

        [Fact]
        public void LockMessage_KeepsLockedMessagesFromOtherPolls()
        {
            Mail("Inbox/old.eml", 2);
            Mail("Inbox/new.eml", 1);
            MSGraphDotNet graph = Graph();
            string token = graph.Login(true).AccessToken;
            string oldest = graph.CheckIfNewMailIsAvailable(token, true, "id").Item2;
            Assert.False(graph.LockMessage(oldest, token, "id"));
            string next = graph.CheckIfNewMailIsAvailable(token, true, "id").Item2;
            Assert.NotEqual(oldest, next);
            Assert.Null(graph.CheckIfNewMailIsAvailable(token, true, "id"));
        }

        [Fact]
        public void MarkMoveDelete_DisposeOfMessages()
        {
            string file = Mail("Inbox/a.eml", 1);
            Mail("Inbox/b.eml", 2);
            MSGraphDotNet graph = Graph();
            string token = graph.Login(true).AccessToken;
            bool ok = false;
            string id = graph.CheckIfNewMailIsAvailable(token, false, "id").Item2;
            Assert.True(graph.MarkMessageAsRead(id, token));
            Assert.True(graph.MoveEmail(id, "Done", token, ref ok));
            Assert.True(ok && File.Exists(Path.Combine(Store, _user, "Done", "b.eml")));

            id = graph.CheckIfNewMailIsAvailable(token, false, "id").Item2;
            Assert.True(graph.DeleteEmail(id, token, ref ok));
            Assert.False(File.Exists(file));
            Assert.False(graph.DeleteEmail(id, token, ref ok));
        }
    }
}
