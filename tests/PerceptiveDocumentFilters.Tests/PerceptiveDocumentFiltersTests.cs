using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using log4net;
using Perceptive.DocumentFilters;
using Xunit;

namespace PerceptiveDocumentFilters.Tests;

public class PerceptiveDocumentFiltersTests : IDisposable
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	private const string Mail =
		"From: Ann <ann@example.com>\nTo: Bob <bob@example.com>\nSubject: Report\nDate: Fri, 11 Dec 2026 09:30:00 +0000\n" +
		"MIME-Version: 1.0\nContent-Type: multipart/mixed; boundary=\"b1\"\n\n" +
		"--b1\nContent-Type: text/plain; charset=utf-8\n\nSee attached.\n" +
		"--b1\nContent-Type: text/plain; name=\"a.txt\"\nContent-Disposition: attachment; filename=\"a.txt\"\nContent-Transfer-Encoding: base64\n\nYWxwaGE=\n" +
		"--b1\nContent-Type: message/rfc822\nContent-Disposition: attachment\n\n" +
		"Subject: Inner\nContent-Type: multipart/mixed; boundary=\"b2\"\n\n--b2\nContent-Type: text/plain\n\nInner body\n" +
		"--b2\nContent-Type: text/plain\nContent-Disposition: attachment; filename=\"b.txt\"\n\nbeta\n--b2--\n--b1--\n";

	private readonly string _dir = Path.Combine(Path.GetTempPath(), "pdf_" + Guid.NewGuid().ToString("N"));

	public PerceptiveDocumentFiltersTests()
	{
		Directory.CreateDirectory(_dir);
		File.WriteAllText(P("note.txt"), "hello world\n");
		File.WriteAllText(P("mail.eml"), Mail);
	}

	public void Dispose() => Directory.Delete(_dir, true);

	private string P(string name) => Path.Combine(_dir, name);

	private static string Pdf(string path) => Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));

	private static int Pages(string pdf) => Regex.Matches(pdf, @"/Type /Page\b(?!s)").Count;

	// A command-line run ends in Environment.Exit, so it runs in its own process.
	private (int code, string output) Start(params string[] args)
	{
		string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PerceptiveDocumentFilters.exe"), line = string.Join(" ", args.Select(a => "\"" + a + "\""));
		bool mono = Type.GetType("Mono.Runtime") != null;
		var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + line : line)
		{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = _dir };
		using var process = Process.Start(info);
		string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
		process.WaitForExit();
		return (process.ExitCode, output);
	}

	[Theory]
	[InlineData("-logfile", "Invalid Input parameters. Need output file or folder")]
	[InlineData("-f", "No licence is specified for the utility.")]
	public void CommandLine_StopsWithExitCode1(string option, string message)
	{
		var (code, output) = Start("-s", P("note.txt"), option, P("out"), "-logfile", P("run.log"));
		Assert.Equal(1, code);
		Assert.Contains(message, output);
		Assert.Contains(message, File.ReadAllText(P("run.log")));
		Assert.False(Directory.Exists(P("out")));
		if (option == "-f")
			Assert.Contains("Error: Failed to Initialize Perceptive Document Filters License", output);
	}

	private static (ConversionData data, string error) ReadIni(string path)
	{
		var program = new Program();
		typeof(Program).GetField("log", Private).SetValue(program, LogManager.GetLogger(typeof(Program)));
		var args = new object[] { path, new ConversionData(), "" };
		typeof(Program).GetMethod("ReadIniFile", Private).Invoke(program, args);
		return ((ConversionData)args[1], (string)args[2]);
	}

	[Fact]
	public void ReadIniFile_ShippedDefault()
	{
		var (data, error) = ReadIni(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocumentFilters_Default.ini"));
		Assert.Equal("", error);
		Assert.Equal(10, data.fontSize);
		Assert.Equal("ddddmmmmyyyyhhnnss", data.dateFormat);
	}

	[Fact]
	public void ReadIniFile_BadValuesKeepDefaults_MissingFileThrows()
	{
		File.WriteAllText(P("bad.ini"), "[GENERAL]\nEnablePageHeader=yes\n[EML2PDF]\nEnableMargin=True\nLeftMargin=20\nRightMargin=x\nFontSize = 9\n");
		var (data, error) = ReadIni(P("bad.ini"));
		Assert.False(data.enableHeaders);
		Assert.True(data.enableMargins);
		Assert.Equal(20, data.leftMargin);
		Assert.Equal(0, data.rightMargin);
		Assert.Equal(12, data.fontSize);
		Assert.Contains("Error in readingGENERAL:EnablePageHeader", error);
		Assert.Contains("Error in readingEML2PDF:RightMargin", error);
		Assert.Contains("Error in readingEML2PDF:FontSize", error);

		var ex = Assert.Throws<TargetInvocationException>(() => ReadIni(P("missing.ini")));
		Assert.IsType<FileNotFoundException>(ex.InnerException);
	}

	// Behind the licence check: the steps ConvertFile takes after Initialize, through the converter's
	// own option building and subfile walk.
	private string Convert(string input, bool concatenate)
	{
		var data = new ConversionData { inputFile = input, outputFile = P("out.pdf"), outputFolder = P("out"), concatenatePDFFiles = concatenate, enableHeaders = true };
		Directory.CreateDirectory(data.outputFolder);
		var converter = new Converter();
		var filters = new DocumentFilters();
		typeof(Converter).GetField("docFilters", Private).SetValue(converter, filters);
		var options = (string)typeof(Converter).GetMethod("buildOptionsString", Private).Invoke(converter, new object[] { data });

		var extractor = filters.GetExtractor(input);
		extractor.Open(isys_docfilters.IGR_BODY_AND_META | isys_docfilters.IGR_FORMAT_IMAGE, options);
		var canvas = filters.MakeOutputCanvas(data.outputFile, isys_docfilters.IGR_DEVICE_IMAGE_PDF, options);
		for (var i = 0; i < extractor.GetPageCount(); i++)
			canvas.RenderPage(extractor.GetPage(i));
		if (extractor.getSupportsSubFiles())
			Assert.True((bool)typeof(Converter).GetMethod("ConvertSubFiles", Private)
				.Invoke(converter, new object[] { extractor, data, concatenate ? canvas : null }));
		canvas.Close();
		extractor.Close();
		return Pdf(data.outputFile);
	}

	[Fact]
	public void TextFile_RenderedToPdf()
	{
		string pdf = Convert(P("note.txt"), false);
		Assert.StartsWith("%PDF-1.4", pdf);
		Assert.Equal(1, Pages(pdf));
		Assert.Contains("(note.txt - page 1 of 1) Tj", pdf);
		Assert.Contains("(hello world) Tj", pdf);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Email_AttachmentsRenderedSeparateOrConcatenated(bool concatenate)
	{
		string pdf = Convert(P("mail.eml"), concatenate);
		Assert.Contains("(Subject: Report) Tj", pdf);
		Assert.Contains("(Date: FridayDecember2026093000) Tj", pdf);
		Assert.Contains("(See attached.) Tj", pdf);
		// The unnamed attached message is named by its ID; its own attachment is the second level.
		var parts = new[] { ("a.pdf", "(alpha) Tj"), ("2.pdf", "(Inner body) Tj"), ("b.pdf", "(beta) Tj") };
		if (concatenate)
		{
			Assert.Equal(4, Pages(pdf));
			Assert.All(parts, p => Assert.Contains(p.Item2, pdf));
			Assert.Empty(Directory.GetFiles(P("out")));
		}
		else
		{
			Assert.Equal(1, Pages(pdf));
			Assert.All(parts, p => Assert.Contains(p.Item2, Pdf(Path.Combine(P("out"), p.Item1))));
		}
	}
}
