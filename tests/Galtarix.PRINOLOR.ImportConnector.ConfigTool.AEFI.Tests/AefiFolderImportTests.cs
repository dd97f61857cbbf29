using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.albin;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class AefiFolderImportTests
{
	static AefiFolderImportTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void FolderImport_EditedAndConfirmed_KeepsItsStoredSubfolderDepth()
	{
		ConfigInfo configuration = Tool.Saved();
		string watched = Path.Combine(Tool.Root, "deep-scans");
		Directory.CreateDirectory(watched);
		var folder = new FolderImportConfig { Id = 1, DisplayName = "Deep", ImportFolder = watched, MaxSubfolderLevel = 3, SubfolderProcessing = WatchedFolderTypeSubfolderProcessing.SUB };

		Ui.Run(() => Ui.Click(Ui.Open(new frmEditFolderImport(configuration, configuration.Connections[0], folder)), "btnFolderImportOK"));

		Assert.Equal(3, folder.MaxSubfolderLevel);
	}
}
