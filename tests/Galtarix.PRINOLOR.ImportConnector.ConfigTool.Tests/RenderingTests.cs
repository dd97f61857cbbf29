using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class RenderingTests
{
	static RenderingTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void RenderingTest_SampleThroughTheXsltAndTheServersConverter_GivesATiffThatOpens()
	{
		string folder = Path.Combine(Tool.Root, "render");
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "input.xml"), "<Order><Number>4711</Number></Order>");
		File.WriteAllText(Path.Combine(folder, "Render.xslt"), "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
			"<xsl:output method='text'/><xsl:template match='/'>{\\rtf1 Order <xsl:value-of select='Order/Number'/>}</xsl:template></xsl:stylesheet>");
		string tiff = null, log = null;
		File.Delete(Tool.Opened);
		Ui.Run(() =>
		{
			var dialog = new frmXmlRenderingTest(Tool.Saved());
			dialog.Arguments.XmlFile = Path.Combine(folder, "input.xml");
			dialog.Arguments.XsltFile = Path.Combine(folder, "Render.xslt");
			dialog.Arguments.ConversionDetails = new docconv.ConversionDetailsType { ImageResolution = 200 };
			Ui.Open(dialog);
			Ui.Click(dialog, "btnStart");
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!Ui.Get<Button>(dialog, "btnClose").Enabled && DateTime.Now < end)
				Application.DoEvents();
			tiff = (string)Ui.Field(dialog, "convertedFilePath");
			log = Ui.Get<TextBox>(dialog, "textBox1").Text;
		});

		Assert.True(File.Exists(tiff), log + string.Join("|", Ui.Messages));
		Assert.StartsWith("II*", File.ReadAllText(tiff));
		Assert.Empty(Ui.Messages);
		for (int i = 0; i < 50 && !File.Exists(Tool.Opened); i++)
			System.Threading.Thread.Sleep(100);
		Assert.Contains(tiff, File.ReadAllText(Tool.Opened));
	}
}
