using System;
using System.Collections.Generic;
using System.IO;
using AzureFilesStub;
using PeltaTra.Model;
using PeltaTra.Services;
using Xunit;

namespace PeltaTra.Tests
{
    public class AzureFilesTests : IDisposable
    {
        // One stand-in per process: the SDK reaches it through http_proxy, read once.
        private static readonly string Shares = Path.Combine(Path.GetTempPath(), "peltatra-" + Guid.NewGuid().ToString("N"));
        private static readonly AzureFilesServer Server = StartServer();

        private readonly string _share = Path.Combine(Shares, "s" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly string _root;
        private readonly AzureFiles _files;

        private static AzureFilesServer StartServer()
        {
            Directory.CreateDirectory(Shares);
            var server = new AzureFilesServer(0, Shares);
            server.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
            return server;
        }

        public AzureFilesTests()
        {
            Directory.CreateDirectory(Path.Combine(_share, "in"));
            _root = "http://acct.file.core.invalid/" + Path.GetFileName(_share) + "/";
            _files = new AzureFiles(_root + "in", null);
            _files.Connect("acct", Convert.ToBase64String(new byte[] { 1, 2, 3 }));
        }

        public void Dispose() => Directory.Delete(_share, true);

        [Fact]
        public void Connect_RefusesUserOtherThanAccount()
        {
            var files = new AzureFiles(_root + "in", null);
            Exception e = Assert.Throws<Exception>(() => files.Connect("other", "AQID"));
            Assert.Contains("does not match", e.Message);
        }

        [Fact]
        public void Find_ListsNamesStartingWithMaskUpToWildcard()
        {
            File.WriteAllText(Path.Combine(_share, "in", "inv1.pdf"), "a");
            File.WriteAllText(Path.Combine(_share, "in", "inv2.txt"), "b");
            File.WriteAllText(Path.Combine(_share, "in", "other.pdf"), "c");
            Directory.CreateDirectory(Path.Combine(_share, "in", "invdir"));

            var found = new List<FileShareFileInfo>();
            for (bool more = _files.Find_FirstItem(_root + "in", "inv*.pdf", 0); more; more = _files.Find_NextItem())
            {
                _files.Find_GetFileInfo(out FileShareFileInfo info);
                found.Add(info);
            }

            Assert.Equal(new[] { "invdir", "inv1.pdf", "inv2.txt" }, found.ConvertAll(f => f.fileName));
            Assert.Equal(new[] { true, false, false }, found.ConvertAll(f => f.IsDirectory));
            Assert.Equal(File.GetLastWriteTimeUtc(Path.Combine(_share, "in", "inv1.pdf")), found[1].lastWriteTime.UtcDateTime);
            Assert.NotEqual(default(DateTimeOffset), found[1].creationTime);
            Assert.False(_files.Find_FirstItem(_root, "none", 0));
        }

        [Fact]
        public void CopyToLocalFile_ReplacesLocalFileWithDownload()
        {
            File.WriteAllText(Path.Combine(_share, "in", "a.txt"), "content of a");
            string local = Path.Combine(_share, "local.txt");
            File.WriteAllText(local, "older and longer local content");
            _files.CopyToLocalFile(_root + "in/a.txt", local);
            Assert.Equal("content of a", File.ReadAllText(local));
        }

        [Fact]
        public void MoveItem_RenamesFilesAndDirectories()
        {
            File.WriteAllText(Path.Combine(_share, "in", "a.txt"), "a");
            _files.MoveItem(_root + "in/a.txt", _root + "in/b.txt", false);
            _files.MoveItem(_root + "in", _root + "done", true);
            Assert.Equal("a", File.ReadAllText(Path.Combine(_share, "done", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(_share, "in")));
        }

        [Fact]
        public void RemoveItem_DeletesFilesAndEmptyDirectories()
        {
            File.WriteAllText(Path.Combine(_share, "in", "a.txt"), "a");
            Assert.ThrowsAny<Exception>(() => _files.RemoveItem(_root + "in", true));
            _files.RemoveItem(_root + "in/a.txt", false);
            _files.RemoveItem(_root + "in", true);
            Assert.False(Directory.Exists(Path.Combine(_share, "in")));
        }

        [Fact]
        public void CreateTestFile_CreatesFileOfGivenSize()
        {
            _files.CreateTestFile(_root + "in/test.tmp", 42);
            Assert.Equal(42, new FileInfo(Path.Combine(_share, "in", "test.tmp")).Length);
        }

        [Fact]
        public void PathOutsideShare_IsRefused()
        {
            Exception e = Assert.Throws<Exception>(() => _files.RemoveItem("http://acct.file.core.invalid/other/a.txt", false));
            Assert.Contains("is not within share", e.Message);
        }
    }
}
