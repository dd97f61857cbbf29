using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class DesignerFilesTests
{
	static DesignerFilesTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void DesignerFiles_FromTheConfigurationTemplates_MatchTheirSchemas_PreviewRendersTheSample()
	{
		ConfigInfo configuration = Tool.Saved();
		DestinationConfig destination = configuration.Destinations.First();
		string folder = Path.Combine(Tool.Root, "Schemas", destination.FolderID);
		string image = null;
		File.Delete(Tool.Opened);
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditDestination(destination, configuration, XmlTypes.Load()));
			Ui.Get<RadioButton>(dialog, "rbXmlMappingGeneric").Checked = true;
			Ui.Get<CheckBox>(dialog, "chkRender").Checked = true;
			Ui.Call(dialog, "btnShowFilesForDesigner_Click", null, EventArgs.Empty);
			Ui.Call(dialog, "btnXsltRenderPreview_Click", null, EventArgs.Empty);
		}, preview =>
		{
			Ui.Click(preview, "btnStart");
			for (DateTime end = DateTime.Now.AddSeconds(30); !Ui.Get<Button>(preview, "btnClose").Enabled && DateTime.Now < end; )
				Application.DoEvents();
			image = File.ReadAllText((string)Ui.Field(preview, "convertedFilePath"));
			preview.Close();    // deletes the rendered files
		});

		Assert.Empty(Ui.Messages);
		Assert.Contains(folder, File.ReadAllText(Tool.Opened));
		Assert.All(new[] { "MapForce2011.mfd", "StyleVision2011.sps", "RenderDefault.xslt" }, f => Assert.True(File.Exists(Path.Combine(folder, f)), f));
		var problems = new List<string>();
		foreach (var (xml, xsd) in new[] { ("input.xml", "input.xsd"), ("Output.xml", "output.xsd") })
		{
			var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
			settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
			settings.ValidationEventHandler += (s, e) => problems.Add(xml + ": " + e.Message);
			settings.Schemas.Add(null, Path.Combine(folder, xsd));
			using (XmlReader reader = XmlReader.Create(Path.Combine(folder, xml), settings))
				while (reader.Read()) { }
		}
		Assert.Empty(problems);
		Assert.StartsWith("II*", image);
	}
}
