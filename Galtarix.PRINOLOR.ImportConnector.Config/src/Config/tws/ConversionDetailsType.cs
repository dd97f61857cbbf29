namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/2005/MicroWorkflows")]
    public class ConversionDetailsType {
        
        private int normalizePdfField;
        
        private ConversionDetailsTypeImageCoding imageCodingField;
        
        private int imageQualityField;
        
        private int imageResolutionField;
        
        private ConversionDetailsTypeScaleTo scaleToField;
        
        private int smoothFlagsField;
        
        private int renderFlagsField;
        
        private int enableALCConversionField;
        
        public ConversionDetailsType() {
            this.normalizePdfField = 0;
            this.imageCodingField = ConversionDetailsTypeImageCoding.ANY;
            this.imageQualityField = 75;
            this.imageResolutionField = 0;
            this.scaleToField = ConversionDetailsTypeScaleTo.DISABLED;
            this.smoothFlagsField = 0;
            this.renderFlagsField = 0;
            this.enableALCConversionField = 0;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int NormalizePdf {
            get {
                return this.normalizePdfField;
            }
            set {
                this.normalizePdfField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ConversionDetailsTypeImageCoding.ANY)]
        public ConversionDetailsTypeImageCoding ImageCoding {
            get {
                return this.imageCodingField;
            }
            set {
                this.imageCodingField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(75)]
        public int ImageQuality {
            get {
                return this.imageQualityField;
            }
            set {
                this.imageQualityField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ImageResolution {
            get {
                return this.imageResolutionField;
            }
            set {
                this.imageResolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ConversionDetailsTypeScaleTo.DISABLED)]
        public ConversionDetailsTypeScaleTo ScaleTo {
            get {
                return this.scaleToField;
            }
            set {
                this.scaleToField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SmoothFlags {
            get {
                return this.smoothFlagsField;
            }
            set {
                this.smoothFlagsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int RenderFlags {
            get {
                return this.renderFlagsField;
            }
            set {
                this.renderFlagsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int EnableALCConversion {
            get {
                return this.enableALCConversionField;
            }
            set {
                this.enableALCConversionField = value;
            }
        }
    }
}
