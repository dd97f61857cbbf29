using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtarix.ACFaxShare.ACPublishedMetadata;
using Xunit;

namespace Galtarix.ACFaxShare.Tests;

/// <summary>
/// Reads a temp copy of the capture server stand-in (stubs/CaptureServer); no registry use.
/// </summary>
public class PublishedMetadataConcurrencyTests : IDisposable
{
	private readonly string _server = Path.Combine(Path.GetTempPath(), "acsrvC_" + Guid.NewGuid().ToString("N"));

	public PublishedMetadataConcurrencyTests()
	{
		string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaptureServer");
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = _server + file.Substring(source.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
	}

	public void Dispose() => Directory.Delete(_server, true);

	[Fact]
	public void BatchClassesAssignedToUser_FirstQueryFromSeveralThreadsAtOnce()
	{
		// The import connections of 008 share one metadata object (ACMetadataWrapper), each on its own thread.
		for (int round = 0; round < 20; round++)
		{
			IPublishedMetadata meta = IPublishedMetadataFactory.GetIPublishedMetadataViaXML();
			Assert.True(meta.RefreshData(_server, Path.Combine(_server, "signal")));
			using var start = new Barrier(8);
			Task<int>[] queries = Enumerable.Range(0, 8).Select(_ => Task.Factory.StartNew(() =>
			{
				start.SignalAndWait();
				return meta.GetAllPublishedBatchClassesAssignedToUser("admin").Length;
			}, TaskCreationOptions.LongRunning)).ToArray();
			Assert.All(queries, q => Assert.Equal(2, q.Result));
		}
	}
}
