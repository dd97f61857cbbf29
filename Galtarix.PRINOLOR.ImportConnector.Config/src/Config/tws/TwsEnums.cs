#pragma warning disable 1591

// Enumerations of the tsl (TWS) service, shared by the connector and its configuration.
namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ConfirmMessageExStatus {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        DELAY,
        
        /// <remarks/>
        REJECT,
        
        /// <remarks/>
        AT_NEXT_NODE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ConfirmMessageStatus {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        DELAY,
        
        /// <remarks/>
        REJECT,
        
        /// <remarks/>
        AT_NEXT_NODE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ConversionDetailsTypeImageCoding {
        
        /// <remarks/>
        ANY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T.6")]
        T6,
        
        /// <remarks/>
        JPEG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("JPEG-GRAYSCALE")]
        JPEGGRAYSCALE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ConversionDetailsTypeScaleTo {
        
        /// <remarks/>
        DISABLED,
        
        /// <remarks/>
        LETTER,
        
        /// <remarks/>
        LEGAL,
        
        /// <remarks/>
        A3,
        
        /// <remarks/>
        A4,
        
        /// <remarks/>
        A5,
        
        /// <remarks/>
        BEST_MATCH,
        
        /// <remarks/>
        BEST_EURO_MATCH,
        
        /// <remarks/>
        BEST_US_MATCH,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ConversionOptionsTypeTciConverter {
        
        /// <remarks/>
        imgio,
        
        /// <remarks/>
        tcdc,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ImageViewTypeFormat {
        
        /// <remarks/>
        TIFF,
        
        /// <remarks/>
        PDF,
        
        /// <remarks/>
        EML,
        
        /// <remarks/>
        MSG,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ImageViewTypeIntermediateFormat {
        
        /// <remarks/>
        EML,
        
        /// <remarks/>
        TCSI,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum MessageEntryGeneralTypeTrigger {
        
        /// <remarks/>
        MESSAGE,
        
        /// <remarks/>
        DELIVERY_NOTIFICATION,
        
        /// <remarks/>
        NON_DELIVERY_NOTIFICATION,
        
        /// <remarks/>
        SENDING_COPY,
        
        /// <remarks/>
        MESSAGE_WAITING_ON,
        
        /// <remarks/>
        MESSAGE_WAITING_OFF,
        
        /// <remarks/>
        JOB_START,
        
        /// <remarks/>
        JOB_END,
        
        /// <remarks/>
        INBOUND_RELEASE,
        
        /// <remarks/>
        OUTBOUND_RELEASE,
        
        /// <remarks/>
        OTHER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum RecMessageAttachmentTypeRank {
        
        /// <remarks/>
        ORIGINAL,
        
        /// <remarks/>
        ALTERNATIVE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum RecipientTypeType {
        
        /// <remarks/>
        TO,
        
        /// <remarks/>
        CC,
        
        /// <remarks/>
        BCC,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SelectTypeApplyTo {
        
        /// <remarks/>
        BODY,
        
        /// <remarks/>
        ATTACHMENT,
        
        /// <remarks/>
        ALL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SelectTypeRepresentationConvertTo {
        
        /// <remarks/>
        TIFF,
        
        /// <remarks/>
        PDF,
        
        /// <remarks/>
        TIFF_or_PDF,
        
        /// <remarks/>
        NULL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SelectTypeRepresentationRank {
        
        /// <remarks/>
        ORIGINAL,
        
        /// <remarks/>
        ALTERNATIVE,
        
        /// <remarks/>
        ANY,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SelectTypeRepresentationType {
        
        /// <remarks/>
        TEXT,
        
        /// <remarks/>
        TCI,
        
        /// <remarks/>
        BINARY,
        
        /// <remarks/>
        BINARY_IMAGE,
        
        /// <remarks/>
        BINARY_nonIMAGE,
        
        /// <remarks/>
        nonBINARY,
        
        /// <remarks/>
        ROOT_XML,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SendOptionsTypeDeliveryNotification {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        POSITIVE,
        
        /// <remarks/>
        NEGATIVE,
        
        /// <remarks/>
        ALL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SendOptionsTypeFaxResolution {
        
        /// <remarks/>
        NORMAL,
        
        /// <remarks/>
        FINE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SendOptionsTypeSendingCopy {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        FIRST,
        
        /// <remarks/>
        ALL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum SendSimpleMessageDeliveryNotification {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        POSITIVE,
        
        /// <remarks/>
        NEGATIVE,
        
        /// <remarks/>
        ALL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ViewMessageCombinedViewCombineOptionsCombineOrder {
        
        /// <remarks/>
        BodyFirst,
        
        /// <remarks/>
        BodyLast,
        
        /// <remarks/>
        AsReceived,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public enum ViewMessageCombinedViewCombineOptionsCombineTo {
        
        /// <remarks/>
        PDF,
    }
}
