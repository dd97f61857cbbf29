using System;
using System.Xml;
using System.Xml.Schema;

namespace Galtarix.TransformXML;

/// <summary>
///     ValidateCommand class
/// </summary>
internal class ValidateCommand : ICommand
{
	private string _xml_in, _xml_schema;

	/// <summary>
	///     Class constructor
	/// </summary>
	/// <param name="xml_in">Input XML file</param>
	/// <param name="xml_schema">Schema (XSD) file</param>
	public ValidateCommand(string xml_in, string xml_schema)
	{
		_xml_in = xml_in;
		_xml_schema = xml_schema;
	}

	/// <summary>
	///     Execute command
	/// </summary>
	public bool Execute()
	{
		XmlReaderSettings vsettings = new XmlReaderSettings();
		vsettings.ValidationType = ValidationType.Schema;
		vsettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
		vsettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
		vsettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
		// A null namespace makes the schema's own target namespace apply.
		vsettings.Schemas.Add(null, _xml_schema);

		var valid = true;

		// Errors make the result false, but warnings only print; reading goes on after either, so
		// every problem gets listed.
		vsettings.ValidationEventHandler += (object sender, ValidationEventArgs arg) =>
		{
			if (arg.Severity == XmlSeverityType.Error)
			{
				valid = false;
				Console.WriteLine("Error: " + arg.Message);
			}
			else
			{
				Console.WriteLine("Warning: " + arg.Message);
			}
		};

		using (XmlReader vreader = XmlReader.Create(_xml_in, vsettings))
		{
			// The loop body stays empty because validation runs as the reader advances, and the
			// handler fires during Read.
			while (vreader.Read())
			{
			} // implicit validation
		}

		return valid;
	}

	/// <summary>
	///     Helper funcs
	/// </summary>
	public string GetCommandText()
	{
		return typeof(ValidateCommand).ToString()
		       + " xml_in:" + _xml_in
		       + ", xml_schema:" + _xml_schema;
	}
}
