using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.tws;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
using Galtarix.PRINOLOR.ImportConnector.Startup.Commands;
using Microsoft.Win32;
using Xunit;
using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

namespace Galtarix.Prinolor.CalreMex.Tests;

[Collection("Env")]
public partial class ConnectorTests
{
	static ConnectorTests() => Directory.Exists(Env.Root);

	private static XElement[] Batches() => Directory.Exists(Path.Combine(Env.Server, "Batches"))
		? Directory.GetFiles(Path.Combine(Env.Server, "Batches"), "batch.xml", SearchOption.AllDirectories).Select(XElement.Load).ToArray()
		: new XElement[0];

	internal static void AddMessage(string root, string id, string service, string number, string subject)
	{
		string folder = Directory.CreateDirectory(Path.Combine(root, "queues", "CAPTURE", id)).FullName;
		new XElement("Message", new XElement("MessageEntry",
			new XElement("General", new XElement("MessageID", id), new XElement("Subject", subject)),
			new XElement("Routing", new XElement("RecipientString", number)),
			new XElement("Originator", new XElement("Address", new XElement("Service", "FAX"), new XElement("Number", "0711"))),
			new XElement("Recipient", new XElement("Address", new XElement("Service", service), new XElement("Number", number))))).Save(Path.Combine(folder, "header.xml"));
		Env.WriteTiff(Path.Combine(folder, "page.tif"));
	}

	// J1 + J6 (+ J7, J9): a message per destination is polled, imported into a closed batch with its fields mapped and confirmed;
	// one no rule matches goes to the default destination; one still queued at the stop is delayed with the code's break code.
	[Fact]
	public void Tcsrv_ImportsMessagesIntoClosedBatchesAndConfirmsThem()
	{
		string messages = Path.Combine(Env.Root, "msgs");
		AddMessage(messages, "m1", "FAX", "0049301", "Fax");
		AddMessage(messages, "m2", "EMAIL", "555123", "Order 7");
		AddMessage(messages, "m3", "SMS", "7777", "Note");
		AddMessage(messages, "m4", "SMS", "666", "Held");
		var server = Env.Start(Path.Combine(Env.Bin, "PrinolorServer.exe"), Env.Port + " \"" + messages + "\"", Env.Root);
		var connector = Env.Start(Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), "TCSRV CaptureConnector", Env.ConnectorBin);
		string confirmations = Path.Combine(messages, "confirmations.txt");
		try
		{
			Assert.True(Env.WaitFor(() => File.Exists(confirmations) && File.ReadAllLines(confirmations).Length >= 3 && Directory.GetFiles(Env.Locks).Length > 0, 90));
			// J7: instance 0 hosts the web service at http://<host>:<port>/PRINOLOR
			var ws = new importPortTypeClient(new System.ServiceModel.BasicHttpBinding(),
				new System.ServiceModel.EndpointAddress("http://" + System.Net.Dns.GetHostName() + ":" + Env.WsPort + "/PRINOLOR"));
			Assert.Equal(new[] { "Test" }, ws.GetConnectionNames(new byte[0], ""));
			File.WriteAllText(Path.Combine(Env.Root, "CaptureConnector.stop"), "");
			Assert.True(connector.WaitForExit(60000));
		}
		finally
		{
			if (!connector.HasExited) connector.Kill();
			server.StandardInput.WriteLine("stop");
			if (!server.WaitForExit(10000)) server.Kill();
		}

