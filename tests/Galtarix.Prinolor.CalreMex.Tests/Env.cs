using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galtarix.Prinolor.CalreMex.Tests;

/// <summary>
/// One temp folder per test run: Mono registry, connector settings (test config, MessageHeader.xsd),
/// a copy of the capture server stand-in, lock store and logs. The README setup step writes the same
/// registry values. The in-process tests run the PRINOLOR brand.
/// </summary>
/// <summary>Removes the temp folder after the tests.</summary>
public sealed class EnvCleanup : IDisposable
{
	public void Dispose()
	{
		try { Directory.Delete(Env.Root, true); } catch (IOException) { }
	}
}

/// <summary>The test classes share the temp folder, which goes after the last of them.</summary>
[CollectionDefinition("Env")]
public class EnvCollection : ICollectionFixture<EnvCleanup> { }

internal static class Env
{
	public static readonly string Root = Path.Combine(Path.GetTempPath(), "calremex_" + Guid.NewGuid().ToString("N"));
	public static readonly int Port = FreePort();
	public static readonly int WsPort = FreePort();
	public static string Conf => Path.Combine(Root, "conf");
	public static string Server => Path.Combine(Root, "cap");
	public static string Locks => Path.Combine(Root, "locks");
	public static string Bin => AppDomain.CurrentDomain.BaseDirectory;
	// The connector runs in its own output folder, beside its exe.config and appDefault.config.
	public static string ConnectorBin => Path.GetFullPath(Path.Combine(Bin, "../../../../../Galtarix.Prinolor.CalreMex/bin/Debug/net48"));

	static Env()
	{
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "reg"));
		Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
		Environment.SetEnvironmentVariable("TCIPC_DIR", Root);
		Copy(Path.Combine(Bin, "CaptureServer"), Server);
		Copy(Path.Combine(Bin, "conf"), Conf);
		string config = Path.Combine(Conf, "PRINOLORConnector2.xml");
		File.WriteAllText(config, File.ReadAllText(config).Replace("WSPORT", WsPort.ToString()).Replace("PORT", Port.ToString())
			.Replace("LOGS", Path.Combine(Root, "logs")).Replace("LOCKS", Locks));
		Directory.CreateDirectory(Locks);
		foreach (string brand in new[] { @"SOFTWARE\Obdera\CaptureConnector", @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn" })
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(brand))
			{
				key.SetValue("ConfigPath", Conf);
				key.SetValue("SchemasPath", Path.Combine(Conf, "Schemas"));
			}
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
		{
			key.SetValue("ServerPath", Server);
			key.SetValue("ExePath", Bin);
		}
		BrandProviderRegistry.IsPRINOLOR = true;
	}

	public static ConfigInfo Config() => ConfigInfo.Load();

	public static Process Start(string exe, string args, string dir, string options = "", string host = "mono")
	{
		var info = new ProcessStartInfo(host, options + " \"" + exe + "\" " + args)
		{ WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		Process p = Process.Start(info);
		p.OutputDataReceived += (s, e) => { };
		p.ErrorDataReceived += (s, e) => { };
		p.BeginOutputReadLine();
		p.BeginErrorReadLine();
		return p;
	}

	public static bool WaitFor(Func<bool> condition, int seconds)
	{
		for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; System.Threading.Thread.Sleep(250))
			if (condition()) return true;
		return condition();
	}

	// An 8x8 bilevel TIFF page.
	public static void WriteTiff(string path)
	{
		using var w = new BinaryWriter(File.Create(path));
		w.Write(new byte[] { 0x49, 0x49, 42, 0 });
		w.Write(8);
		ushort[][] tags = { new ushort[] { 256, 3, 8 }, new ushort[] { 257, 3, 8 }, new ushort[] { 258, 3, 1 }, new ushort[] { 259, 3, 1 },
			new ushort[] { 262, 3, 0 }, new ushort[] { 273, 4, 8 + 2 + 9 * 12 + 4 }, new ushort[] { 277, 3, 1 }, new ushort[] { 278, 3, 8 }, new ushort[] { 279, 4, 8 } };
		w.Write((ushort)tags.Length);
		foreach (ushort[] t in tags) { w.Write(t[0]); w.Write(t[1]); w.Write(1); w.Write((uint)t[2]); }
		w.Write(0);
		w.Write(new byte[8]);
	}

	private static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	private static void Copy(string source, string target)
	{
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string to = target + file.Substring(source.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to, true);
		}
	}
}
