using System;
using System.IO;
using System.Xml.Schema;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class InputSchemaIncludeTests
{
	private const string Xs = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>";

	private static XmlSchema Including(string location) =>
		XmlSchema.Read(new StringReader(Xs + "<xs:include schemaLocation='" + location + "'/></xs:schema>"), null);

	private static string Folder(string name)
	{
		string folder = Path.Combine(Path.GetTempPath(), "schemas_" + Guid.NewGuid().ToString("N"), name);
		Directory.CreateDirectory(folder);
		return folder;
	}

	[Fact]
	public void AbsoluteInclude_InAFolderWithASpace_IsRead()
	{
		string folder = Folder("my schemas");
		File.WriteAllText(Path.Combine(folder, "child.xsd"), Xs + "<xs:element name='Child' type='xs:string'/></xs:schema>");
		var info = new IncludedSchemasInfo();

		InputSchema.ExtractIncludes(folder, Including(Path.Combine(folder, "child.xsd")), info);

		Assert.Single(info.m_xmlSchemaList);
	}

	[Fact]
	public void AbsoluteInclude_ItsRelativeIncludeIsReadFromItsFolder()
	{
		string folder = Folder("schemas");
		File.WriteAllText(Path.Combine(folder, "child.xsd"), Xs + "<xs:include schemaLocation='grand.xsd'/></xs:schema>");
		File.WriteAllText(Path.Combine(folder, "grand.xsd"), Xs + "<xs:element name='Grand' type='xs:string'/></xs:schema>");
		var info = new IncludedSchemasInfo();

		InputSchema.ExtractIncludes(Path.GetTempPath(), Including(Path.Combine(folder, "child.xsd")), info);

		Assert.Equal(2, info.m_xmlSchemaList.Count);
	}
}
