using Aspose.Words;

namespace ObreVel
{
    /// <summary>
    /// Gives every run of a document the font size and font name that are set.
    /// </summary>
    public class FontChanger : DocumentVisitor
    {
        public double mNewFontSize;
        public string mNewFontName;

        public override VisitorAction VisitRun(Run run)
        {
            if (mNewFontSize > 0)
                run.Font.Size = mNewFontSize;
            if (mNewFontName != null)
                run.Font.Name = mNewFontName;
            return VisitorAction.Continue;
        }
    }
}
