using System;
using System.IO;
using System.Reflection;
using System.Text;
using Perceptive.DocumentFilters;
using Xunit;

namespace PerceptiveDocumentFilters.Tests;

public class SubFileTests : IDisposable
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
	private readonly string _dir = Path.Combine(Path.GetTempPath(), "pdfA_" + Guid.NewGuid().ToString("N"));

	public SubFileTests() => Directory.CreateDirectory(_dir);

	public void Dispose() => Directory.Delete(_dir, true);

	// An attachment that cannot be opened (a broken ZIP) must not stop the attachments after it.
	[Fact]
	public void ConvertSubFiles_SubfileThatFailsToOpen_LaterSubfilesStillConverted()
	{
		string mail = "From: Ann <ann@example.com>\nSubject: Two\nMIME-Version: 1.0\nContent-Type: multipart/mixed; boundary=\"b1\"\n\n" +
			"--b1\nContent-Type: text/plain\n\nBody\n" +
			"--b1\nContent-Type: application/zip; name=\"bad.zip\"\nContent-Disposition: attachment; filename=\"bad.zip\"\nContent-Transfer-Encoding: base64\n\n" +
			Convert.ToBase64String(Encoding.ASCII.GetBytes("PK\u0003\u0004not a zip archive")) + "\n" +
			"--b1\nContent-Type: text/plain; name=\"c.txt\"\nContent-Disposition: attachment; filename=\"c.txt\"\n\ngamma\n--b1--\n";
		File.WriteAllText(Path.Combine(_dir, "two.eml"), mail);
		var data = new ConversionData { inputFile = Path.Combine(_dir, "two.eml"), outputFolder = Path.Combine(_dir, "out") };
		Directory.CreateDirectory(data.outputFolder);
		var converter = new Converter();
		var filters = new DocumentFilters();
		typeof(Converter).GetField("docFilters", Private).SetValue(converter, filters);
		var extractor = filters.GetExtractor(data.inputFile);
		extractor.Open(isys_docfilters.IGR_BODY_AND_META | isys_docfilters.IGR_FORMAT_IMAGE, "");

		bool result = (bool)typeof(Converter).GetMethod("ConvertSubFiles", Private).Invoke(converter, new object[] { extractor, data, null });
		extractor.Close();

		Assert.False(result);
		string pdf = Path.Combine(data.outputFolder, "c.pdf");
		Assert.True(File.Exists(pdf));
		Assert.Contains("(gamma) Tj", Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf)));
	}
}
