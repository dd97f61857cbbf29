/*
 * Holds a flat set of image-processing settings as plain properties over private fields, with all
 * of the class's logic carried as attribute metadata rather than code. Each property has a
 * System.ComponentModel Category and Description, which a Windows Forms PropertyGrid can use for
 * grouping and help text. It also has a VRSParameter attribute giving its name, its default and,
 * for most integers, a MinValue/MaxValue range. VRSCondition attributes compare another property,
 * named by string, against a value with EQU or NEQ, so the settings form dependency chains such as
 * ColorDetect to ColorSmallObject to ColorSmallObjectAggr. The class reads none of this metadata
 * itself: every getter and setter only reads or writes its backing field, with no validation or
 * change notification.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Mutable settings holder; because accessors are direct field reads and writes, whatever value
    /// a caller assigns, in or out of a declared range, is what the getter later returns.
    /// </summary>
    public class VRSParameters
    {
        /// <summary>
        /// Backing fields for the properties below. Fields without an initializer start at their
        /// type's zero value, false or 0, which matches the declared Default for the bool and int
        /// properties that lack one. The int fields set to 128, and advancedClarityPerf set to 2,
        /// match the Default on their property.
        /// </summary>
        private bool autoBrightness;
        private bool autoCrop;
        private bool skipAutoCropOfEmailBody;
        private bool autoDeskew;
        private bool edgeCleanup;
        private bool autoOrientation;
        private bool advancedClarity;
        private int advancedClarityPerf = 2;
        private bool analyzeColor;
        /// <summary>
        /// Starts at the enum's zero member, whichever member that is; the Default named in
        /// BlackBG's VRSParameter is metadata and is not applied by this class.
        /// </summary>
        private VRSBackgroundColor blackBG;
        private bool blnkPgDeletion;
        private int blnkPgCtntSensitivity = 128;
        private bool ignoreHoles;
        private int bWContrast = 128;
        private int bWBrightness = 128;
        private int edgeAggr = 128;
        private int grayGamma = 128;
        private bool despeckleEnable;
        private int despeckleHeight;
        private int despeckleWidth;
        private int grayBrightness = 128;
        private int grayContrast = 128;
        private bool ignorePictures;
        private bool bOORTrapEnable;
        private int bOORTrapThreshold;
        private bool colorDetect;
        private int colorContentAggr = 128;
        private int colorBrightness = 128;
        private int colorContrast = 128;
        private int colorGamma = 128;
        private bool dropBGColorForBitonalFG;
        /// <summary>
        /// Fourteen properties carry a condition on ColorMode, so this starting value decides which
        /// of those comparisons hold on a fresh instance.
        /// </summary>
        private VRSColorMode colorMode = VRSColorMode.BlackAndWhite;
        private int compressionQuality;
        private bool colorSmallObject;
        private int colorSmallObjectAggr = 128;
        private bool filterEnable;
        private VRSFilter filterAlg;
        private bool fillHoles;
        private bool bGSmoothing;
        private int bGSmoothingAggr = 128;
        /// <summary>
        /// Initialized to match the Default declared on BGSmoothingColor.
        /// </summary>
        private VRSBackgroundSmoothingColor bGSmoothingColor = VRSBackgroundSmoothingColor.Automatic;
        /// <summary>
        /// Starts true, matching its declared Default, so the condition on NewFileFormat, which
        /// requires RetainFileFormat to be false, does not hold on a fresh instance.
        /// </summary>
        private bool retainFileFormat = true;
        private VRSFileFormat newFileFormat;

        /// <summary>
        /// The NEQ comparison holds for every ColorMode other than Color. BWBrightness and
        /// GrayContrast each carry a condition requiring this property to be false, so turning it
        /// on makes those two comparisons fail.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [VRSCondition("ColorMode", VRSPropertyOperator.NEQ, VRSColorMode.Color)]
        [Description("VRSParameterAutoBrigthtness")]
        [VRSParameter("AutoBrightness", Default = false)]
        public bool AutoBrightness
        {
            get { return autoBrightness; }
            set { autoBrightness = value; }
        }

        /// <summary>
        /// Conditions on SkipAutoCropOfEmailBody and EdgeCleanup refer to this property by the
        /// string "AutoCrop", not by symbol, so renaming it means updating those strings too.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAutoCrop")]
        [VRSParameter("AutoCrop", Default = false)]
        public bool AutoCrop
        {
            get { return autoCrop; }
            set { autoCrop = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterSkipAutoCropOfEmailBody")]
        [VRSParameter("SkipAutoCropOfEmailBody", Default = false)]
        [VRSCondition("AutoCrop", VRSPropertyOperator.EQU, true)]
        public bool SkipAutoCropOfEmailBody
        {
            get { return skipAutoCropOfEmailBody; }
            set { skipAutoCropOfEmailBody = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAutoDeskew")]
        [VRSParameter("AutoDeskew", Default = false)]
        public bool AutoDeskew
        {
            get { return autoDeskew; }
            set { autoDeskew = value; }
        }

        /// <summary>
        /// Carries three conditions on three different properties. With AutoCrop and AutoDeskew
        /// both true but ColorMode set to GrayScale, the first two comparisons hold and the
        /// ColorMode EQU BlackAndWhite comparison does not.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterEdgeCleanup")]
        [VRSParameter("EdgeCleanup", Default = false)]
        [VRSCondition("AutoCrop", VRSPropertyOperator.EQU, true)]
        [VRSCondition("AutoDeskew", VRSPropertyOperator.EQU, true)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public bool EdgeCleanup
        {
            get { return edgeCleanup; }
            set { edgeCleanup = value; }
        }

        /// <summary>
        /// AutoDeskew is referenced both here and by EdgeCleanup.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAutoOrientation")]
        [VRSParameter("AutoOrientation", Default = false)]
        [VRSCondition("AutoDeskew", VRSPropertyOperator.EQU, true)]
        public bool AutoOrientation
        {
            get { return autoOrientation; }
            set { autoOrientation = value; }
        }

        /// <summary>
        /// Referenced by more conditions than any property except ColorMode. AdvancedClarityPerf,
        /// AnalyzeColor and IgnorePictures require it to be true, while BWContrast and BWBrightness
        /// require it false. Flipping it therefore swaps which of the two groups has a satisfied
        /// AdvancedClarity comparison.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAdvancedClarity")]
        [VRSParameter("AdvancedClarity", Default = false)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public bool AdvancedClarity
        {
            get { return advancedClarity; }
            set { advancedClarity = value; }
        }

        /// <summary>
        /// Declares a range of 1 to 5 with default 2, narrower than the 0 to 255 ranges used by
        /// most integer settings here.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAdvancedClarityPerf")]
        [VRSParameter("AdvancedClarityPerf", Default = 2, MinValue = 1, MaxValue = 5)]
        [VRSCondition("AdvancedClarity", VRSPropertyOperator.EQU, true)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public int AdvancedClarityPerf
        {
            get { return advancedClarityPerf; }
            // The setter stores any int, including values outside MinValue and MaxValue; the range
            // exists only as attribute data for whatever reads it.
            set { advancedClarityPerf = value; }
        }

        /// <summary>
        /// Unlike IgnorePictures, which also depends on AdvancedClarity, this property has no
        /// ColorMode condition of its own.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterAnalyzeColor")]
        [VRSParameter("AnalyzeColor", Default = false)]
        [VRSCondition("AdvancedClarity", VRSPropertyOperator.EQU, true)]
        public bool AnalyzeColor
        {
            get { return analyzeColor; }
            set { analyzeColor = value; }
        }

        /// <summary>
        /// Has no condition, so its comparisons never depend on the state of other settings.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBlackBG")]
        [VRSParameter("BlackBG", Default = VRSBackgroundColor.White)]
        public VRSBackgroundColor BlackBG
        {
            get { return blackBG; }
            set { blackBG = value; }
        }

        /// <summary>
        /// Gates BlnkPgCtntSensitivity and IgnoreHoles, both of which require this to be true.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBlnkPgDeletion")]
        [VRSParameter("BlnkPgDeletion", Default = false)]
        public bool BlnkPgDeletion
        {
            get { return blnkPgDeletion; }
            set { blnkPgDeletion = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBlnkPgCtntSensitivity")]
        [VRSParameter("BlnkPgCtntSensitivity", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("BlnkPgDeletion", VRSPropertyOperator.EQU, true)]
        public int BlnkPgCtntSensitivity
        {
            get { return blnkPgCtntSensitivity; }
            set { blnkPgCtntSensitivity = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterIgnoreHoles")]
        [VRSParameter("IgnoreHoles", Default = false)]
        [VRSCondition("BlnkPgDeletion", VRSPropertyOperator.EQU, true)]
        public bool IgnoreHoles
        {
            get { return ignoreHoles; }
            set { ignoreHoles = value; }
        }

        /// <summary>
        /// BWContrast and BWBrightness share the AdvancedClarity false and ColorMode BlackAndWhite
        /// conditions; only BWBrightness adds a third condition on AutoBrightness.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBWContrast")]
        [VRSParameter("BWContrast", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("AdvancedClarity", VRSPropertyOperator.EQU, false)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public int BWContrast
        {
            get { return bWContrast; }
            set { bWContrast = value; }
        }

        /// <summary>
        /// With AutoBrightness false, AdvancedClarity false and ColorMode BlackAndWhite, all three
        /// comparisons hold; setting AdvancedClarity to true makes the second one fail while the
        /// other two still hold.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBWBrightness")]
        [VRSParameter("BWBrightness", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("AutoBrightness", VRSPropertyOperator.EQU, false)]
        [VRSCondition("AdvancedClarity", VRSPropertyOperator.EQU, false)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public int BWBrightness
        {
            get { return bWBrightness; }
            set { bWBrightness = value; }
        }

        /// <summary>
        /// Carries no condition, unlike the other 0 to 255 tuning values in this category.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterEdgeAggr")]
        [VRSParameter("EdgeAggr", Default = 128, MinValue = 0, MaxValue = 255)]
        public int EdgeAggr
        {
            get { return edgeAggr; }
            set { edgeAggr = value; }
        }

        /// <summary>
        /// Its single condition compares ColorMode with BlackAndWhite, whereas GrayBrightness and
        /// GrayContrast compare it with GrayScale.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterGrayGamma")]
        [VRSParameter("GrayGamma", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public int GrayGamma
        {
            get { return grayGamma; }
            set { grayGamma = value; }
        }

        /// <summary>
        /// Gates DespeckleHeight and DespeckleWidth while itself depending on ColorMode, giving a
        /// two-step chain from ColorMode to the size values.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterDespeckleEnable")]
        [VRSParameter("DespeckleEnable", Default = false)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public bool DespeckleEnable
        {
            get { return despeckleEnable; }
            set { despeckleEnable = value; }
        }

        /// <summary>
        /// Height and width share the same 0 to 75 range and default of 0, matching the unset field
        /// value.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterDespeckleHeight")]
        [VRSParameter("DespeckleHeight", Default = 0, MinValue = 0, MaxValue = 75)]
        [VRSCondition("DespeckleEnable", VRSPropertyOperator.EQU, true)]
        public int DespeckleHeight
        {
            get { return despeckleHeight; }
            set { despeckleHeight = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterDespeckleWidth")]
        [VRSParameter("DespeckleWidth", Default = 0, MinValue = 0, MaxValue = 75)]
        [VRSCondition("DespeckleEnable", VRSPropertyOperator.EQU, true)]
        public int DespeckleWidth
        {
            get { return despeckleWidth; }
            set { despeckleWidth = value; }
        }

        /// <summary>
        /// GrayBrightness depends only on ColorMode; GrayContrast also requires AutoBrightness to
        /// be false.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterGrayBrightness")]
        [VRSParameter("GrayBrightness", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.GrayScale)]
        public int GrayBrightness
        {
            get { return grayBrightness; }
            set { grayBrightness = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterGrayContrast")]
        [VRSParameter("GrayContrast", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("AutoBrightness", VRSPropertyOperator.EQU, false)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.GrayScale)]
        public int GrayContrast
        {
            get { return grayContrast; }
            set { grayContrast = value; }
        }

        /// <summary>
        /// Requires AdvancedClarity true, the opposite of BWContrast and BWBrightness, so for a
        /// given AdvancedClarity value at most one side's comparison on that property holds.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterIgnorePictures")]
        [VRSParameter("IgnorePictures", Default = false)]
        [VRSCondition("AdvancedClarity", VRSPropertyOperator.EQU, true)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.BlackAndWhite)]
        public bool IgnorePictures
        {
            get { return ignorePictures; }
            set { ignorePictures = value; }
        }

        /// <summary>
        /// BOORTrapEnable and BOORTrapThreshold are the only properties in this category; the
        /// threshold declares a range of 0 to 128 rather than 0 to 255.
        /// </summary>
        [Category("VRSParameterCategoryBOOR")]
        [Description("VRSParameterBOORTrapEnable")]
        [VRSParameter("BOORTrapEnable", Default = false)]
        public bool BOORTrapEnable
        {
            get { return bOORTrapEnable; }
            set { bOORTrapEnable = value; }
        }

        [Category("VRSParameterCategoryBOOR")]
        [Description("VRSParameterBOORTrapThreshold")]
        [VRSParameter("BOORTrapThreshold", Default = 0, MinValue = 0, MaxValue = 128)]
        [VRSCondition("BOORTrapEnable", VRSPropertyOperator.EQU, true)]
        public int BOORTrapThreshold
        {
            get { return bOORTrapThreshold; }
            set { bOORTrapThreshold = value; }
        }

        /// <summary>
        /// Gates ColorContentAggr, DropBGColorForBitonalFG and ColorSmallObject directly, and
        /// ColorSmallObjectAggr through ColorSmallObject. It has no ColorMode condition itself.
        /// </summary>
        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorDetect")]
        [VRSParameter("ColorDetect", Default = false)]
        public bool ColorDetect
        {
            get { return colorDetect; }
            set { colorDetect = value; }
        }

        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorContentAggr")]
        [VRSParameter("ColorContentAggr", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorDetect", VRSPropertyOperator.EQU, true)]
        public int ColorContentAggr
        {
            get { return colorContentAggr; }
            set { colorContentAggr = value; }
        }

        /// <summary>
        /// ColorBrightness and ColorContrast require ColorMode EQU Color, while ColorGamma uses NEQ
        /// GrayScale and so also holds when ColorMode is BlackAndWhite.
        /// </summary>
        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorBrightness")]
        [VRSParameter("ColorBrightness", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.Color)]
        public int ColorBrightness
        {
            get { return colorBrightness; }
            set { colorBrightness = value; }
        }

        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorContrast")]
        [VRSParameter("ColorContrast", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorMode", VRSPropertyOperator.EQU, VRSColorMode.Color)]
        public int ColorContrast
        {
            get { return colorContrast; }
            set { colorContrast = value; }
        }

        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorGamma")]
        [VRSParameter("ColorGamma", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorMode", VRSPropertyOperator.NEQ, VRSColorMode.GrayScale)]
        public int ColorGamma
        {
            get { return colorGamma; }
            set { colorGamma = value; }
        }

        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterDropBGColorForBitonalFG")]
        [VRSParameter("DropBGColorForBitonalFG", Default = false)]
        [VRSCondition("ColorDetect", VRSPropertyOperator.EQU, true)]
        public bool DropBGColorForBitonalFG
        {
            get { return dropBGColorForBitonalFG; }
            set { dropBGColorForBitonalFG = value; }
        }

        /// <summary>
        /// Has no condition of its own but is the property compared most often by other conditions;
        /// changing or renaming it affects fourteen condition attributes across all categories.
        /// </summary>
        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorMode")]
        [VRSParameter("ColorMode", Default = VRSColorMode.BlackAndWhite)]
        public VRSColorMode ColorMode
        {
            get { return colorMode; }
            set { colorMode = value; }
        }

        /// <summary>
        /// Ranges 0 to 100 with default 0 and carries no condition.
        /// </summary>
        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterCompressionQuality")]
        [VRSParameter("CompressionQuality", Default = 0, MinValue = 0, MaxValue = 100)]
        public int CompressionQuality
        {
            get { return compressionQuality; }
            set { compressionQuality = value; }
        }

        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorSmallObject")]
        [VRSParameter("ColorSmallObject", Default = false)]
        [VRSCondition("ColorDetect", VRSPropertyOperator.EQU, true)]
        public bool ColorSmallObject
        {
            get { return colorSmallObject; }
            set { colorSmallObject = value; }
        }

        /// <summary>
        /// Last link of the chain ColorDetect, ColorSmallObject, ColorSmallObjectAggr; its own
        /// condition names only ColorSmallObject.
        /// </summary>
        [Category("VRSParameterCategoryColor")]
        [Description("VRSParameterColorSmallObjectAggr")]
        [VRSParameter("ColorSmallObjectAggr", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("ColorSmallObject", VRSPropertyOperator.EQU, true)]
        public int ColorSmallObjectAggr
        {
            get { return colorSmallObjectAggr; }
            set { colorSmallObjectAggr = value; }
        }

        /// <summary>
        /// Gates FilterAlg, whose field has no initializer and so starts at the VRSFilter zero
        /// member regardless of its declared Default.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterFilterEnable")]
        [VRSParameter("FilterEnable", Default = false)]
        public bool FilterEnable
        {
            get { return filterEnable; }
            set { filterEnable = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterFilterAlg")]
        [VRSParameter("FilterAlg", Default = VRSFilter.None)]
        [VRSCondition("FilterEnable", VRSPropertyOperator.EQU, true)]
        public VRSFilter FilterAlg
        {
            get { return filterAlg; }
            set { filterAlg = value; }
        }

        /// <summary>
        /// Carries no condition.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterFillHoles")]
        [VRSParameter("FillHoles", Default = false)]
        public bool FillHoles
        {
            get { return fillHoles; }
            set { fillHoles = value; }
        }

        /// <summary>
        /// Gates both BGSmoothingAggr and BGSmoothingColor.
        /// </summary>
        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBGSmoothing")]
        [VRSParameter("BGSmoothing", Default = false)]
        public bool BGSmoothing
        {
            get { return bGSmoothing; }
            set { bGSmoothing = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBGSmoothingAggr")]
        [VRSParameter("BGSmoothingAggr", Default = 128, MinValue = 0, MaxValue = 255)]
        [VRSCondition("BGSmoothing", VRSPropertyOperator.EQU, true)]
        public int BGSmoothingAggr
        {
            get { return bGSmoothingAggr; }
            set { bGSmoothingAggr = value; }
        }

        [Category("VRSParameterCategoryGeneral")]
        [Description("VRSParameterBGSmoothingColor")]
        [VRSParameter("BGSmoothingColor", Default = VRSBackgroundSmoothingColor.Automatic)]
        [VRSCondition("BGSmoothing", VRSPropertyOperator.EQU, true)]
        public VRSBackgroundSmoothingColor BGSmoothingColor
        {
            get { return bGSmoothingColor; }
            set { bGSmoothingColor = value; }
        }

        /// <summary>
        /// Local = true appears only here and on NewFileFormat, the two properties in the file
        /// category.
        /// </summary>
        [Category("VRSParameterCategoryFile")]
        [Description("VRSParameterRetainFileFormat")]
        [VRSParameter("RetainFileFormat", Default = true, Local = true)]
        public bool RetainFileFormat
        {
            get { return retainFileFormat; }
            set { retainFileFormat = value; }
        }

        /// <summary>
        /// Its condition requires RetainFileFormat false; since that field starts true, the
        /// comparison fails on a new instance until a caller clears RetainFileFormat. The backing
        /// field starts at the VRSFileFormat zero member, not at the Default shown here.
        /// </summary>
        [Category("VRSParameterCategoryFile")]
        [Description("VRSParameterNewFileFormant")]
        [VRSParameter("NewFileFormat", Default = VRSFileFormat.Tif, Local = true)]
        [VRSCondition("RetainFileFormat", VRSPropertyOperator.EQU, false)]
        public VRSFileFormat NewFileFormat
        {
            get { return newFileFormat; }
            set { newFileFormat = value; }
        }
    }
}
