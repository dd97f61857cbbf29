using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Galtarix.Common.DORVOLINLog;
using Galtarix.Security;

namespace ObreVel
{
    /// <summary>
    /// Shared steps of the converters: error recording for the exit code, licence loading, PDF
    /// checks and password handling, encoding detection.
    /// </summary>
    internal static class Helper
    {
        private static readonly Logger log = Logger.GetLoggerInstance(typeof(Converter));

        /// <summary>
        /// Code of the last error recorded; the program exits with it when a conversion fails.
        /// </summary>
        internal static ErrorCodes LastError = ErrorCodes.SUCCESS;

        /// <summary>
        /// The conversion in progress; a password that unlocks its PDF is kept in it.
        /// </summary>
        internal static ConversionData CurrentData;

        public static void SetError(ErrorCodes code, string message)
        {
            LastError = code;
            log.Error(string.Format("{0} ({1})", message, (int)code));
        }

        /// <summary>
        /// Reads and decrypts the embedded licence file. Returns null when it cannot be had.
        /// </summary>
        public static byte[] GetDecrypteBytes()
        {
            try
            {
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                string path = thisAssembly.GetName().Name + ".Import.License.Aspose.Total.Encrypted.lic";
                using (Stream input = thisAssembly.GetManifestResourceStream(path))
                {
                    byte[] array = new byte[input.Length];
                    input.Read(array, 0, array.Length);
                    using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                    {
                        return EncryptFile.SymmetricEncryption.DecryptByteArray(aes, array, "<LICENSE_DECRYPTION_KEY>", default(int?), 1000);
                    }
                }
            }
            catch (Exception ex)
            {
                SetError(ErrorCodes.EC_RESOURCELOAD, Properties.Resource.ERROR_ExceptionInSettingLicence + ex.Message);
                return null;
            }
        }

        private static void LoadLicence(byte[] license, Action<Stream> setLicense, string product)
        {
            if (license == null)
            {
                SetError(ErrorCodes.EC_NOLICENCE, Properties.Resource.ERROR_Nolicence + " " + product);
                return;
            }
            try
            {
                setLicense(new MemoryStream(license));
                log.Info(string.Format(Properties.Resource.MSG_LoadingLicenceSuccessful, product));
            }
            catch (Exception ex)
            {
                SetError(ErrorCodes.EC_NOLICENCE, Properties.Resource.ERROR_ExceptionInSettingLicence + product + " " + ex.Message);
            }
        }

        public static void LoadWordsLicence(byte[] license) { LoadLicence(license, s => new Aspose.Words.License().SetLicense(s), "Aspose.Words"); }
        public static void LoadPdfLicence(byte[] license) { LoadLicence(license, s => new Aspose.Pdf.License().SetLicense(s), "Aspose.Pdf"); }
        public static void LoadBarcodeLicence(byte[] license) { LoadLicence(license, s => new Aspose.BarCode.License().SetLicense(s), "Aspose.BarCode"); }
        public static void LoadCellsLicence(byte[] license) { LoadLicence(license, s => new Aspose.Cells.License().SetLicense(s), "Aspose.Cells"); }
        public static void LoadSlidesLicence(byte[] license) { LoadLicence(license, s => new Aspose.Slides.License().SetLicense(s), "Aspose.Slides"); }
        public static void LoadEmailLicence(byte[] license) { LoadLicence(license, s => new Aspose.Email.License().SetLicense(s), "Aspose.Email"); }
        public static void LoadImagingLicence(byte[] license) { LoadLicence(license, s => new Aspose.Imaging.License().SetLicense(s), "Aspose.Imaging"); }
        public static void LoadDiagramLicence(byte[] license) { LoadLicence(license, s => new Aspose.Diagram.License().SetLicense(s), "Aspose.Diagram"); }
        public static void LoadOneNoteLicence(byte[] license) { LoadLicence(license, s => new Aspose.Note.License().SetLicense(s), "Aspose.Note"); }
        public static void LoadTaskLicence(byte[] license) { LoadLicence(license, s => new Aspose.Tasks.License().SetLicense(s), "Aspose.Tasks"); }
        public static void LoadHtmlLicence(byte[] license) { LoadLicence(license, s => new Aspose.Html.License().SetLicense(s), "Aspose.Html"); }

        /// <summary>
        /// Drops the pages found blank at the given sensitivity and saves the file in place.
        /// </summary>
        public static void RemoveBlankPagesFromPdf(string file, bool remove, double sensitivity)
        {
            if (!remove)
                return;
            try
            {
                using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(file))
                {
                    int removed = 0;
                    for (int i = doc.Pages.Count; i >= 1 && doc.Pages.Count > 1; i--)
                    {
                        if (doc.Pages[i].IsBlank(sensitivity))
                        {
                            doc.Pages.Delete(i);
                            removed++;
                        }
                    }
                    if (removed > 0)
                        doc.Save(file);
                    log.Info(string.Format("Removed {0} blank page(s) from {1}", removed, file));
                }
            }
            catch (Exception ex)
            {
                log.Error("Removing blank pages failed: " + ex.Message);
            }
        }

