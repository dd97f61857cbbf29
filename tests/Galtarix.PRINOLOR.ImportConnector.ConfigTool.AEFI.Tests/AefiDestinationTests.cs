using System.IO;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class AefiDestinationTests
{
	static AefiDestinationTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void ArchiveFolderTest_GoesToTheConnectorsServer()
	{
		ConfigInfo configuration = Tool.Saved();
		configuration.Connections[0].McPassword = ConfigInfo.EncryptPassword("mc-secret");
		string archive = Path.Combine(Tool.Root, "archive");
		Directory.CreateDirectory(archive);
		archive = archive.Replace('/', '\\');    // the screen takes Windows paths ('/' is refused); MONO_IOMAP maps them
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditDestination(configuration.Destinations[0], configuration, XmlTypes.Load()));
			Ui.Get<TextBox>(dialog, "txtFolderLocation").Text = archive;
			Ui.Get<TextBox>(dialog, "txtSubFolderFilePrefix").Text = "ok_";
			Ui.Call(dialog, "btnTestArchiveFolder_Click", null, null);
			Ui.Get<TextBox>(dialog, "txtFolderLocation").Text = archive + "-missing";
			Ui.Call(dialog, "btnTestArchiveFolder_Click", null, null);
		});

		Assert.Equal("Test OK", Ui.Messages[0]);
		Assert.StartsWith("Test failed with error:", Ui.Messages[1]);
	}
}
