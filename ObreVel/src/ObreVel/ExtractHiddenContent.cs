using Aspose.Words;

namespace ObreVel
{
    /// <summary>
    /// Makes hidden text visible, bold, italic or underlined as the DOC2PDF settings say.
    /// </summary>
    internal class ExtractHiddenContent : DocumentVisitor
    {
        private readonly ConversionData cData;

        public ExtractHiddenContent(ConversionData cData)
        {
            this.cData = cData;
        }

        public override VisitorAction VisitRun(Run run)
        {
            if (run.Font.Hidden)
            {
                run.Font.Hidden = false;
                if (cData.doc2pdfMakeHiddenTextBold)
                    run.Font.Bold = true;
                if (cData.doc2pdfItalicizeHiddenText)
                    run.Font.Italic = true;
                if (cData.doc2pdfUnderlineHiddenText)
                    run.Font.Underline = Underline.Single;
            }
            return VisitorAction.Continue;
        }
    }
}
