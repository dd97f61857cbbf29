using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace ObreVel.Tests;

// Conversion and resize faults of Converter.cs and PdfResizer.cs, run through ObreVel's entry point.
public partial class ObreVelTests
{
	private const string R = "xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'";
	private const string Rels = "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'>{0}</Relationships>";

	private static string Relationship(string id, string target) => $"<Relationship Id='{id}' Type='t' Target='{target}'/>";

	// A PDF whose catalog /OpenAction is set, resized by PdfResizer (Datalogics stand-in).
	private bool ResizedByDatalogics(Func<PdfDocument, PdfItem> openAction)
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Resize me"), PdfDocumentOpenMode.Modify);
		doc.Internals.Catalog.Elements["/OpenAction"] = openAction(doc);
		doc.Save(P("dest.pdf"));
		Assert.Equal(0, Run("-s", P("dest.pdf"), "-t", P("out.pdf"), "-type", "PDFRESIZE", "-h", "400", "-w", "300"));
		return !File.ReadAllText(P("run.log")).Contains("Datalogics failed");
	}

	[Fact]
	public void Rtf_ToTextHoldsTheTextNotTheMarkup()
	{
		File.WriteAllText(P("a.rtf"), @"{\rtf1\ansi\f0 RTF paragraph\par}");
		Assert.Equal(0, Run("-s", P("a.rtf"), "-t", P("out.txt"), "-type", "TEXT"));
		string text = File.ReadAllText(P("out.txt"));
		Assert.Contains("RTF paragraph", text);
		Assert.DoesNotContain("\\rtf1", text);
	}

	[Fact]
	public void Excel_ConfiguredPrintAreaIsApplied()
	{
		Zip("a.xlsx", "xl/workbook.xml", $"<workbook {R}><sheets><sheet name='Data' r:id='rId1'/></sheets></workbook>",
			"xl/_rels/workbook.xml.rels", string.Format(Rels, Relationship("rId1", "worksheets/sheet1.xml")),
			"xl/worksheets/sheet1.xml", "<worksheet><sheetData><row r='1'><c r='A1' t='inlineStr'><is><t>Item</t></is></c><c r='B1'><v>42</v></c></row></sheetData></worksheet>");
		Ini("[EXCEL2PDF]\nPrintArea=A1:A1\n");
		Assert.Equal(0, Run("-s", P("a.xlsx"), "-t", P("area.pdf")));
		Assert.Contains("Item", PdfText(P("area.pdf")));
		Assert.DoesNotContain("42", PdfText(P("area.pdf")));
	}

	[Fact]
	public void Excel_OleObjectsOfEverySheetAreKept()
	{
		Zip("ole.xlsx", "xl/workbook.xml", $"<workbook {R}><sheets><sheet name='One' r:id='rId1'/><sheet name='Two' r:id='rId2'/></sheets></workbook>",
			"xl/_rels/workbook.xml.rels", string.Format(Rels, Relationship("rId1", "worksheets/sheet1.xml") + Relationship("rId2", "worksheets/sheet2.xml")),
			"xl/worksheets/sheet1.xml", "<worksheet><sheetData/></worksheet>",
			"xl/worksheets/sheet2.xml", "<worksheet><sheetData/></worksheet>",
			"xl/worksheets/_rels/sheet1.xml.rels", string.Format(Rels, Relationship("rId1", "../embeddings/oleObject1.bin")),
			"xl/worksheets/_rels/sheet2.xml.rels", string.Format(Rels, Relationship("rId1", "../embeddings/oleObject2.bin")),
			"xl/embeddings/oleObject1.bin", "first object",
			"xl/embeddings/oleObject2.bin", "second object");
		Assert.Equal(0, Run("-s", P("ole.xlsx"), "-t", P("ole.pdf"), "-unzip", "true"));
		Assert.Equal(new[] { "first object", "second object" }, Directory.GetFiles(P("ole"), "ole_*").Select(File.ReadAllText).OrderBy(t => t));
	}

	[Fact]
	public void Slides_AdjacentOleFramesAreAllRemoved()
	{
		string frame = "<graphicFrame><graphic><graphicData><oleObj r:id='{0}'/></graphicData></graphic></graphicFrame>";
		Zip("ole.pptx", "ppt/presentation.xml", $"<presentation {R}><sldIdLst><sldId r:id='rId1'/></sldIdLst></presentation>",
			"ppt/_rels/presentation.xml.rels", string.Format(Rels, Relationship("rId1", "slides/slide1.xml")),
			"ppt/slides/slide1.xml", $"<sld {R}><cSld><spTree>" + string.Format(frame, "rId1") + string.Format(frame, "rId2") + "</spTree></cSld></sld>",
			"ppt/slides/_rels/slide1.xml.rels", string.Format(Rels, Relationship("rId1", "../embeddings/a.bin") + Relationship("rId2", "../embeddings/b.bin")),
			"ppt/embeddings/a.bin", "first frame",
			"ppt/embeddings/b.bin", "second frame");
		Assert.Equal(0, Run("-s", P("ole.pptx"), "-t", P("deck.pdf"), "-unzip", "true"));
		using (var zip = new ZipArchive(File.OpenRead(P("deck/ole.pptx"))))
		using (var reader = new StreamReader(zip.GetEntry("ppt/slides/slide1.xml").Open()))
			Assert.DoesNotContain("oleObj", reader.ReadToEnd());
	}

	[Fact]
	public void Pdf_OtherAnnotationsStayWhenAttachmentIsExtracted()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Cover"), PdfDocumentOpenMode.Modify);
		var data = new PdfDictionary(doc);
		data.CreateStream(Encoding.ASCII.GetBytes("annotated note"));
		doc.Internals.AddObject(data);
		var ef = new PdfDictionary(doc);
		ef.Elements["/F"] = data.Reference;
		var spec = new PdfDictionary(doc);
		spec.Elements["/Type"] = new PdfName("/Filespec");
		spec.Elements["/F"] = new PdfString("note.txt");
		spec.Elements["/EF"] = ef;
		var attach = new PdfDictionary(doc);
		attach.Elements["/Subtype"] = new PdfName("/FileAttachment");
		attach.Elements["/FS"] = spec;
		var text = new PdfDictionary(doc);
		text.Elements["/Subtype"] = new PdfName("/Text");
		text.Elements["/Contents"] = new PdfString("Keep me");
		foreach (var annotation in new[] { attach, text })
		{
			annotation.Elements["/Type"] = new PdfName("/Annot");
			annotation.Elements["/Rect"] = new PdfArray(doc, new PdfInteger(0), new PdfInteger(0), new PdfInteger(20), new PdfInteger(20));
			doc.Internals.AddObject(annotation);
		}
		doc.Pages[0].Elements["/Annots"] = new PdfArray(doc, attach.Reference, text.Reference);
		doc.Save(P("annot.pdf"));
		Assert.Equal(0, Run("-s", P("annot.pdf"), "-t", P("out/annot.pdf"), "-unzip", "true"));
		Assert.Equal("annotated note", File.ReadAllText(P("out/annot/note.txt")));
		PdfArray annots = PdfReader.Open(P("out/annot/annot.pdf"), PdfDocumentOpenMode.Import).Pages[0].Elements.GetArray("/Annots");
		Assert.NotNull(annots);
		Assert.Equal("/Text", annots.Elements.GetDictionary(0).Elements.GetName("/Subtype"));
	}

	[Fact]
	public void Pdf_PortfolioFilesGoBesideTheTargetWithoutFolder()
	{
		PdfDocument doc = PdfReader.Open(MakePdf("in.pdf", "Cover"), PdfDocumentOpenMode.Modify);
		doc.AddEmbeddedFile("portfolio.txt", new MemoryStream(Encoding.ASCII.GetBytes("portfolio part")));
		doc.Internals.Catalog.Elements["/Collection"] = new PdfDictionary(doc);
		doc.Save(P("port.pdf"));
		Directory.CreateDirectory(P("out"));
		Run("-s", P("port.pdf"), "-t", P("out/port.pdf"));
		Assert.Equal("portfolio part", File.ReadAllText(P("out/portfolio.txt")));
	}

	[Fact]
	public void Resize_FitHDestinationWithNullTop()
	{
		Assert.True(ResizedByDatalogics(doc => new PdfArray(doc, doc.Pages[0].Reference, new PdfName("/FitH"), PdfNull.Value)));
	}

	[Fact]
	public void Resize_OpenActionWithNamedDestination()
	{
		Assert.True(ResizedByDatalogics(doc =>
		{
			var action = new PdfDictionary(doc);
			action.Elements["/S"] = new PdfName("/GoTo");
			action.Elements["/D"] = new PdfString("chapter1");
			return action;
		}));
	}

	[Fact]
	public void Resize_IntegerXyzCoordinatesAreScaled()
	{
		Assert.True(ResizedByDatalogics(doc => new PdfArray(doc, doc.Pages[0].Reference, new PdfName("/XYZ"), new PdfInteger(100), new PdfInteger(700), new PdfInteger(0))));
		PdfArray dest = PdfReader.Open(P("out.pdf"), PdfDocumentOpenMode.Import).Internals.Catalog.Elements.GetArray("/OpenAction");
		Assert.NotEqual(100.0, dest.Elements.GetReal(2));
		Assert.NotEqual(700.0, dest.Elements.GetReal(3));
	}

	[Fact]
	public void Pdf_MetadataOfAnUnreadablePdfFails()
	{
		File.WriteAllText(P("bad.pdf"), "not a PDF");
		Assert.Equal((int)ErrorCodes.EC_PDF, Run("-s", P("bad.pdf"), "-t", P("meta.xml"), "-type", "METADATA"));
	}
}
