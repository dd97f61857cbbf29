using System.Collections.Generic;
using System.Reflection;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Xunit;

namespace Galtarix.Prinolor.CalreMex.Tests;

[Collection("Env")]
public class AttachmentMatchTests
{
	// XML auto import: the attachments a page's ImportFileName picks. A file of the same name in another last folder is not
	// the page's file (it was taken, since the folder of a "//" attachment path was never read); one in the same folder,
	// or one whose path names no folder, is.
	[Theory]
	[InlineData("in//zeta//p.tif", "out//alpha//p.tif", 0)]
	[InlineData("in//zeta//p.tif", "out//zeta//p.tif", 1)]
	[InlineData("in//zeta//p.tif", "p.tif", 1)]
	public void XmlAutoImport_PageTakesAnAttachmentOfItsOwnFolderOnly(string page, string attachment, int matched)
	{
		var msg = new Message();
		msg.BodyAttachments.Add(new Attachment { OriginalFileWithPath = attachment });
		var cmd = new ImportAutoXmlFields(null, 1, new DestinationConfig(), msg, null, false, false, null, false);
		var found = (List<Attachment>)typeof(ImportAutoXmlFields).GetMethod("GetMatchedAttachment", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(cmd, new object[] { page });
		Assert.Equal(matched, found.Count);
	}
}
