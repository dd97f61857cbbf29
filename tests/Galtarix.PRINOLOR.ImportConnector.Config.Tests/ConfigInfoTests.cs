using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class ConfigInfoTests
{
	static ConfigInfoTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestEnvironment).TypeHandle);

	private static string File_ => TestEnvironment.ConfigFile;

	[Fact]
	public void ProposeNewName_TenNamesInUse_ProposesTheEleventh()
	{
		List<string> names = new List<string>();
		for (int i = 1; i <= 10; i++)
			names.Add("Connection" + i);

		Assert.Equal("Connection11", new ConfigInfo().ProposeNewName("Connection", names));
	}

	[Fact]
	public void Load_OlderFileOnACommaCultureMachine_IsUpgraded()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		File.WriteAllText(File_, "<PRINOLOR Version=\"2.0\"><DestinationConfigurations><DestinationConfig><Id>1</Id>" +
			"<DestinationName>Fax</DestinationName><DocumentImportMessageHeader>true</DocumentImportMessageHeader>" +
			"</DestinationConfig></DestinationConfigurations></PRINOLOR>");
		try
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			ConfigInfo config = ConfigInfo.Load();

			Assert.Equal(ConfigInfo.EMAIL_HEADER_INLCUDE, config.Destinations[0].DocumentImportMessageHeader);
			Assert.Contains("Version=\"2.5\"", File.ReadAllText(File_));
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	[Fact]
	public void SaveConfig_NewCustomLogPath_StaysInEffectAfterTheSave()
	{
		string oldDir = Path.Combine(TestEnvironment.Root, "oldlogs");
		string newDir = Path.Combine(TestEnvironment.Root, "newlogs");
		File.WriteAllText(File_, "<PRINOLOR Version=\"2.5\"><CustomLogFilePath>" + oldDir + "</CustomLogFilePath></PRINOLOR>");
		try
		{
			ConfigInfo config = ConfigInfo.Load();
			config.CustomLogFilePath = newDir;
			config.SaveConfig();

			Assert.StartsWith(newDir, TestEnvironment.Brand.GetLogFilePath());
		}
		finally
		{
			TestEnvironment.Brand.SetCustomLogFilePath("");
			File.Delete(File_);
		}
	}
}
