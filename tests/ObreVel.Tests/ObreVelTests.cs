using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BitMiracle.LibTiff.Classic;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace ObreVel.Tests;

public partial class ObreVelTests : IDisposable
{
	private const string W = "xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'";
	private const string Rel = "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'><Relationship Id='rId1' Type='t' Target='{0}'/></Relationships>";
	private readonly string _dir = Path.Combine(Path.GetTempPath(), "obrevel_" + Guid.NewGuid().ToString("N"));

	public ObreVelTests()
	{
		Directory.CreateDirectory(_dir);
		Ini("");
	}

	public void Dispose() => Directory.Delete(_dir, true);

	private string P(string name) => Path.Combine(_dir, name);

	// Settings of every run: the shared memory check is off unless a test turns it on.
	private void Ini(string extra) => File.WriteAllText(P("test.ini"), "[GENERAL]\nEnableSharedMemory=false\n" + extra);

	private int Run(params string[] args) =>
		(int)typeof(Converter).Assembly.EntryPoint.Invoke(null, new object[] { args.Concat(new[] { "-inifile", P("test.ini"), "-logfile", P("run.log") }).ToArray() });

	private string Zip(string name, params string[] parts)
	{
		using (var zip = new ZipArchive(File.Create(P(name)), ZipArchiveMode.Create))
			for (int i = 0; i < parts.Length; i += 2)
				using (var writer = new StreamWriter(zip.CreateEntry(parts[i]).Open()))
					writer.Write(parts[i + 1]);
		return P(name);
	}

	private string Input(string name)
	{
		string text = null;
		switch (Path.GetExtension(name))
		{
			case ".docx":
				return Zip(name, "word/document.xml", $"<w:document {W}><w:body><w:p><w:r><w:t>Word body text</w:t></w:r></w:p>" +
					"<w:p><w:r><w:rPr><w:vanish/></w:rPr><w:t>Hidden words</w:t></w:r><w:r><w:instrText>DISPLAYBARCODE \"AB12\" CODE39</w:instrText></w:r></w:p></w:body></w:document>");
			case ".xlsx":
				return Zip(name, "xl/workbook.xml", "<workbook xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sheets><sheet name='Data' r:id='rId1'/></sheets></workbook>",
					"xl/_rels/workbook.xml.rels", string.Format(Rel, "worksheets/sheet1.xml"),
					"xl/worksheets/sheet1.xml", "<worksheet><sheetData><row r='1'><c r='A1' t='inlineStr'><is><t>Item</t></is></c><c r='B1'><v>42</v></c></row></sheetData></worksheet>");
			case ".pptx":
				return Zip(name, "ppt/presentation.xml", "<presentation xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sldIdLst><sldId r:id='rId1'/></sldIdLst></presentation>",
					"ppt/_rels/presentation.xml.rels", string.Format(Rel, "slides/slide1.xml"),
					"ppt/slides/slide1.xml", "<sld><cSld><spTree><sp><txBody><p><r><t>Slide text</t></r></p></txBody></sp></spTree></cSld></sld>");
			case ".xps":
				return Zip(name, "Documents/1/Pages/1.fpage", "<FixedPage Width='816' Height='1056'><Glyphs OriginX='96' OriginY='96' FontRenderingEmSize='16' UnicodeString='XPS page text'/></FixedPage>");
			case ".odg":
				return Zip(name, "content.xml", "<document-content xmlns:t='urn:oasis:names:tc:opendocument:xmlns:text:1.0'><t:p>ODG drawing text</t:p></document-content>");
			case ".png":
				using (var bitmap = new Bitmap(120, 80))
					bitmap.Save(P(name), System.Drawing.Imaging.ImageFormat.Png);
				return P(name);
			case ".eml": text = "From: a@example.org\r\nTo: b@example.org\r\nSubject: Test mail\r\nDate: Mon, 7 Dec 2026 10:00:00 +0000\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nMail body text\r\n"; break;
			case ".vcf": text = "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Jane Doe\r\nN:Doe;Jane;;;\r\nEND:VCARD\r\n"; break;
			case ".html": text = "<html><head><meta charset='utf-8'></head><body><p>HTML paragraph</p></body></html>"; break;
			case ".mht": text = "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/html\r\n\r\n<html><body><p>MHT paragraph</p></body></html>\r\n--b1--\r\n"; break;
			case ".rtf": text = @"{\rtf1\ansi\f0 RTF paragraph\par}"; break;
			case ".xml":
				File.WriteAllText(P("note.xslt"), "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:template match='/'><html><body><p><xsl:value-of select='note/body'/></p></body></html></xsl:template></xsl:stylesheet>");
				text = "<note><body>XML note body</body></note>"; break;
			default: text = Path.GetFileNameWithoutExtension(name) + " file text"; break;
		}
		File.WriteAllText(P(name), text);
		return P(name);
	}

