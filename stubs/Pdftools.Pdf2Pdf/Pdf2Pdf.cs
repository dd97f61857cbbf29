// Stand-in for Pdftools Pdf2Pdf (3-Heights PDF to PDF/A converter): only the members ObreVel calls,
// written from its calls. Convert marks the input as PDF/A (XMP identification) over StubPdf.
using System;
using System.Collections.Generic;
using System.IO;
using Pdftools.Pdf;
using StubPdf;

namespace Pdftools.Pdf
{
    public enum PDFCompliance { PDF_A_1a, PDF_A_1b, PDF_A_2a, PDF_A_2b, PDF_A_2u, PDF_A_3a, PDF_A_3b, PDF_A_3u }
}

namespace Pdftools.Pdf2Pdf
{
    public enum PDFErrorCode { success = 0, PDF_E_CONVERSION = 1, PDFNET_PDFA_POST_ANALYSIS_FAILED = 2, PDFNET_XFA_RENDER_CHECK_UNFINISHED = 3 }

    /// <summary>Kinds of conversion problems (bits of ConversionErrors and ConversionErrorMask).</summary>
    [Flags]
    public enum PDFConversionError
    {
        None = 0,
        VisualDifferences = 4,
        RemovedTransparency = 32,
        RemovedXfa = 0x80,
        CorruptInputDocument = 4096,
        RemovedXfaForm = 0x4000,
        PostAnalysis = 131072
    }

    public sealed class Pdf2Pdf : IDisposable
    {
        readonly List<KeyValuePair<string, string>> embedded = new List<KeyValuePair<string, string>>();

        /// <summary>No licence key is accepted; conversion works as it does without one.</summary>
        public static bool SetLicenseKey(string licenseKey)
        {
            return false;
        }

        public PDFCompliance Compliance { get; set; } = PDFCompliance.PDF_A_1b;
        public bool ReportSummary { get; set; }
        public bool ReportDetails { get; set; }
        public int ConversionErrorMask { get; set; }
        public bool AllowDowngrade { get; set; }
        public int ConversionErrors { get; private set; }
        public string ErrorMessage { get; private set; } = "";
        public PDFErrorCode ErrorCode { get; private set; }

        public bool AddEmbeddedFile(string path, string name)
        {
            embedded.Add(new KeyValuePair<string, string>(path, name));
            return true;
        }

        /// <summary>Writes the input as PDF/A of the compliance; files added go in for PDF/A-3.
        /// On failure the reason goes to the log file and ErrorMessage.</summary>
        public bool Convert(string inputPath, string password, string outputPath, string logPath)
        {
            ConversionErrors = 0;
            ErrorMessage = "";
            ErrorCode = PDFErrorCode.success;
            try
            {
                using (var doc = PdfOut.Open(inputPath, password))
                {
                    doc.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                    string name = Compliance.ToString();
                    int part = name[6] - '0';
                    if (part == 3)
                    {
                        foreach (var e in embedded)
                        {
                            doc.AddEmbeddedFile(string.IsNullOrEmpty(e.Value) ? Path.GetFileName(e.Key) : e.Value, new MemoryStream(File.ReadAllBytes(e.Key)));
                        }
                    }
                    PdfOut.MarkPdfA(doc, part, name.Substring(7));
                    File.WriteAllBytes(outputPath, PdfOut.Save(doc));
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorCode = PDFErrorCode.PDF_E_CONVERSION;
                ErrorMessage = e.Message;
                if (!string.IsNullOrEmpty(logPath))
                {
                    try { File.WriteAllText(logPath, "Conversion of " + inputPath + " failed: " + e.Message + Environment.NewLine); } catch { }
                }
                return false;
            }
        }

        public void Dispose() { }
    }
}
