/*
 * Applies an XSLT stylesheet to an XML file and writes the result in a chosen encoding, which
 * defaults to UTF-8. When the input and output paths match, the result goes to a sibling
 * "_outfile" file first. That file is then copied over the input and deleted, so the input is
 * replaced in place.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Galtarix.TransformXML;

/// <summary>
///     TransformCommand class
/// </summary>
internal class TransformCommand : ICommand
{
	private Encoding _encoding;
	private string _xml_in, _xml_out, _xslt;

	/// <summary>
	///     Class constructor
	/// </summary>
	/// <param name="xml_in">Input XML file path</param>
	/// <param name="xml_out">Output XML file path</param>
	/// <param name="xslt">XSL file path</param>
	/// <param name="encoding">Output file encoding</param>
	public TransformCommand(string xml_in, string xml_out, string xslt)
	{
		_xml_in = xml_in;
		_xml_out = xml_out;
		_xslt = xslt;
		_encoding = Encoding.UTF8;
	}

	public TransformCommand(string xml_in, string xml_out, string xslt, Encoding encoding)
		: this(xml_in, xml_out, xslt)
	{
		_encoding = encoding;
	}

	/// <summary>
	///     Execute command
	/// </summary>
	public bool Execute()
	{
		string outfile = string.Empty;
		// Paths are compared after lowercasing, so "A.xml" and "a.xml" count as the same file.
		if (_xml_out.ToLower() == _xml_in.ToLower())
		{
			// For example, dir/data.xml becomes dir/data_outfile.xml, and any existing file at
			// that path is deleted first.
			string newoutputPath = Path.Combine(Path.GetDirectoryName(_xml_out),
			                       Path.GetFileNameWithoutExtension(_xml_out) + "_outfile" +
			                       Path.GetExtension(_xml_out));
			if (File.Exists(newoutputPath))
				File.Delete(newoutputPath);
			Console.WriteLine("Input and output files are same. Renaming output file");
			Console.WriteLine("New output file name:" + newoutputPath);
			outfile = newoutputPath;
			_xml_out = newoutputPath;
		}

		// Allows the document() function but disables script blocks embedded in the stylesheet.
		var settings = new XsltSettings(true, false);

		var transform = new XslCompiledTransform();
		transform.Load(_xslt, settings, new XmlUrlResolver());

		// The clone keeps the stylesheet's xsl:output settings, and only the encoding is
		// overridden.
		XmlWriterSettings xmlWriterSettings = transform.OutputSettings.Clone();
		xmlWriterSettings.Encoding = _encoding;
		using (XmlWriter xmlWriter = XmlWriter.Create(_xml_out, xmlWriterSettings))
		{
			transform.Transform(_xml_in, xmlWriter);
		}

		if (!string.IsNullOrEmpty(outfile))
		{
			// This runs only in the same-path case, where the result overwrites the input and the
			// temporary file is removed.
			File.Copy(_xml_out, _xml_in, true);
			File.Delete(_xml_out);
		}

		return true;
	}

	/// <summary>
	///     Helper funcs
	/// </summary>
	public string GetCommandText()
	{
		return typeof(TransformCommand).ToString()
		       + " xml_in:" + _xml_in
		       + ", xml_out:" + _xml_out
		       + ", xslt:" + _xslt
		       + ", encoding:" + _encoding.ToString();
	}
}
