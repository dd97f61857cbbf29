using System;
using System.IO;
using System.Text;
using Xunit;

namespace Galtarix.TransformXML.Tests;

public class TransformXmlTests : IDisposable
{
	private readonly string _dir = Path.Combine(Path.GetTempPath(), "txml_" + Guid.NewGuid().ToString("N"));

	public TransformXmlTests()
	{
		Directory.CreateDirectory(_dir);
		File.WriteAllText(P("in.xml"), "<doc><name>M\u00fcller</name></doc>");
		File.WriteAllText(P("style.xsl"),
			"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
			"<xsl:template match='/'><out><xsl:value-of select='doc/name'/></out></xsl:template></xsl:stylesheet>");
		File.WriteAllText(P("schema.xsd"),
			"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='doc'><xs:complexType>" +
			"<xs:sequence><xs:element name='name' type='xs:string'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
	}

	public void Dispose() => Directory.Delete(_dir, true);

	private string P(string name) => Path.Combine(_dir, name);

	private static int Run(params string[] args) =>
		(int)typeof(CommandFactory).Assembly.EntryPoint.Invoke(null, new object[] { args });

	[Fact]
	public void Transform_WritesOutputInNamedEncoding()
	{
		Assert.Equal(0, Run("-t", P("in.xml"), P("out.xml"), P("style.xsl"), "iso-8859-1"));
		byte[] bytes = File.ReadAllBytes(P("out.xml"));
		string text = Encoding.GetEncoding("iso-8859-1").GetString(bytes);
		Assert.Contains("<out>M\u00fcller</out>", text);
		Assert.Contains("ISO-8859-1", text, StringComparison.OrdinalIgnoreCase);
		Assert.Contains((byte)0xFC, bytes);
	}

	[Fact]
	public void Transform_OutputSameAsInput_ReplacesInputThroughSideFileBesideIt()
	{
		// a bare file name: the side file (a stale one is deleted first) is in the input's folder
		File.WriteAllText(P("in_outfile.xml"), "stale");
		string cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(_dir);
		try { Assert.Equal(0, Run("-t", "in.xml", "in.xml", "style.xsl")); }
		finally { Directory.SetCurrentDirectory(cwd); }
		Assert.Contains("<out>M\u00fcller</out>", File.ReadAllText(P("in.xml")));
		Assert.False(File.Exists(P("in_outfile.xml")));
	}

	[Fact]
	public void Transform_UnknownEncodingOrMissingStylesheet_Fails()
	{
		Assert.Equal(1, Run("-t", P("in.xml"), P("out.xml"), P("style.xsl"), "no-such-encoding"));
		Assert.Equal(1, Run("-t", P("in.xml"), P("out.xml"), P("missing.xsl")));
	}

	[Fact]
	public void Validate_ValidAndInvalidDocument()
	{
		Assert.Equal(0, Run("-v", P("in.xml"), P("schema.xsd")));
		File.WriteAllText(P("bad.xml"), "<doc><other/></doc>");
		Assert.Equal(1, Run("-v", P("bad.xml"), P("schema.xsd")));
		// a schema with a target namespace applies to documents in that namespace
		File.WriteAllText(P("ns.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:x:orders'>" +
			"<xs:element name='order' type='xs:string'/></xs:schema>");
		File.WriteAllText(P("ns.xml"), "<order xmlns='urn:x:orders'>1</order>");
		Assert.Equal(0, Run("-v", P("ns.xml"), P("ns.xsd")));
	}

	[Fact]
	public void BadArguments_Throw()
	{
		var ex = Assert.Throws<System.Reflection.TargetInvocationException>(() => Run("-v", P("in.xml")));
		Assert.IsType<ArgumentException>(ex.InnerException);
	}
}