        /// <summary>
        /// The unlock ciphers are separated by ';'; each is decrypted by the common cipher library.
        /// </summary>
        public static List<string> DecodePasswords(string ciphers)
        {
            List<string> passwords = new List<string>();
            if (string.IsNullOrEmpty(ciphers))
                return passwords;
            foreach (string cipher in ciphers.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    string password;
                    if ((Encryption.DecryptAsString(cipher.Trim(), out password) & Encryption.ResultFlags.ERROR) == 0 && password.Length > 0)
                        passwords.Add(password);
                    else
                        log.Warn("An unlock cipher could not be decrypted");
                }
                catch (Exception ex)
                {
                    log.Error("Decrypting an unlock cipher failed: " + ex.Message);
                }
            }
            return passwords;
        }

        private static string ReadPdfText(string file)
        {
            return Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
        }

        public static bool IsPdfEncrypted(string file)
        {
            try
            {
                return Regex.IsMatch(ReadPdfText(file), @"/Encrypt\s*\d+\s+\d+\s+R");
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the PDF with each password in turn. The first that opens it is kept for the later
        /// steps (keepPassword) or the file is saved decrypted in place.
        /// </summary>
        public static bool TryUnlockingPdf(string file, List<string> passwords, bool keepPassword)
        {
            foreach (string password in passwords)
            {
                try
                {
                    using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(file, password))
                    {
                        if (keepPassword)
                        {
                            if (CurrentData != null)
                            {
                                CurrentData.SuccessfulPassword = new SecureString();
                                foreach (char c in password)
                                    CurrentData.SuccessfulPassword.AppendChar(c);
                            }
                        }
                        else
                        {
                            doc.Decrypt();
                            doc.Save(file);
                        }
                        log.Info("Unlocked " + file);
                        return true;
                    }
                }
                catch (Exception)
                {
                    // try the next password
                }
            }
            SetError(ErrorCodes.EC_PDF, "None of the given passwords unlocks " + file);
            return false;
        }

        /// <summary>
        /// The charset named by a byte order mark, an HTML meta tag or a MIME header, else null.
        /// </summary>
        public static string GetEncoding(string file)
        {
            try
            {
                byte[] bytes = new byte[8192];
                int count;
                using (FileStream fs = File.OpenRead(file))
                {
                    count = fs.Read(bytes, 0, bytes.Length);
                }
                if (count >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
                    return "utf-8";
                if (count >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE)
                    return "utf-16";
                if (count >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF)
                    return "utf-16BE";
                Match match = Regex.Match(Encoding.ASCII.GetString(bytes, 0, count), @"charset\s*=\s*[""']?([A-Za-z0-9_.:\-]+)", RegexOptions.IgnoreCase);
                return match.Success ? match.Groups[1].Value : null;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return null;
            }
        }

        public static string GetEncodingOrDefault(string file, string defaultEncoding)
        {
            string encoding = GetEncoding(file);
            return string.IsNullOrEmpty(encoding) ? defaultEncoding : encoding;
        }

        public static string GetLogFilePath()
        {
            string logFile = Logger.GetLoggerInstance(typeof(Converter)).sLogFile;
            if (string.IsNullOrEmpty(logFile))
                logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObreVel.log");
            return Path.GetFullPath(logFile);
        }

        public static int GetPageCount(string file)
        {
            try
            {
                using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(file))
                {
                    return doc.Pages.Count;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static string SecureStringToString(SecureString value)
        {
            if (value == null || value.Length == 0)
                return string.Empty;
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        public static bool IsInputPDFisaValidPDFA(string file)
        {
            return PdfContains(file, @"pdfaid:part");
        }

        public static bool IsInputPDFisSigned(string file)
        {
            return PdfContains(file, @"/Type\s*/Sig\b|/FT\s*/Sig\b");
        }

        public static bool IsInputPDFhasAttachments(string file)
        {
            return PdfContains(file, @"/EmbeddedFiles\b|/FileAttachment\b");
        }

        /// <summary>
        /// True when a font descriptor embeds no font program.
        /// </summary>
        public static bool isInputPDFhasUnknownFonts(string file)
        {
            try
            {
                foreach (Match descriptor in Regex.Matches(ReadPdfText(file), @"/Type\s*/FontDescriptor\b.*?>>", RegexOptions.Singleline))
                {
                    if (!Regex.IsMatch(descriptor.Value, @"/FontFile[23]?\b"))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
        }

        private static bool PdfContains(string file, string pattern)
        {
            try
            {
                return Regex.IsMatch(ReadPdfText(file), pattern);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
        }
    }
}
