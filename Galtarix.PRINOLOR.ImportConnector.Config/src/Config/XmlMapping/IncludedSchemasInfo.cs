using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.IO;

namespace Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping
{
	/// <summary>
	/// Structure to temporary hold the information about included xml schemas.
	/// <para /> 
	/// This Structure can be used to determine which xml external schemas has been added (by schemaLocation)
	/// and how to map schemaLocation with export file name. 
	/// Also will be known if schema are imported files.
	/// </summary>
	public class IncludedSchemasInfo
	{
		/// <summary>
		/// Collection of XmlSchemaExternal included in current test xmlSchema (XmlSchema.Compile())
		///<para /> 
		/// This kind of included schema are included by schemaLocation attribute
		/// </summary>
		public List<XmlSchemaExternal> m_xmlSchemaExternalList;

		/// <summary>
		/// Collection of XmlSchema included in current test xmlSchema (XmlSchema.Compile())
		///<para /> 
		/// This kind of included schema are included by imports/includes of \<xsd:include/> element.
		/// </summary>
		public List<XmlSchema> m_xmlSchemaList;

		///<summary>
		/// List which holds KeyValue pair of schemaLocation (orig file full path) and export file name
		/// </summary>
		/// <remarks> In fact this list is needed to stores "mapping" between original file (schemaLocaion argument)
		///and file name used for export file.
		///<para /> 
		/// By default will then use export file location because the essence of this approach is selection
		/// of files that should be exported. The export schema can be moved later to any locationd. 
		/// Mainly for testing we have to know where is original file.
		/// <para /> 
		/// Export file name will be in format <original name>[<_#>]<extension>
		/// Where # is optional suffix which is required if there are more imports
		///in current schema with same file name but different relative location inside a scheme.
		///<para /> 
		/// For additional information please see <see href="http://www.w3.org/XML/Schema.xsd_faq">W3C - XML Schema FAQ</see>
		/// <para /> 
		/// The working of this mechanism is described in more detail below:
		///If same xsd:schema element (xsd:import/<include/> element values attributes namespace
		///and for xsd:import also schemaLocation are same)is once more used again,
		///the xml schema validation engine call on a such element the same member function ValidationEventHandler()
		///with same parameters (full/absolute logical/file path is same in schemaLocation)
		///It means that is really needed to check if file has not be added multiple times.
		///<para/> 
		///On the other hand,it's not a problem if several different schemas (Xsds)
		///has not the same location for file that is/are imported.
		///In this case, the name of the next file (for this export) should be "+_<2m> / 3 / 4 / 5 ...".
		///The next exported file (along with the original one) will not be saved under its original name,
		///but will get a new name that should be used instead of old one (for its import mapping).
		///The new name consist from original schemaLocation filename (string by *.xsd without domain folder)
		///and string _<[<2]..[m>] followed by extension.
		///<para/> 
		///NOTE: Comment to name change:
		///Now is only use String to File Name mapping,
		///but previously there should be used in this case a kind of unique SourceID.
		///The SourceIDs for each included element is in the pairs list for each use case,
		///but the m_xmlSchemaExternalList now holds the original file name
		///so the string to filename is more appropriate.
		///</remarks>
		public List<KeyValuePair<string, string>> m_origFilePaths2NewFilename;

		/// <summary>
		/// Suffix for files that has same name but different location.
		/// </summary>
		public int m_fileNameSuffix;

		/// <summary>
		/// Explicit class constructor
		/// </summary>
		public IncludedSchemasInfo()
		{
			// All lists are created up front, so the lookup methods can be called on a new
			// instance and simply find nothing.
			m_xmlSchemaExternalList = new List<XmlSchemaExternal>();
			m_xmlSchemaList = new List<XmlSchema>();
			m_origFilePaths2NewFilename = new List<KeyValuePair<string,string>>() ;
			m_fileNameSuffix = 1;
		}

		/// <summary>
		/// Check if schema (Xsd) was already added.
		/// </summary>
		/// <param name="sSchemaFilePath">The string schema file path.</param>
		/// <returns>true/false if specified schema was added or no</returns>
		public bool IsSchemaAlreadyAdded(string sSchemaFilePath)
		{
			// Paths are compared case-insensitively, so "C:\A.xsd" and "c:\a.xsd" count as the
			// same schema and are only added once.
			return m_origFilePaths2NewFilename.Exists(delegate(KeyValuePair<string, string> pair)
			{
				return pair.Key.ToLower() == sSchemaFilePath.ToLower();
			});
		}

		/// <summary>
		/// Check if schema with same name was already added.
		/// </summary>
		/// <param name="sSchemaNewFileName">Name of the s schema new file.</param>
		/// <returns>
		/// true/false if specified schema file name already exists or no
		/// </returns>
		public bool IsFileNameAlreadyAdded(string sSchemaNewFileName)
		{
			return m_origFilePaths2NewFilename.Exists(delegate(KeyValuePair<string, string> pair)
			{
				// Names are compared case-insensitively, so "Types.xsd" and "types.xsd" count as a
				// clash.
				return pair.Value.ToLower() == sSchemaNewFileName.ToLower();
			});
		}

		/// <summary>
		/// Add schema to Xml Schemas orig file paths to new file name collection
		/// </summary>
		/// <param name="sSchemaOrigFilePath">The string schema's original file path.</param>
		/// <param name="sSchemaNewFileName">The string schema's new file name.</param>
		public void AddSchemaPath2FileName(string sSchemaOrigFilePath, string sSchemaNewFileName)
		{
			// Duplicates are not rejected here; callers check IsSchemaAlreadyAdded first,
			// otherwise Find returns only the first match.
			m_origFilePaths2NewFilename.Add(new KeyValuePair<string, string>(sSchemaOrigFilePath, sSchemaNewFileName));
		}

		/// <summary>
		/// GetFileNameForSchemaPath
		/// </summary>
		/// <param name="sSchemaFilePath">The schema's file path.</param>
		/// <returns>
		/// schema new file name
		/// </returns>
		public string GetFileNameForSchemaPath(string sSchemaFilePath)
		{
			// If no entry matches, Find returns a default pair, so the result is null rather than
			// an exception.
			return m_origFilePaths2NewFilename.Find(delegate(KeyValuePair<string, string> pair)
			{
				return pair.Key.ToLower() == sSchemaFilePath.ToLower();
			}).Value;
		}

		/// <summary>
		/// Previously there was used Export SourceID as export file name, today is used name with suffix
		/// </summary>
		/// <param name="sSchemaFilePath">The current schema's file path</param>
		/// <returns>Unique file name (with suffix if is required)</returns>
		public string GetUniqueSchemaFileName(string sSchemaFilePath)
		{
			// The directory part is dropped, so schemas with the same name in different folders
			// compete for one export name.
			string sNewFileName = Path.GetFileName(sSchemaFilePath);
			if (!IsFileNameAlreadyAdded(sNewFileName))
				return sNewFileName;
			bool nameTaken = false;
			int suffix = 1;
			do 
			{
				// The suffix is added to the last candidate, not to the original name, so suffixes
				// pile up. For example, "a.xsd" becomes "a_1.xsd", and if that is taken,
				// "a_1_2.xsd".
				sNewFileName = Path.GetFileNameWithoutExtension(sNewFileName) + "_" + suffix + Path.GetExtension(sNewFileName);
				suffix++;
				// The loop keeps going while the candidate is taken. It does not add the chosen
				// name itself; callers must call AddSchemaPath2FileName to reserve it.
				nameTaken = IsFileNameAlreadyAdded(sNewFileName);
			} while (nameTaken);
			return sNewFileName;
		}
	}
}
