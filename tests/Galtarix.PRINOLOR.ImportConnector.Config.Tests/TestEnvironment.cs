using System;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Microsoft.Win32;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

/// <summary>
/// One PRINOLOR setup for the whole test process (the brand and the configuration path are fixed
/// at first use): a temp registry whose brand key points at temp folders, the message header
/// schema, and a copy of the capture server stand-in.
/// </summary>
internal static class TestEnvironment
{
	public static readonly string Root = Path.Combine(Path.GetTempPath(), "kicfg_" + Guid.NewGuid().ToString("N"));
	public static readonly string ConfigDir = Path.Combine(Root, "Config");

	static TestEnvironment()
	{
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		Directory.CreateDirectory(ConfigDir);
		File.WriteAllText(Path.Combine(ConfigDir, "MessageHeader.xsd"),
			"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='http://www.vendor.example/2013/KIC/XmlMapping'>" +
			"<xs:complexType name='MessageEntryType'><xs:sequence><xs:element name='PrinolorMessageID' type='xs:string' minOccurs='0'/>" +
			"</xs:sequence></xs:complexType></xs:schema>");
		string server = Path.Combine(Root, "CaptureServer");
		string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaptureServer");
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = server + file.Substring(source.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
		// The values the README setup step writes.
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Obdera\CaptureConnector"))
		{
			key.SetValue("ConfigPath", ConfigDir);
			key.SetValue("XmlTypesPath", Path.Combine(Root, "XmlTypes"));
			key.SetValue("SchemasPath", Path.Combine(Root, "Schemas"));
		}
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
		{
			key.SetValue("ServerPath", server);
			key.SetValue("ExePath", AppDomain.CurrentDomain.BaseDirectory);
		}
		BrandProviderRegistry.IsPRINOLOR = true;
	}

	public static IBrandProvider Brand => BrandProviderRegistry.Instance();

	public static string ConfigFile => Brand.GetConfigFilePath();
}