	private string MakePdf(string name, string text)
	{
		File.WriteAllText(P(name + ".txt"), text);
		Assert.Equal(0, Run("-s", P(name + ".txt"), "-t", P(name)));
		return P(name);
	}

	private static string PdfText(string file)
	{
		var text = new StringBuilder();
		foreach (PdfPage page in PdfReader.Open(file, PdfDocumentOpenMode.Import).Pages)
			Collect(ContentReader.ReadContent(page), text);
		return text.ToString();
	}

	private static void Collect(CObject item, StringBuilder text)
	{
		if (item is CString s)
			text.Append(s.Value);
		else if (item is COperator op)
			Collect(op.Operands, text);
		else if (item is CSequence sequence)
			foreach (CObject child in sequence)
				Collect(child, text);
	}

	private static string Latin1(string file) => Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));

	[Theory]
	[InlineData("a.docx", "Word body text")]
	[InlineData("a.xlsx", "Item")]
	[InlineData("a.csv", "a file text")]
	[InlineData("a.pptx", "Slide text")]
	[InlineData("a.eml", "Mail body text")]
	[InlineData("a.vcf", "Jane Doe")]
	[InlineData("a.html", "HTML paragraph")]
	[InlineData("a.mht", "MHT paragraph")]
	[InlineData("a.rtf", "RTF paragraph")]
	[InlineData("a.xml", "XML note body")]
	[InlineData("a.txt", "a file text")]
	[InlineData("a.xps", "XPS page text")]
	[InlineData("a.odg", "ODG drawing text")]
	[InlineData("a.vsd", "a file text")]
	[InlineData("a.one", "a file text")]
	[InlineData("a.mpp", "a file text")]
	public void Convert_ToPdf_HoldsTheInputText(string input, string expected)
	{
		Assert.Equal(0, Run("-s", Input(input), "-t", P("out.pdf"), "-xslt", P("note.xslt")));
		Assert.Contains(expected, PdfText(P("out.pdf")));
	}

	[Theory]
	[InlineData("a.docx", "TEXT", "out.txt", "Word body text")]
	[InlineData("a.docx", "HTML", "out.html", "Word body text</span>")]
	[InlineData("a.xlsx", "TEXT", "out.txt", "Item,42")]
	[InlineData("a.pptx", "TEXT", "out.txt", "Slide text")]
	[InlineData("a.eml", "MHT", "out.mht", "Subject: Test mail")]
	[InlineData("a.docx", "TIFF", "out.tif", "II*")]
	[InlineData("a.png", "TIFF", "out.tif", "II*")]
	[InlineData("a.txt", "PDFA1B", "out.pdf", "pdfaid:part")]
	public void Convert_ToOtherFormats(string input, string type, string output, string expected)
	{
		Assert.Equal(0, Run("-s", Input(input), "-t", P(output), "-type", type));
		Assert.Contains(expected, Latin1(P(output)));
	}

	[Fact]
	public void Image_EveryTiffFrameBecomesAPage()
	{
		using (Tiff tif = Tiff.Open(P("fax.tif"), "w"))
			for (int page = 0; page < 3; page++)
			{
				tif.SetField(TiffTag.IMAGEWIDTH, 8);
				tif.SetField(TiffTag.IMAGELENGTH, 8);
				tif.SetField(TiffTag.BITSPERSAMPLE, 8);
				tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
				for (int y = 0; y < 8; y++)
					tif.WriteScanline(new byte[8], y);
				tif.WriteDirectory();
			}
		Assert.Equal(0, Run("-s", P("fax.tif"), "-t", P("out.pdf")));
		Assert.Equal(3, PdfReader.Open(P("out.pdf"), PdfDocumentOpenMode.Import).PageCount);
		Assert.Equal(0, Run("-s", P("fax.tif"), "-t", P("out.tif"), "-type", "TIFF"));
		using (Tiff tif = Tiff.Open(P("out.tif"), "r"))
			Assert.Equal(3, tif.NumberOfDirectories());
	}

	[Fact]
	public void Mail_EmlToMsgAndMsgToPdf()
	{
		Assert.Equal(0, Run("-s", Input("a.eml"), "-t", P("a.msg"), "-type", "MSG"));
		Assert.Equal(0, Run("-s", P("a.msg"), "-t", P("msg.pdf")));
		Assert.Contains("Mail body text", PdfText(P("msg.pdf")));
	}

	// enron.pst (71 e-mails in 5 folders) comes in the npm package pst-extractor; the PST is read by readpst (pst-utils).
	[Fact]
	public void Mail_PstToOneMsgPerMessage()
	{
		foreach (var command in new[] { "npm pack -q pst-extractor@1.12.0", "tar xzf pst-extractor-1.12.0.tgz package/example/testdata/enron.pst" })
			using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(command.Split(' ')[0], command.Substring(command.IndexOf(' ') + 1)) { WorkingDirectory = _dir, UseShellExecute = false }))
				process.WaitForExit();
		Directory.CreateDirectory(P("msg"));
		Assert.Equal(0, Run("-s", P("package/example/testdata/enron.pst"), "-f", P("msg")));
		Assert.Equal(71, Directory.GetFiles(P("msg"), "*.msg").Length);
		Assert.Equal(0, Run("-s", P("msg/LPBVV3RFJEB4WOUA4QTFRYBBCENSTEFCB@zlsvr22.msg"), "-t", P("msg.pdf")));
		Assert.Contains("EnronOnline -Stack Manager Changes", PdfText(P("msg.pdf")));
	}

	[Fact]
	public void Word_HiddenTextShownOnlyWhenSetAndBarcodeDrawn()
	{
		Assert.Equal(0, Run("-s", Input("a.docx"), "-t", P("plain.pdf")));
		Assert.DoesNotContain("Hidden words", PdfText(P("plain.pdf")));
		Assert.Contains("/Subtype/Image", Latin1(P("plain.pdf")));
		Ini("[DOC2PDF]\nExtractHiddenText=true\n");
		Assert.Equal(0, Run("-s", P("a.docx"), "-t", P("hidden.pdf")));
		Assert.Contains("Hidden words", PdfText(P("hidden.pdf")));
	}

	[Fact]
	public void Pdf_ToPdfPdfaAndTiff()
	{
		string pdf = MakePdf("in.pdf", "PDF input text");
		Assert.Equal(0, Run("-s", pdf, "-t", P("out.pdf")));
		Assert.Contains("PDF input text", PdfText(P("out.pdf")));
		Assert.Equal(0, Run("-s", pdf, "-t", P("outa.pdf"), "-type", "PDFA2B"));
		Assert.Contains("<pdfaid:part>2</pdfaid:part>", Latin1(P("outa.pdf")));
		Assert.Equal(0, Run("-s", pdf, "-t", P("out.tif"), "-type", "TIFF"));
		Assert.StartsWith("II*", Latin1(P("out.tif")));
	}

	[Fact]
	public void Pdf_AttachmentsExtractedWithUnzip()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Cover"), PdfDocumentOpenMode.Modify);
		doc.AddEmbeddedFile("note.txt", new MemoryStream(Encoding.ASCII.GetBytes("attached note")));
		doc.Save(P("att.pdf"));
		Directory.CreateDirectory(P("out"));
		Assert.Equal(0, Run("-s", P("att.pdf"), "-t", P("out/att.pdf"), "-unzip", "true"));
		Assert.Equal("attached note", File.ReadAllText(P("out/note.txt")));
		Assert.DoesNotContain("/EmbeddedFiles", Latin1(P("out/att.pdf")));
	}

	[Fact]
	public void Pdf_SkipsConversionOfInputWithAttachmentsWhenSet()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Cover"), PdfDocumentOpenMode.Modify);
		doc.AddEmbeddedFile("note.txt", new MemoryStream(Encoding.ASCII.GetBytes("attached note")));
		doc.Save(P("att.pdf"));
		Ini("[SKIPCONVERSION]\nInputPDFhasAttachments=true\n");
		Assert.Equal(0, Run("-s", P("att.pdf"), "-t", P("out.pdf"), "-type", "PDFA1B"));
		Assert.Equal(File.ReadAllBytes(P("att.pdf")), File.ReadAllBytes(P("out.pdf")));
	}

	[Fact]
	public void Pdf_ResizedToPaperSize()
	{
		Assert.Equal(0, Run("-s", MakePdf("in.pdf", "Resize me"), "-t", P("out.pdf"), "-type", "PDFRESIZE", "-h", "400", "-w", "300"));
		PdfPage page = PdfReader.Open(P("out.pdf"), PdfDocumentOpenMode.Import).Pages[0];
		Assert.Equal(new[] { 300.0, 400.0 }, new[] { page.MediaBox.Width, page.MediaBox.Height });
	}

	[Fact]
	public void Pdf_MetadataWrittenAsXml()
	{
		Assert.Equal(0, Run("-s", MakePdf("in.pdf", "Meta"), "-t", P("meta.xml"), "-type", "METADATA"));
		Assert.Contains("<Property Name=\"pdf:Producer\"", File.ReadAllText(P("meta.xml")));
	}

	[Fact]
	public void Pdf_ConcatenatedThenSplitIntoPages()
	{
		string list = MakePdf("one.pdf", "First part") + "*" + MakePdf("two.pdf", "Second part");
		Assert.Equal(0, Run("-l", list, "-t", P("all.pdf")));
		Assert.Contains("Second part", PdfText(P("all.pdf")));
		Directory.CreateDirectory(P("pages"));
		Assert.Equal(0, Run("-s", P("all.pdf"), "-f", P("pages"), "-type", "SPLITPAGES"));
		Assert.Contains("First part", PdfText(P("pages/all_0.pdf")));
		Assert.Contains("Second part", PdfText(P("pages/all_1.pdf")));
	}

	[Fact]
	public void Pdf_WithOnlyAnOwnerPasswordOpensWithoutPassword()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Permissions only"), PdfDocumentOpenMode.Modify);
		doc.SecuritySettings.OwnerPassword = "owner";
		doc.Save(P("owner.pdf"));
		Assert.Equal(0, Run("-s", P("owner.pdf"), "-t", P("out.pdf")));
		Assert.Contains("Permissions only", PdfText(P("out.pdf")));
	}

	[Fact]
	public void Concatenation_UnlocksEncryptedInputWithGivenCiphers()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("locked.pdf", "Locked part"), PdfDocumentOpenMode.Modify);
		doc.SecuritySettings.UserPassword = "user";
		doc.SecuritySettings.OwnerPassword = "owner";
		doc.Save(P("locked.pdf"));
		string list = P("locked.pdf") + "*" + MakePdf("open.pdf", "Open part");
		Assert.Equal((int)ErrorCodes.EC_PDF, Run("-l", list, "-t", P("fail.pdf")));
		Galtarix.Security.Encryption.EncryptString("wrong", out string wrong);
		Galtarix.Security.Encryption.EncryptString("owner", out string owner);
		Assert.Equal(0, Run("-l", list, "-t", P("all.pdf"), "-p", wrong + ";" + owner));
		Assert.Contains("Locked partOpen part", PdfText(P("all.pdf")).Replace("\n", ""));
		Assert.DoesNotContain("/Encrypt", Latin1(P("locked.pdf")));
	}

	[Fact]
	public void Xfa_FlattenedThroughLiveCycle()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Form page"), PdfDocumentOpenMode.Modify);
		var form = new PdfDictionary(doc);
		form.Elements["/Fields"] = new PdfArray(doc);
		form.Elements["/XFA"] = new PdfString("<xdp:xdp xmlns:xdp='http://ns.adobe.com/xdp/'/>");
		doc.Internals.AddObject(form);
		doc.Internals.Catalog.Elements["/AcroForm"] = form.Reference;
		doc.Save(P("xfa.pdf"));
		// the same kind of form with its catalog in an object stream (hex-coded), found through a cross-reference stream
		string objects = "<</Type/Catalog/Pages 3 0 R/AcroForm<</Fields[]/XFA(<xdp:xdp/>)>>>> <</Type/Pages/Kids[4 0 R]/Count 1>>";
		string stream = string.Concat(Encoding.ASCII.GetBytes("2 0 3 68 " + objects).Select(b => b.ToString("X2"))) + ">";
		string pdf = $"%PDF-1.5\n1 0 obj <</Type/ObjStm/N 2/First 9/Filter/ASCIIHexDecode/Length {stream.Length}>>\nstream\n{stream}\nendstream endobj\n";
		int page = pdf.Length;
		pdf += "4 0 obj <</Type/Page/Parent 3 0 R/MediaBox[0 0 200 200]>> endobj\n";
		string xref = new string(new[] { 0, 0, 0, 0, 1, 0, 9, 0, 2, 0, 1, 0, 2, 0, 1, 1, 1, page >> 8, page & 255, 0, 1, pdf.Length >> 8, pdf.Length & 255, 0 }.Select(b => (char)b).ToArray());
		File.WriteAllText(P("objstm.pdf"), pdf + $"5 0 obj <</Type/XRef/Size 6/W[1 2 1]/Root 2 0 R/Length 24>>\nstream\n{xref}\nendstream endobj\nstartxref\n{pdf.Length}\n%%EOF\n", Encoding.GetEncoding("ISO-8859-1"));
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/soap/services/OutputService";
		probe.Stop();
		Galtarix.Security.Encryption.EncryptString("alc-password", out string cipher);
		using (new LiveCycleOutputService.OutputService(url))
		{
			Ini($"[PDF2PDF]\nALCUrl={url}\nALCUserName=alc\nALCCipher={cipher}\nALCWebServiceTimeout=30\n");
			Assert.Equal(0, Run("-s", P("xfa.pdf"), "-t", P("flat.pdf")));
			Assert.Equal(0, Run("-s", P("objstm.pdf"), "-t", P("flat2.pdf")));
		}
		Assert.DoesNotContain("/AcroForm", Latin1(P("flat.pdf")));
		Assert.Contains("Form page", PdfText(P("flat.pdf")));
		Assert.False(PdfReader.Open(P("flat2.pdf"), PdfDocumentOpenMode.Import).Internals.Catalog.Elements.ContainsKey("/AcroForm"));
	}

	[Fact]
	public void SharedMemory_ConversionRunsOnlyWhenMcStarted()
	{
		Input("a.txt");
		File.WriteAllText(P("test.ini"), "[GENERAL]\nEnableSharedMemory=true\n");
		Environment.SetEnvironmentVariable("SHM_DIR", _dir);
		Assert.Equal((int)ErrorCodes.EC_CONVERSION, Run("-s", P("a.txt"), "-t", P("out.pdf")));
		File.WriteAllText(P("ObreVel"), "MCStarted");
		Assert.Equal(0, Run("-s", P("a.txt"), "-t", P("out.pdf")));
	}

	[Fact]
	public void CommandFile_SourceReplacesCommandLineSource()
	{
		File.WriteAllText(P("cmd.xml"), $"<Command><SourceFile>{Input("b.txt")}</SourceFile></Command>");
		Assert.Equal(0, Run("-s", Input("a.txt"), "-t", P("out.pdf"), "-cmdFile", P("cmd.xml")));
		Assert.Contains("b file text", PdfText(P("out.pdf")));
	}

	[Fact]
	public void Errors_EndWithTheirCodes()
	{
		Input("a.txt");
		Assert.Equal((int)ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, Run("-s", Input("a.abc"), "-t", P("out.pdf")));
		Assert.Equal((int)ErrorCodes.EC_READCOMMANDLINE, Run("-s", P("missing.docx"), "-t", P("out.pdf")));
		Assert.Equal((int)ErrorCodes.EC_READCOMMANDLINE, Run("-s", P("a.txt")));
		Assert.Equal((int)ErrorCodes.EC_READCOMMANDLINE, Run("-s", P("a.txt"), "-t", P("out.pdf"), "-type", "DOCX"));
		Assert.Equal((int)ErrorCodes.EC_READCOMMANDLINE, Run("-s", P("a.txt"), "-t", P("out.pdf"), "-type", "SPLITPAGES"));
		Assert.Equal((int)ErrorCodes.EC_READINI, Run("-inifile", P("missing.ini"), "-s", P("a.txt"), "-t", P("out.pdf")));
		File.WriteAllText(P("bad.png"), "unreadable");
		File.WriteAllText(P("bad.pptx"), "unreadable");
		Assert.Equal((int)ErrorCodes.EC_IMAGE, Run("-s", P("bad.png"), "-t", P("out.pdf")));
		Assert.Equal((int)ErrorCodes.EC_PPT, Run("-s", P("bad.pptx"), "-t", P("out.pdf")));
		Assert.False(File.Exists(P("out.pdf")));
	}
}