		string[] lines = File.ReadAllLines(confirmations);
		Assert.Contains(lines, l => l.Contains("CAPTURE/m1\tAT_NEXT_NODE"));
		Assert.Contains(lines, l => l.Contains("CAPTURE/m2\tOK"));
		Assert.Contains(lines, l => l.Contains("CAPTURE/m4\tDELAY\t" + (int)eBreakCodes.ENGINE_BUSY + "\tDelayed due to shutdown."));
		Assert.Contains(lines, l => l.Contains("CAPTURE/m3\tAT_NEXT_NODE"));
		Assert.Equal("Closed", (string)Batches().Single(b => (string)b.Element("Document")?.Attribute("FormType") == "CreditNote").Attribute("State"));
		XElement fax = Batches().Single(b => (string)b.Attribute("BatchClass") == "Faxes");
		Assert.Equal("Closed", (string)fax.Attribute("State"));
		Assert.Equal("Fax", (string)fax.Element("Document").Attribute("FormType"));
		// J9: the rendered message XML comes first, as PDF and TIFF (AltovaXML, docconv), then the fax page
		Assert.Equal(new[] { "xml.pdf", "xml.tif", "page.tif" },
			fax.Element("Document").Elements("Page").Select(p => Path.GetFileName(((string)p.Attribute("OriginalFileName")).Replace('\\', '/'))));
		XElement invoice = Batches().Single(b => b.Descendants("IndexField").Any(f => (string)f.Attribute("Value") == "m2"));
		Assert.Equal("Closed", (string)invoice.Attribute("State"));
		Assert.Single(invoice.Element("Document").Elements("Page"));
		Assert.Equal("0711", (string)invoice.Element("BatchField").Attribute("Value"));
		Assert.Empty(Directory.GetFiles(Env.Locks));
	}

	// J2 + J3 + J4: the master (DEBUG, or the service under mono-service) starts worker 0, which refuses to start without a
	// licence and logs it; the master then stops (-1: no instance running).
	[Theory]
	[InlineData("mono", "", "DEBUG")]
	[InlineData("mono-service", "--no-daemon -m:KIC-ED-KCPlugIn -l:svc.lock", "")]
	public void Master_WorkerStopsWithStartupErrorWhenTheLicenceIsRefused(string host, string options, string mode)
	{
		const string brand = @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn";
		using (RegistryKey old = Registry.LocalMachine.CreateSubKey(brand))
			old.DeleteValue("LastErrorDescription", false);
		var master = Env.Start(Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), mode, Env.ConnectorBin, options.Replace("svc.lock", Path.Combine(Env.Root, "svc.lock")), host);
		master.StandardInput.WriteLine("s");
		bool exited = master.WaitForExit(90000);
		if (!exited) master.Kill();
		Assert.True(exited);
		Assert.Equal(255, master.ExitCode);
		using RegistryKey key = Registry.LocalMachine.OpenSubKey(brand);
		Assert.Equal("The connector cannot start because initializing the license failed.", key.GetValue("LastErrorDescription"));
	}

	private class Processor : IMessageProcessor
	{
		private readonly DestinationConfig _config;
		public Processor(DestinationConfig config) { _config = config; }
		public DestinationConfig GetConfig() => _config;
		public ProcessMessageResult Process(List<Message> queue) => null;
		public string GetLastError() => null;
		public bool IsConfigurationOk() => true;
		public bool StartupConfigCheck() => true;
		public bool HasStopSignal() => false;
		public bool HasConfigErrors() => false;
		public IMessageQueue GetQueue() => null;
		public object GetScript(scriptType type) => null;
	}

	[Theory]
	[InlineData("FAX", "0049301", "Faxes")]     // right wildcard
	[InlineData("EMAIL", "555123", "Invoices")] // any service, left wildcard
	[InlineData("sms", "777", "Faxes")]         // exact, case ignored
	[InlineData("SMS", "7777", "Other")]        // no rule: default destination
	[InlineData("FAX", "49301", "Other")]
	public void DestinationLookup_FirstMatchingRuleElseDefault(string service, string address, string destination)
	{
		ConfigInfo config = Env.Config();
		var pool = config.Destinations.Select(d => (IMessageProcessor)new Processor(d)).ToList();
		var lookup = new DestinationLookup("", address, service, null, null, config.Connections[0], pool, "subject", "origin");
		Assert.Equal(destination, lookup.GetDestination().GetConfig().DestinationName);
	}

	[Fact]
	public void CreateBatch_TakesTheMessageNameAndFallsBackToTheClassPatternOnADuplicate()
	{
		ConfigInfo config = Env.Config();
		var importer = new GaltarixCaptureImportWrapper(9);
		Assert.True(importer.Login("admin", "Galtarix1"));
		var msg = new Message { BatchName = "Order batch " + Guid.NewGuid().ToString("N") };
		Assert.True(new CreateBatchCommand(importer, config.Destinations[0], "Invoices", 5, new List<Message> { msg }, null).Execute());
		Assert.Equal(msg.BatchName, importer.GetBatchName());
		Assert.True(importer.CloseBatch());

		var again = new Message { BatchName = msg.BatchName };
		Assert.True(new CreateBatchCommand(importer, config.Destinations[0], "Invoices", 5, new List<Message> { again }, null).Execute());
		Assert.Equal("Invoices " + importer.GetBatchId(), again.BatchName);
		importer.DeleteBatch();
		importer.Logout();
		Assert.DoesNotContain(Batches(), b => (string)b.Attribute("Name") == again.BatchName);
	}

	// The generic XML import: batch fields, document index fields and table rows from the mapped XML.
	[Fact]
	public void XmlAutoImport_FillsBatchDocumentAndTableFieldsAndRejectsUnknownFields()
	{
		DestinationConfig config = Env.Config().Destinations[0];
		var importer = new GaltarixCaptureImportWrapper(8);
		Assert.True(importer.Login("admin", "Galtarix1"));
		bool exists = false;
		Assert.True(importer.CreateBatch("Invoices", "", 1, ref exists));
		string row(string item) => "<TableRow><IndexFields><IndexField Name='Item' Value='" + item + "'/></IndexFields></TableRow>";
		var msg = new Message();
		msg.OutputMappedXml.LoadXml("<Batch><BatchFields><BatchField Name='Source' Value='fax'/></BatchFields><Documents><Document FormTypeName='Invoice'>" +
			"<IndexFields><IndexField Name='InvoiceNumber' Value='INV-1'/></IndexFields><Tables><Table Name='Lines'><TableRows>" + row("Pen") + row("Ink") +
			"</TableRows></Table></Tables></Document></Documents></Batch>");
		Assert.True(new ImportAutoXmlFields(importer, 1, config, msg, null, false, false, null, false).Execute());
		string name = importer.GetBatchName();
		Assert.True(importer.CloseBatch());
		XElement batch = Batches().Single(b => (string)b.Attribute("Name") == name);
		Assert.Equal("fax", (string)batch.Element("BatchField").Attribute("Value"));
		Assert.Equal("INV-1", (string)batch.Element("Document").Element("IndexField").Attribute("Value"));
		Assert.Equal(new[] { "Pen", "Ink" }, batch.Descendants("TableRow").Select(r => (string)r.Element("IndexField").Attribute("Value")));

		config.MsgImportMode = eMsgImportMode.RejectMsgAtBeginning;
		Assert.True(importer.CreateBatch("Invoices", "", 1, ref exists));
		var bad = new Message();
		bad.OutputMappedXml.LoadXml("<Batch><BatchFields><BatchField Name='Unknown' Value='x'/></BatchFields></Batch>");
		Assert.False(new ImportAutoXmlFields(importer, 1, config, bad, null, false, false, null, false).Execute());
		Assert.Equal(eMessageStatus.DoReject, bad.ConfirmStatus);
		Assert.Equal(GaltarixCaptureCommandBase.ResolveErrorCode(GaltarixCaptureCommandBase.MESSAGE_ERROR_BATCH_FIELD_MAPPING_FAILED), bad.ConfirmStatusDescription);
		importer.DeleteBatch();
		importer.Logout();
	}

	[Fact]
	public void MessageQueue_ReleasesABatchClassWhenFull()
	{
		var config = new DestinationConfig { BatchSize = 2, BatchTimeOutSecnods = 300, DestinationName = "Q" };
		var command = new InitMessageQueueCommand(config);
		Assert.True(command.Execute());
		var queue = (IMessageQueue)command.GetResult();
		queue.QueueMessage(new Message { BatchClassName = "A", MessageId = "1" });
		queue.QueueMessage(new Message { BatchClassName = "B", MessageId = "2" });
		queue.QueueMessage(new Message { BatchClassName = "A", MessageId = "1" }); // redelivered: dropped
		Assert.False(queue.HasExpired("A"));
		queue.QueueMessage(new Message { BatchClassName = "A", MessageId = "3" });
		Assert.True(queue.HasExpired("A"));
		Assert.False(queue.HasExpired("B"));
		Assert.Throws<ArgumentException>(() => queue.QueueMessage(new Message { BatchClassName = "A", MessageId = "4" }));
		queue.Reset("A");
		Assert.Empty(queue.GetBatchClassMsgQueue("A"));
		Assert.Equal(3 - 2, queue.GetMessageCount());
	}

	[Theory]
	[InlineData(eMessageStatus.DoConfirm, ConfirmMessageStatus.OK)]
	[InlineData(eMessageStatus.DoIgnore, ConfirmMessageStatus.OK)]
	[InlineData(eMessageStatus.DoNextNode, ConfirmMessageStatus.AT_NEXT_NODE)]
	[InlineData(eMessageStatus.DoReject, ConfirmMessageStatus.REJECT)]
	[InlineData(eMessageStatus.DoDelay, ConfirmMessageStatus.DELAY)]
	[InlineData(eMessageStatus.RETREIVAL_INIT_FAILED, ConfirmMessageStatus.DELAY)]
	[InlineData(eMessageStatus.ContentDownloaded, ConfirmMessageStatus.DELAY)]
	public void ConfirmStatus_FollowsTheMessageState(eMessageStatus state, ConfirmMessageStatus expected)
	{
		var msg = new Message { ConfirmStatus = state, DelayBreakCode = 4 };
		Assert.Equal(expected, CommonMessageProvider.GetConfirmStatus(msg, out int breakCode));
		Assert.Equal(4, breakCode);
	}

	[Fact]
	public void ConfirmMessage_ThatFailsIsKeptForRetryAndMarkedInTheLockStore()
	{
		ConfigInfo config = Env.Config();
		LockStoreFactory.SetConfig(config);
		ConnectionConfig connection = config.Connections[0];
		connection.TwsUrl = "http://127.0.0.1:1";
		var provider = new CommonMessageProvider(config, connection, new TWSLicenseProvider());
		var msg = new Message { TransferID = "T" + Guid.NewGuid().ToString("N"), Correlation = new byte[] { 1 } };
		ILockStore store = LockStoreFactory.GetLockStore(connection.Id);
		Assert.True(store.LockMessage(msg));
		msg.SetConfirmed("imported");
		provider.ConfirmMessage(msg);
		Assert.True(msg.RetryConfirm);
		Assert.Equal(eMessageStatus.DoConfirm, msg.ConfirmStatus);
		Assert.Equal((int)MessageLockStatus.ConfirmRetry, store.GetMessageInfo(msg.TransferID).LockStatus);
		store.DeleteLock(msg.TransferID);
	}

	[Fact]
	public void RetrieveMessage_ThatFailsIsDelayedWithTheBrandsBreakCode()
	{
		ConnectionConfig connection = Env.Config().Connections[0];
		connection.TwsUrl = "http://127.0.0.1:1";
		var msg = new Message { MessageId = "m", Correlation = new byte[] { 1 } };
		new CommonMessageProvider(Env.Config(), connection, new TWSLicenseProvider()).RetreiveMessage(msg, null);
		Assert.Equal(eMessageStatus.RETREIVAL_INIT_FAILED, msg.ConfirmStatus);
		Assert.Equal(ConfirmMessageStatus.DELAY, CommonMessageProvider.GetConfirmStatus(msg, out int breakCode));
		Assert.Equal(4, breakCode); // PRINOLOR brand; 5 (ForViewMessageException) for AEFI
	}

	// The test config keeps OK locks for 0 minutes and locks of messages in work for 60.
	[Fact]
	public void LockDeleteWorker_DeletesExpiredLocksOnly()
	{
		ConfigInfo config = Env.Config();
		var worker = new LockDeleteWorker(config);
		ILockStore store = LockStoreFactory.GetLockStore(-100);
		var ok = new Message { TransferID = "ok" + Guid.NewGuid().ToString("N"), Correlation = new byte[] { 1 } };
		var inWork = new Message { TransferID = "rec" + Guid.NewGuid().ToString("N"), Correlation = new byte[] { 2 } };
		foreach (Message m in new[] { ok, inWork })
			Assert.True(store.LockMessage(m));
		store.UpdateMessageStatus(inWork.TransferID, MessageLockStatus.Received);
		store.FreeMessage(ok.TransferID);
		store.FreeMessage(inWork.TransferID);

		typeof(LockDeleteWorker).GetMethod("CheckDeleteLockFiles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(worker, null);

		Assert.False(File.Exists(Path.Combine(Env.Locks, ok.TransferID)));
		Assert.True(File.Exists(Path.Combine(Env.Locks, inWork.TransferID)));
		store.DeleteLock(inWork.TransferID);
	}

	// Operating time: only the time of day counts; a start after the end spans midnight.
	[Theory]
	[InlineData(-60, 60, true)]
	[InlineData(60, 120, false)]
	[InlineData(120, 60, true)]
	public void OperatingTime_IsTheWindowAroundNow(int startMinutes, int endMinutes, bool expected)
	{
		DateTime at(int minutes) => DateTime.Today.AddMinutes((DateTime.Now.TimeOfDay.TotalMinutes + minutes + 1440) % 1440);
		var connection = new ConnectionConfig { UseOperatingTime = true, OperatingTimeStart = at(startMinutes), OperatinTimeEnd = at(endMinutes) };
		var monitor = new MessageMonitor(connection, null, null, null, 0);
		Assert.Equal(expected, typeof(MessageMonitor).GetMethod("IsOperatingTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(monitor, null));
	}

	[Fact]
	public void StartupConfigCheck_FailsForAClassTheCatalogDoesNotPublish()
	{
		ConfigInfo config = Env.Config();
		ImporterRegistry.SetConfig(config);
		DestinationConfig destination = config.Destinations[0];
		var queue = new InitMessageQueueCommand(destination);
		Assert.True(queue.Execute());
		var valid = new GaltarixCaptureMessageProcessor(config.Connections[0], destination, null, null, null, (IMessageQueue)queue.GetResult());
		Assert.True(valid.StartupConfigCheck(), valid.GetLastError());
		destination.BatchClass = "Retired";
		var processor = new GaltarixCaptureMessageProcessor(config.Connections[0], destination, null, null, null, (IMessageQueue)queue.GetResult());
		Assert.False(processor.StartupConfigCheck());
		Assert.Contains("Configured batch class does not exist", processor.GetLastError());
	}
}
