using System.IO;
using Xunit;

namespace Galtarix.Prinolor.CalreMex.Tests;

[Collection("Env")]
public class LicenceInstanceTests
{
	// KIC brand with two instances and a message waiting: every worker stops at the refused licence, so DEBUG ends with -1
	// and nothing is imported; a worker started by hand as instance 1 stops with the licence error too.
	[Fact]
	public void EveryInstanceStopsAtTheRefusedLicence()
	{
		string kic = Path.Combine(Env.Conf, "KIC-ED-KCPlugIn.xml"), sample = File.ReadAllText(kic);
		string messages = Path.Combine(Env.Root, "kic"), logs = Path.Combine(Env.Root, "kiclogs");
		ConnectorTests.AddMessage(messages, "k1", "FAX", "0711", "Fax");
		File.WriteAllText(kic, sample.Replace("127.0.0.1:25086", "127.0.0.1:" + Env.Port).Replace("<QueueList />", "<QueueList><string>CAPTURE</string></QueueList>")
			.Replace("<CaptureUserId />", "<CaptureUserId>admin</CaptureUserId>").Replace("<CapturePassword />", "<CapturePassword>AmG+dC5y13ig</CapturePassword>")
			.Replace("<CustomLogFilePath />", "<CustomLogFilePath>" + logs + "</CustomLogFilePath>").Replace("<PollIntervalSeconds>60", "<PollIntervalSeconds>1")
			.Replace("<LanguageId>", "<InstanceConfiguration><Count>2</Count></InstanceConfiguration><LanguageId>"));
		string exe = Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), log = Path.Combine(logs, "KCPlugIn", "Log", "KIC_ED_Connector-0001.log");
		var server = Env.Start(Path.Combine(Env.Bin, "PrinolorServer.exe"), Env.Port + " \"" + messages + "\"", Env.Root);
		var master = Env.Start(exe, "DEBUG", Env.ConnectorBin);
		System.Diagnostics.Process worker = null;
		try
		{
			Assert.True(master.WaitForExit(90000));
			Assert.Equal(255, master.ExitCode);
			File.Delete(log);
			worker = Env.Start(exe, "SLAVE instance=1", Env.ConnectorBin);
			Assert.True(Env.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("(Instance=1) The connector cannot start because initializing the license failed."), 60));
		}
		finally
		{
			File.WriteAllText(kic, sample);
			if (!master.HasExited) master.Kill();
			if (worker != null && !worker.HasExited) worker.Kill();
			server.StandardInput.WriteLine("stop");
			if (!server.WaitForExit(10000)) server.Kill();
		}
		Assert.False(File.Exists(Path.Combine(messages, "confirmations.txt")));
	}
}
