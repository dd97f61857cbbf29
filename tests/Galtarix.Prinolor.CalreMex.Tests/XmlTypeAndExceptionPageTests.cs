using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Galtarix.Prinolor.CalreMex.Tests;

[Collection("Env")]
public class XmlTypeAndExceptionPageTests
{
	// TCSRV: a message whose root XML is a urn:example:po PurchaseOrder goes by the XML-type rule to Orders; Orders converts
	// without XML rendering, so the root XML fails conversion and is imported after the exception page, then the fax page.
	[Fact]
	public void Tcsrv_XmlTypeRulePicksItsDestinationAndAFailedConversionGetsTheExceptionPage()
	{
		string messages = Path.Combine(Env.Root, "xmltype");
		ConnectorTests.AddMessage(messages, "x1", "FAX", "0711 999", "Order");
		string header = Path.Combine(messages, "queues", "CAPTURE", "x1", "header.xml");
		XElement message = XElement.Load(header);
		message.Element("MessageEntry").Add(new XElement("RootXml", new XElement(XName.Get("PurchaseOrder", "urn:example:po"), new XElement(XName.Get("Number", "urn:example:po"), "PO-7"))));
		message.Save(header);
		string batches = Path.Combine(Env.Server, "Batches");
		string[] before = Directory.Exists(batches) ? Directory.GetDirectories(batches) : new string[0];
		var server = Env.Start(Path.Combine(Env.Bin, "PrinolorServer.exe"), Env.Port + " \"" + messages + "\"", Env.Root);
		var connector = Env.Start(Path.Combine(Env.ConnectorBin, "Galtarix.Prinolor.CalreMex.exe"), "TCSRV XmlTypes", Env.ConnectorBin);
		string confirmations = Path.Combine(messages, "confirmations.txt");
		try
		{
			Assert.True(Env.WaitFor(() => File.Exists(confirmations), 90));
			File.WriteAllText(Path.Combine(Env.Root, "XmlTypes.stop"), "");
			Assert.True(connector.WaitForExit(60000));
		}
		finally
		{
			if (!connector.HasExited) connector.Kill();
			server.StandardInput.WriteLine("stop");
			if (!server.WaitForExit(10000)) server.Kill();
		}

		Assert.Contains("CAPTURE/x1\tAT_NEXT_NODE", File.ReadAllText(confirmations));
		XElement batch = XElement.Load(Path.Combine(Directory.GetDirectories(batches).Except(before).Single(), "batch.xml"));
		Assert.Equal("Supplier", (string)batch.Element("Folder").Attribute("FolderClass")); // Orders; the default destination has none
		Assert.Equal(new[] { "Exception.tif", "RootXml.xml", "page.tif" },
			batch.Descendants("Page").Select(p => Path.GetFileName(((string)p.Attribute("OriginalFileName")).Replace('\\', '/'))));
	}
}
