using System;
using System.IO;
using System.Threading;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
using Xunit;
using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

namespace Galtarix.Prinolor.CalreMex.Tests;

// The message server stand-in as the connector's message provider and web service call it (same class, so that
// the temp folder the fixture removes outlives these tests).
public partial class ConnectorTests
{
	// A message server on the test connection's port with one message per header.xml in queue CAPTURE (m1, m2, ...).
	private static PrinolorServer.MessageServer Server(params string[] headers)
	{
		string root = Path.Combine(Env.Root, "ms" + Guid.NewGuid().ToString("N"));
		for (int i = 0; i < headers.Length; i++)
		{
			string folder = Directory.CreateDirectory(Path.Combine(root, "queues", "CAPTURE", "m" + (i + 1))).FullName;
			File.WriteAllText(Path.Combine(folder, "header.xml"), headers[i]);
			Env.WriteTiff(Path.Combine(folder, "page.tif"));
		}
		var server = new PrinolorServer.MessageServer(root, Env.Port);
		server.Start();
		return server;
	}

	private static TWSMessageProvider Provider()
	{
		ConfigInfo config = Env.Config();
		LockStoreFactory.SetConfig(config);
		return new TWSMessageProvider(config, config.Connections[0]);
	}

	// The message retrieved as the connector does it, then given back (DELAY) so that its lock goes.
	private static Message Retrieve(string entry)
	{
		using var server = Server("<Message><MessageEntry>" + entry + "</MessageEntry></Message>");
		TWSMessageProvider provider = Provider();
		Message message = provider.GetNextMessageHeader();
		provider.RetreiveMessage(message, null);
		provider.ConfirmMessage(message);
		return message;
	}

	[Fact]
	public void MessageServer_OffersADelayedMessageAgainAfterTheDelayAndTheRestOfTheQueueMeanwhile()
	{
		using var server = Server("<Message/>", "<Message/>");
		server.Store.DelaySeconds = 2;
		TWSMessageProvider provider = Provider();
		Message first = provider.GetNextMessageHeader();
		first.ConfirmStatus = eMessageStatus.DoDelay;
		provider.ConfirmMessage(first);
		Message second = provider.GetNextMessageHeader();
		Assert.Equal("m2", second.MessageId);
		provider.ConfirmMessage(second);
		Assert.Null(provider.GetNextMessageHeader());
		Thread.Sleep(2000);
		Message again = provider.GetNextMessageHeader();
		Assert.Equal("m1", again.MessageId);
		provider.ConfirmMessage(again);
	}

	[Fact]
	public void MessageServer_AnswersTheRoutingOfAMessageWithARecipient()
	{
		Message message = Retrieve("<Recipient><Name>Sales</Name><Address><Service>FAX</Service><Number>0049301</Number></Address></Recipient>");
		Assert.Equal("Sales", message.Fields[BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_NAME]);
	}

	[Fact]
	public void MessageServer_KeepsTheNamesAndNamespaceOfTheRootXml()
	{
		Message message = Retrieve("<RootXml><Order><Id>7</Id></Order></RootXml>");
		Assert.Equal("Order", message.XmlRootElement);
		Assert.Equal("", message.XmlNamespace);
	}

	// The web service's connection probe goes without credentials when the connection has no password.
	[Fact]
	public void GetConnection_ReportsAConnectionWithoutPasswordAsConnected()
	{
		using var server = Server();
		GetConnectionOutput output = new KcPluginWSServer().GetConnection(new GetConnectionInput(null, new GetConnection { ConnectionName = "Test" }));
		Assert.Equal("1", output.GetConnectionResponse.ConnectionState);
	}
}
