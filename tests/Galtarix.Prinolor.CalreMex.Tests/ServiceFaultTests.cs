using System;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text.RegularExpressions;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.tws;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
using Microsoft.Win32;
using Xunit;

namespace Galtarix.Prinolor.CalreMex.Tests;

[Collection("Env")]
public class ServiceFaultTests
{
	// KcPluginWSServer: PercLimitOfConvErr is the highest conversion error rate that still passes.
	[Fact]
	public void TestConversionErrors_FailsOnlyWhenTheErrorRateIsAboveTheLimit()
	{
		string connection = "Conv" + Guid.NewGuid().ToString("N");
		MessageStatistics stats = MessageStatistics.CreateInstance();
		stats.PushMessageData(connection + "1", connection, MessageStatistics.ErrorType.DocConversionError);
		for (int i = 2; i <= 4; i++)
			stats.PushMessageData(connection + i, connection, MessageStatistics.ErrorType.ErrorNone);
		TestConversionErrorsResponse Test() => new KcPluginWSServer().TestConversionErrors(new TestConversionErrorsInput(null,
			new TestConversionErrors { ConnectionName = connection, MinMessageCount = "1", TimeRange = "60", PercLimitOfConvErr = "50" })).TestConversionErrorsResponse;
		Assert.Equal(TestConversionErrorsResponseTestResult.Success, Test().TestResult); // 1 of 4: 25 %
		for (int i = 5; i <= 7; i++)
			stats.PushMessageData(connection + i, connection, MessageStatistics.ErrorType.DocConversionError);
		Assert.Equal(TestConversionErrorsResponseTestResult.Fail, Test().TestResult);    // 4 of 7: 57 %
	}

	// TWSMessageProvider: a recipient without routing information is mapped instead of failing the retrieval.
	[Fact]
	public void AddFields_MapsARecipientThatHasNoRouting()
	{
		ConfigInfo config = Env.Config();
		var provider = new TWSMessageProvider(config, config.Connections[0]);
		var message = new Message { MessageId = "m", Correlation = new byte[] { 1 }, QueueName = "CAPTURE" };
		var entry = new MessageEntryType { Correlation = new byte[] { 1 }, General = new MessageEntryGeneralType(), Reception = new MessageEntryReceptionType(),
			Delivery = new MessageEntryDeliveryType(), Recipient = new RecipientType { Name = "Sales", Company = "ACME" } };
		typeof(TWSMessageProvider).GetMethod("AddFields", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(provider, new object[] { message, new ViewMessageResponse { MessageEntry = entry } });
		Assert.Equal("ACME", message.Fields[BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_COMPANY]);
	}

	// LockDeleteWorker: a confirm-state lock whose correlation cannot be decoded is released, not kept for the process' life.
	[Fact]
	public void LockDeleteWorker_ReleasesAConfirmLockWithAnUnreadableCorrelation()
	{
		ConfigInfo config = Env.Config();
		config.LockStoreAllowDeleteWorkerConfirmation = true;
		var worker = new LockDeleteWorker(config);
		ILockStore store = LockStoreFactory.GetLockStore(config.Connections[0].Id);
		var msg = new Message { TransferID = "corr" + Guid.NewGuid().ToString("N"), Correlation = new byte[] { 1 } };
		string file = Path.Combine(Env.Locks, msg.TransferID);
		try
		{
			Assert.True(store.LockMessage(msg));
			store.UpdateMessageStatus(msg.TransferID, MessageLockStatus.ConfirmRetry);
			store.FreeMessage(msg.TransferID);
			File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<Correlation>[^<]*</Correlation>", "<Correlation>%%%%</Correlation>"));
			Assert.Contains("%%%%", File.ReadAllText(file));

			typeof(LockDeleteWorker).GetMethod("CheckDeleteLockFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(worker, null);

			Assert.True(store.LockMessage(msg.TransferID));
			store.DeleteLock(msg.TransferID);
		}
		finally
		{
			File.Delete(file);
		}
	}

	// Program: with a configuration that cannot be read, DEBUG goes on to the master's own startup check, which ends
	// the process with -1 (no instance running), instead of stopping at once on a null configuration.
	[Fact]
	public void Debug_WithAnUnreadableConfigurationStopsAsNoInstanceIsRunning()
	{
		const string brand = @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn";
		string conf = Directory.CreateDirectory(Path.Combine(Env.Root, "badconf")).FullName;
		File.WriteAllText(Path.Combine(conf, "KIC-ED-KCPlugIn.xml"), "<PRINOLOR Version=\"2.5\"><ConnectionConfigurations>");
		File.Copy(Path.Combine(Env.Conf, "MessageHeader.xsd"), Path.Combine(conf, "MessageHeader.xsd"), true);
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(brand))
			key.SetValue("ConfigPath", conf);
		try
		{
			var master = Env.Start(Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), "DEBUG", Env.ConnectorBin);
			master.StandardInput.WriteLine("s");
			bool exited = master.WaitForExit(60000);
			if (!exited) master.Kill();
			Assert.True(exited);
			Assert.Equal(255, master.ExitCode);
		}
		finally
		{
			using RegistryKey key = Registry.LocalMachine.CreateSubKey(brand);
			key.SetValue("ConfigPath", Env.Conf);
		}
	}

