namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	/// <summary>
	/// This is a value class to hold information about an xslt linked image.
	/// </summary>
	class CopyHelper
	{
		/// <summary>
		/// Every field starts as an empty string rather than null, so string operations on a fresh
		/// instance do not throw.
		/// </summary>
		public string Source		= string.Empty;   ///<<summary>Gets or sets the source file name</summary> 
		public string Target		= string.Empty;   ///<<summary>Gets or sets the target file name (mapped to the email body instead of the xslt).</summary>
		public string XsltLinkImage = string.Empty;	  ///<<summary>Gets or sets the Xslt - linked image (uri)</summary> 
	}

}
