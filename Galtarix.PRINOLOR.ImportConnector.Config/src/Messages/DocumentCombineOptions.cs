using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    #region Content Converter
    public class DocumentConversionOptions
    {
        public int Tif { get; set; }
        public int Pdf { get; set; }
        public int WaitTimeSec { get; set; }
        /// <summary>
        /// This follows the XmlSerializer Specified convention: WaitTimeSec is written only when
        /// this is true, and it defaults to false.
        /// </summary>
        public bool WaitTimeSecSpecified { get; set; }
        public DocumentConversionOptions()
        {
            this.Tif = 0;
            this.Pdf = 0;
        }
        /// <summary>
        /// Not created by the constructor, so it stays null unless assigned, unlike in
        /// DocumentCombineOptions.
        /// </summary>
        public ConversionDetails ConversionDetails { get; set; }
    }
    public class ConversionDetails
    {
        /// <summary>
        /// Valid values are 0 to 100 (0 is min). Default is 75.
        /// </summary>
        public int imageQuality { get; set; }
        /// <summary>
        /// Valid values are 75, 150, 200, 300, 400, 600. Default is 0 (not changed).
        /// </summary>
        public int imageResolution { get; set; }
        /// <summary>
        /// This is text for the load smoothing to be sent to CC.  Used for smooth out antialiased images (version 6.2.3 and higher) - Not in UI
        /// </summary>
        public int smoothFlags { get; set; }
        /// <summary>
        /// This is text for the "no annotations" options to be sent to CC
        /// </summary>
        public int renderFlags { get; set; }
        /// <summary>
        /// This is enumeration for scaling to Custom size or default.
        /// </summary>
        public ScaleToType scaleTo { get; set; }
        /// <summary>
        /// This is b&amp;w, color, or default.
        /// </summary>
        public ImageCodingType imageCoding { get; set; }
        /// <summary>
        /// This is enablement of flattening ALCs, the job configuration will still decide what ALCs are flattened
        /// </summary>
        public bool isALCFlatteningEnabled { get; set; }
        /// <summary>
        /// This is enablement of PDF Normalization
        /// </summary>
        public bool isPdfNormalationEnabled { get; set; }
        public List<string> Base64Passwords { get; set; }

        public ConversionDetails()
        {
            this.isPdfNormalationEnabled = false;
            this.isALCFlatteningEnabled = false;
            // Quality defaults to 75, and a resolution of 0 leaves the resolution unchanged.
            this.imageQuality = 75;
            this.imageResolution = 0;
            this.scaleTo = ScaleToType.DISABLED;
            this.imageCoding = ImageCodingType.ANY;
            this.renderFlags = 0;
            this.smoothFlags = 0;
            Base64Passwords = new List<string>();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves Base64Passwords null.
        /// </summary>
        public ConversionDetails(int imageQuality, int imageResolution, int smoothFlags, int renderFlags, ScaleToType scaleTo, ImageCodingType imageCoding, bool isALCFlatteningEnabled, bool isPdfNormalationEnabled)
        {
            this.imageQuality = imageQuality;
            this.imageResolution = imageResolution;
            this.smoothFlags = smoothFlags;
            this.renderFlags = renderFlags;
            this.scaleTo = scaleTo;
            this.imageCoding = imageCoding;
            this.isALCFlatteningEnabled = isALCFlatteningEnabled;
            this.isPdfNormalationEnabled = isPdfNormalationEnabled;
        }
    }
    #endregion

    #region Content Combiner
    public class DocumentCombineOptions
    {
        public CombineOptionsCombineTo combineTo { get; set; }
        public ConversionDetails conversionDetails { get; set; }
        public int WaitTimeSec { get; set; }

        public DocumentCombineOptions()
        {
            // Defaults are a 120-second wait, PDF output and conversion details with their own
            // defaults.
            WaitTimeSec = 120;
            this.conversionDetails = new ConversionDetails();
            this.combineTo = CombineOptionsCombineTo.PDF;
        }

    }
    #endregion
}
