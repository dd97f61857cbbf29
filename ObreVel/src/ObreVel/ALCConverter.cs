/*
 * Sends a PDF file to the ALCWebRef output service and writes the returned document to a local
 * path. FlattenXFAForm is the entry point: it picks one of two service calls and turns their
 * exceptions into a bool result. For the already-flat error it copies the input through unchanged.
 * Each call method builds its own service client from the same URL, credentials and timeout.
 */
using System;
using System.IO;
using System.Net;
using System.Security;

namespace ObreVel
{

    public class ALCConverter
    {
        Galtarix.Common.DORVOLINLog.Logger log = Galtarix.Common.DORVOLINLog.Logger.GetLoggerInstance(typeof(ALCConverter));

        /// <summary>
        /// Returns true when out_file was written or the input was copied. Every exception from
        /// either call is caught here, so callers only ever see false on failure.
        /// retainPdfFormState selects generatePDFOutput2 over transformPDF.
        /// </summary>
        public bool FlattenXFAForm(string in_file, string out_file, string serverUrl, string userName, SecureString password, ConvertTo convTo, int webServiceTimeOut, bool retainPdfFormState)
        {
            try
            {
                if (retainPdfFormState)
                {
                    GeneratePDFOutput2(in_file, out_file, serverUrl, userName, password, webServiceTimeOut);
                }
                else
                {
					TransformPDF( in_file, out_file, serverUrl, userName, password, webServiceTimeOut );
				}
                log.Info("Flatening of Dynamic pdf is success");
                return true ;

            }
            catch (Exception ex)
            {
                // This is a substring test on the exception text, so it only matches if the
                // service sends exactly this wording. On a match the input counts as the result
                // and overwrites any existing out_file.
                if (ex.Message.Contains("Input Document is a already flat PDF Document"))
                {
                    log.Info("ALC Converter returns error:Input Document is a already flat PDF Document");
                    log.Info("Coping input document to output path");
                    try
                    {
                        File.Copy(in_file, out_file, true);
                    }
                    catch (Exception e)
                    {
                        // A failed copy is logged at Info level and reported as false.
                        log.Info(e.Message);
                        return false;
                    }
                    return true ;
                }
                log.Error("Flatening of Dynamic pdf failed." + ex.Message);
                return false;
            }
        }

		public void TransformPDF( string in_file, string out_file, string serverUrl, string userName, SecureString password, int webServiceTimeOut )
		{
			ALCWebRef.OutputServiceService oss = new ALCWebRef.OutputServiceService();
			oss.Url = serverUrl;
			// The timeout argument is in seconds, while the client Timeout is in milliseconds: 60
			// becomes 60000.
			oss.Timeout = webServiceTimeOut * 1000;
			log.Info("ServerUrl:" + serverUrl);
			oss.Credentials = new NetworkCredential(userName, password);

			ALCWebRef.BLOB LoadedDoc = new ALCWebRef.BLOB();
			// The whole input file is loaded into memory and sent inline in the request.
			LoadedDoc.binaryData = File.ReadAllBytes(in_file);

			ALCWebRef.BLOB transformedODFDoc = new ALCWebRef.BLOB();
			// Requests PDF output at PDF/A revision 1, conformance level A.
			transformedODFDoc = oss.transformPDF(LoadedDoc, ALCWebRef.TransformationFormat.PDF, ALCWebRef.PDFARevisionNumber.Revision_1, true, "", ALCWebRef.PDFAConformance.A , false);
			// Write transformed document to a Stream
			System.IO.Stream transformedODFDocStream = File.Create(out_file);
			transformedODFDocStream.Write(transformedODFDoc.binaryData, 0, transformedODFDoc.binaryData.Length);
			transformedODFDocStream.Close();
		}

		public void GeneratePDFOutput2(string in_file, string out_file, string serverUrl, string userName, SecureString password, int webServiceTimeOut)
        { 
            string bookmarkName = String.Empty;

            ALCWebRef.BLOB pdfDocument = null;
            ALCWebRef.PDFOutputOptionsSpec pdfRenderOptionsSpec = new ALCWebRef.PDFOutputOptionsSpec();
            // Setting retainPDFFormState to true is what FlattenXFAForm relies on when form state
            // must be kept. The lookAhead and image-resource options are passed to the service as
            // set.
            pdfRenderOptionsSpec.retainPDFFormState = true;
            pdfRenderOptionsSpec.lookAhead = 500;
            pdfRenderOptionsSpec.useResourcesInPDF = ALCWebRef.ResourcesInPDF.IMAGES;

            ALCWebRef.RenderOptionsSpec renderOptionsSpec = new ALCWebRef.RenderOptionsSpec();
            renderOptionsSpec.PDFAConformance = ALCWebRef.PDFAConformance.A;
            renderOptionsSpec.PDFARevisionNumber = ALCWebRef.PDFARevisionNumber.Revision_1;

            ALCWebRef.OutputServiceService oss = new ALCWebRef.OutputServiceService();
            oss.Url = serverUrl;
            oss.Timeout = webServiceTimeOut * 1000;
            log.Info("ServerUrl:" + serverUrl);
            oss.Credentials = new NetworkCredential(userName, password);

            ALCWebRef.BLOB LoadedDoc = new ALCWebRef.BLOB();
            LoadedDoc.binaryData = File.ReadAllBytes(in_file);

            ALCWebRef.BLOB ChangedPDF = new ALCWebRef.BLOB();
            ALCWebRef.OutputResult result = new ALCWebRef.OutputResult();
            oss.generatePDFOutput2(ALCWebRef.TransformationFormat.PDF, bookmarkName, LoadedDoc,
                pdfRenderOptionsSpec, renderOptionsSpec, pdfDocument, out ChangedPDF, out result);

            // The output file is taken from result.generatedDoc.
            byte[] file = result.generatedDoc.binaryData;
            FileStream fs = File.Create(out_file);
            // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so the file
            // holds exactly the returned document.
            BinaryWriter writer = new BinaryWriter(fs);
            writer.Write(file);
            writer.Close();
            fs.Close();

        }
    }
}
