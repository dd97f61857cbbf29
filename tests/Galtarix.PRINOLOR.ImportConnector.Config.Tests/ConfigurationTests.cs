using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class ConfigurationTests
{
	private static string File_ => TestEnvironment.ConfigFile;

	private static ConnectionConfig NewConnection(string name)
	{
		ConnectionConfig connection = new ConnectionConfig();
		connection.Default();
		connection.Id = 1;
		connection.ConnectionName = name;
		return connection;
	}

	[Fact]
	public void Brand_PathsComeFromTheBrandRegistryKey()
	{
		Assert.Equal(Path.Combine(TestEnvironment.ConfigDir, "PRINOLORConnector2.xml"), File_);
		Assert.Equal(Path.Combine(TestEnvironment.Root, "XmlTypes"), TestEnvironment.Brand.GetXmlTypesPath());
		Assert.Equal(Path.Combine(TestEnvironment.Root, "Schemas"), TestEnvironment.Brand.GetSchemasPath());
		Assert.NotNull(TestEnvironment.Brand.MESSAGE_METADATA_SCHEMA);

		TestEnvironment.Brand.SetLastError(5, "capture host down");
		TestEnvironment.Brand.GetLastError(out int error, out string description);
		Assert.Equal(5, error);
		Assert.Equal("capture host down", description);
	}

	[Fact]
	public void Load_UpgradesAnOlderFile_SaveWritesTheChange()
	{
		File.Delete(File_ + ".bkp");
		File.WriteAllText(File_, "<PRINOLOR Version=\"2.0\"><DestinationConfigurations><DestinationConfig><Id>1</Id>" +
			"<DestinationName>Fax</DestinationName><DocumentImportMessageHeader>true</DocumentImportMessageHeader>" +
			// Names the connector service writes for the shared enums.
			"<XmlMappingMode>generic</XmlMappingMode><MsgImportMode>SEND_TO_QC</MsgImportMode><VrsProcessing>none</VrsProcessing>" +
			"</DestinationConfig></DestinationConfigurations></PRINOLOR>");

		ConfigInfo config = ConfigInfo.Load();

		Assert.Equal(ConfigInfo.EMAIL_HEADER_INLCUDE, config.Destinations[0].DocumentImportMessageHeader);
		Assert.Equal(eXmlMappingMode.Generic, config.Destinations[0].XmlMappingMode);
		Assert.Equal(eMsgImportMode.ContinueImportAndSendToQC, config.Destinations[0].MsgImportMode);
		Assert.Equal(eVRSProcessing.None, config.Destinations[0].VrsProcessing);
		Assert.Contains("Version=\"2.5\"", File.ReadAllText(File_));

		config.Connections.Add(NewConnection("Main"));
		config.SaveConfig();

		// A confirmed save removes its backup copy (kept only with debug logging).
		Assert.False(File.Exists(File_ + ".bkp"));
		ConfigInfo reloaded = ConfigInfo.Load();
		Assert.Equal("Main", reloaded.Connections[0].ConnectionName);
		Assert.Equal("Fax", reloaded.Destinations[0].DestinationName);
		Assert.Contains("<XmlMappingMode>Generic</XmlMappingMode>", File.ReadAllText(File_));
	}

	[Fact]
	public void Load_MissingFile_GivesAnEmptyConfiguration()
	{
		File.Delete(File_);
		ConfigInfo config = ConfigInfo.Load();
		Assert.Empty(config.Connections);
		Assert.Equal("2.5", config.Version);
	}

	[Fact]
	public void ConnectionValidation_ChecksNameDestinationAndQueues()
	{
		IConfigValidationProvider validator = TestEnvironment.Brand.GetConfigValidator();
		ConnectionConfig connection = NewConnection("");
		Assert.Equal(eConnectionConfigValidationResult.ConnectionNameEmpty, validator.IsValidConnection(connection));
		Assert.Equal(Properties.Resources.MessageConnectionNameEmpty, validator.GetErrorDesc(eConnectionConfigValidationResult.ConnectionNameEmpty));

		connection.ConnectionName = "Main";
		Assert.Equal(eConnectionConfigValidationResult.InvalidDefaultDestination, validator.IsValidConnection(connection));

		connection.DefaultDestination.DestinationId = 1;
		Assert.Equal(eConnectionConfigValidationResult.NoPrinolorQueueDefined, validator.IsValidConnection(connection));

		// No message server answers on this port: the queues cannot be verified, a warning.
		connection.TwsUrl = "http://127.0.0.1:9";
		connection.QueueList.Add("FAXIN");
		eConnectionConfigValidationResult result = validator.IsValidConnection(connection);
		Assert.Equal(eConnectionConfigValidationResult.CannotVerifyQueues, result);
		Assert.True((int)result > 1000);
	}

	[Fact]
	public void DestinationValidation_ChecksNameClassAndCaptureBatchClass()
	{
		IConfigValidationProvider validator = TestEnvironment.Brand.GetConfigValidator();
		DestinationConfig destination = new DestinationConfig();
		Assert.Equal(eDestinationConfigValidationResult.DestinationNameEmpty, validator.IsValidDestination(destination));

		destination.DestinationName = "Faxes";
		destination.ImportContentOption = ConfigInfo.MESSAGE_IMPORT_CONTENT_ALL;
		destination.DocumentConversionOptionTiff = true;
		Assert.Equal(eDestinationConfigValidationResult.BatchClassNotSelected, validator.IsValidDestination(destination));

		destination.BatchClass = "Faxes";
		destination.BatchSize = 5;
		Assert.Equal(eDestinationConfigValidationResult.OK, validator.IsValidDestination(destination));

		// Faxes takes no e-documents; Invoices processes single documents.
		destination.DocumentConversionOptionPdf = true;
		Assert.Equal(eDestinationConfigValidationResult.WarnEdocumentsNotEnabled, validator.IsValidDestination(destination));
		destination.DocumentConversionOptionPdf = false;
		destination.BatchClass = "Invoices";
		eDestinationConfigValidationResult result = validator.IsValidDestination(destination);
		Assert.Equal(eDestinationConfigValidationResult.WarnSingleDocBatchSize, result);
		Assert.True(result > eDestinationConfigValidationResult.Warnings_AfterThereof_ShowMessage_WithYesNoButtons);
	}
}
