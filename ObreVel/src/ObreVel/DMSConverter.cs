/*
 * Lists the output formats a conversion can target and the numeric result codes it reports.
 */
namespace ObreVel
{
    public enum ConvertTo
    {
        PDF, PDFA1A, PDFA1B, PDFA2A, PDFA2B, PDFA2U, PDFA3A, PDFA3B, PDFA3U, TIFF, MSG, EML, MHT, HTML, TEXT, PDFA1AN, PDFA1BN, PDFA2AN, PDFA2BN, PDFA2UN, PDFA3AN, PDFA3BN, PDFA3UN, PDFRESIZE, METADATA,SPLITPAGES
    }
    /// <summary>
    /// SUCCESS is 0; codes from 50000 cover setup failures such as command line, settings file,
    /// license, resources, encoding or mutex, and from 50100 a general conversion failure followed
    /// by one code per source format.
    /// </summary>
    public enum ErrorCodes{ 
        SUCCESS=0, 
        EC_READCOMMANDLINE =50000,
        EC_READINI = 50001, 
        EC_NOLICENCE = 50002, 
        EC_UNSUPPORTEDFILEFORMAT = 50003,
        EC_RESOURCELOAD = 50004, 
        EC_ENCODE = 50005, 
        EC_MUTEX = 50006, 
        EC_CONVERSION = 50100, 
        EC_DOC = 50101, 
        EC_XLS = 50102,
        EC_PPT = 50103, 
        EC_MSG = 50104, 
        EC_EML = 50105, 
        EC_PST = 50106,
        EC_MHT = 50107, 
        EC_IMAGE = 50108,
        EC_TXT = 50109,
        EC_RTF = 50110, 
        EC_XPS = 50111, 
        EC_XML = 50112,
        EC_HTML = 50113, 
        EC_ODG = 50114, 
        EC_VCF = 50115, 
        EC_VSD = 50116, 
        EC_ONENOTE = 50117, 
        EC_MPP = 50118,
        EC_PDF = 50119, 
        EC_PDFA = 50120


    }
}
