namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    /// <summary>
    /// Specifies a compliance types for PDFA
    /// </summary>
    public enum PDFAComplianceType
    {
        /// <summary>
        /// No compliance type - create a standard PDF
        /// </summary>
        PDF,
        /// <summary>
        /// Create a PDFA - PDF/A-1a
        /// </summary>
        PDFA1a,
        /// <summary>
        /// Create a PDFA - PDF/A-1b
        /// </summary>
        PDFA1b,
        /// <summary>
        /// Create a PDFA - PDF/A-2a
        /// </summary>
        PDFA2a,
        /// <summary>
        /// Create a PDFA - PDF/A-2b
        /// </summary>
        PDFA2b,
        /// <summary>
        /// Create a PDFA - PDF/A-2u
        /// </summary>
        PDFA2u,
        /// <summary>
        /// Create a PDFA - PDF/A-3a
        /// </summary>
        PDFA3a,
        /// <summary>
        /// Create a PDFA - PDF/A-3b
        /// </summary>
        PDFA3b,
        /// <summary>
        /// Create a PDFA - PDF/A-3u
        /// </summary>
        PDFA3u
    }
}
