#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector.tws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void CancelMessageCompletedEventHandler(object sender, CancelMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void CloseBinaryReferenceCompletedEventHandler(object sender, CloseBinaryReferenceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ConfirmMessageCompletedEventHandler(object sender, ConfirmMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ConfirmMessageExCompletedEventHandler(object sender, ConfirmMessageExCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void GetInterfacePropertiesCompletedEventHandler(object sender, GetInterfacePropertiesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void GetMessageEntryCompletedEventHandler(object sender, GetMessageEntryCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ReactivateMessageCompletedEventHandler(object sender, ReactivateMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ReadBinaryContentCompletedEventHandler(object sender, 
            ReadBinaryContentCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ReceiveMessageCompletedEventHandler(object sender, ReceiveMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ReceiveNotificationCompletedEventHandler(object sender, ReceiveNotificationCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void SendMessageCompletedEventHandler(object sender, SendMessageCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void SendSimpleMessageCompletedEventHandler(object sender, SendSimpleMessageCompletedEventArgs e);
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void TestFolderExportCompletedEventHandler(object sender, 
            TestFolderExportCompletedEventArgs 
            e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void TrackMessageCompletedEventHandler(object sender, TrackMessageCompletedEventArgs e);
    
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ViewMessageCompletedEventHandler(object sender, ViewMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void openArchivePdfCompletedEventHandler(object sender, openArchivePdfCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void receivePdfCompletedEventHandler(object sender, receivePdfCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void receiveTextCompletedEventHandler(object sender, receiveTextCompletedEventArgs e);
}