	// MessageMonitor: r1's reroute script sends it to a destination whose document script cannot load; r1 stays with its
	// own destination (Held, two messages a batch), and the connection goes on to r2, which fills the batch.
	[Fact]
	public void Tcsrv_AChangeToADestinationThatCannotLoadKeepsTheMessagesDestination()
	{
		string config = Path.Combine(Env.Conf, "PRINOLORConnector2.xml"), sample = File.ReadAllText(config);
		string messages = Path.Combine(Env.Root, "reroute"), script = Path.Combine(Env.Root, "reroute.cs");
		File.WriteAllText(script, "using Galtarix.PRINOLOR.ImportConnector.Messages;\n public class Route : Galtarix.PRINOLOR.ImportConnector.Config.ReRoutingScript {" +
			" public override eMessageScriptCode ReRoute(Message message, object extension) { if (message.MessageId != \"r1\") return eMessageScriptCode.Continue;" +
			" ChangeDestination(message, \"Broken\"); return eMessageScriptCode.DESTINATIONCHANGE; } }");
		File.WriteAllText(config, sample.Replace("<DestinationName>Held</DestinationName>", "<DestinationName>Held</DestinationName><reRouteScriptPath>" + script + "</reRouteScriptPath>")
			.Replace("</DestinationConfigurations>", "<DestinationConfig><Id>6</Id><DestinationName>Broken</DestinationName><BatchSize>1</BatchSize><DocumentScriptPath>missing.cs</DocumentScriptPath></DestinationConfig></DestinationConfigurations>"));
		ConnectorTests.AddMessage(messages, "r1", "SMS", "666", "Moved");
		ConnectorTests.AddMessage(messages, "r2", "SMS", "666", "Stays");
		var server = Env.Start(Path.Combine(Env.Bin, "PrinolorServer.exe"), Env.Port + " \"" + messages + "\"", Env.Root);
		var connector = Env.Start(Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), "TCSRV Reroute", Env.ConnectorBin);
		string confirmations = Path.Combine(messages, "confirmations.txt");
		try
		{
			Env.WaitFor(() => File.Exists(confirmations) && File.ReadAllLines(confirmations).Length >= 2, 60);
		}
		finally
		{
			File.WriteAllText(Path.Combine(Env.Root, "Reroute.stop"), "");
			if (!connector.WaitForExit(60000)) connector.Kill();
			server.StandardInput.WriteLine("stop");
			if (!server.WaitForExit(10000)) server.Kill();
			File.WriteAllText(config, sample);
		}
		string lines = File.Exists(confirmations) ? File.ReadAllText(confirmations) : "";
		Assert.Contains("CAPTURE/r1\tAT_NEXT_NODE", lines);
		Assert.Contains("CAPTURE/r2\tAT_NEXT_NODE", lines);
	}

	// AEFImportConnector: a worker stopped before a master connected closes its pipe, so that the pipe thread, a foreground
	// thread, ends and the process can exit. (The worker here stops at startup: its only connection is inactive.)
	[Fact]
	public void StopInstance_ClosesThePipeNoMasterHasConnectedTo()
	{
		string config = Path.Combine(Env.Conf, "PRINOLORConnector2.xml"), sample = File.ReadAllText(config);
		var connector = new AEFImportConnector(9) { StartupMode = AEFImportConnector.EMode.Instance };
		File.WriteAllText(config, sample.Replace("<IsActive>true</IsActive>", "<IsActive>false</IsActive>"));
		try
		{
			connector.StartInstance();
		}
		finally
		{
			File.WriteAllText(config, sample);
		}
		FieldInfo pipe = typeof(AEFImportConnector).GetField("pipeServer", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True(Env.WaitFor(() => pipe.GetValue(connector) != null, 10));
		connector.StopInstance();
		using var master = new NamedPipeClientStream(".", "KICPIPE0009");
		Assert.Throws<TimeoutException>(() => master.Connect(1000));
	}
}
