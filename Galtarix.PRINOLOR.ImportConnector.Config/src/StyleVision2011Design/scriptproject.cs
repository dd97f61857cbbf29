/*
 * Maps a project file's XML elements onto classes that XmlSerializer can read and write. Each
 * element or attribute is held in a public field whose name starts with two underscores and
 * carries the XmlElement or XmlAttribute mapping. A same-named XmlIgnore property wraps that field
 * for code, so the serializer sees each value only once. Getters of element-typed properties
 * create an empty child when the field is null, so reading one never returns null and makes that
 * element appear on the next write. Attribute values stay strings whatever their schema data type.
 */
namespace StyleVision2011Design {
    /// <summary>
    /// XmlSerializer needs only the XmlRoot and member mappings, not Serializable. No members are
    /// mapped, so anything inside xpath-functions is skipped when read, and an instance writes back
    /// as an empty element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "xpath-functions", IsNullable = false)]
    public class xpath_functions {
    }

    /// <summary>
    /// This is the root of the mapped tree and holds one Project child. A hyphen cannot appear in a
    /// C# identifier, so the class name uses an underscore and XmlRoot carries the real element
    /// name.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "script-project", IsNullable = false)]
    public class script_project {

        /// <summary>
        /// EditorBrowsable Advanced hides the raw field from default IntelliSense, so code is
        /// steered to the Project property. With IsNullable false, a null field makes the
        /// serializer leave the element out rather than write xsi:nil.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Project), ElementName = "Project", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Project __Project;

        /// <summary>
        /// XmlIgnore stops the serializer from mapping this property a second time under the
        /// default name Project, which the field already claims.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Project Project {
            get {
                // On a tree read from a file without a Project element, the first get stores a new
                // empty Project, and a later write then emits an empty Project element that the
                // input lacked.
                if ((__Project == null)) {
                    __Project = new Project();
                }
                return __Project;
            }
            // Setting null clears the field, and the next get then creates a fresh empty Project
            // instead of returning null.
            set {
                __Project = value;
            }
        }
    }

    /// <summary>
    /// XmlRoot applies only when Project is serialized on its own. Inside script_project, the
    /// element name comes from the field's XmlElement mapping.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Project", IsNullable = false)]
    public class Project {

        /// <summary>
        /// DataType NCName maps the xs:NCName schema type onto a string field, and the text is kept
        /// as a string rather than converted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "app", DataType = "NCName")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __app;

        /// <summary>
        /// A string field with DataType integer keeps the unbounded xs:integer text unparsed: a
        /// version of 2011 stays the string "2011", and callers convert it themselves.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "version", DataType = "integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __version;

        /// <summary>
        /// This plain pass-through has no lazy creation. It returns null when the attribute was
        /// absent, and a null value leaves the attribute out on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string app {
            get {
                return __app;
            }
            set {
                __app = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string version {
            get {
                return __version;
            }
            set {
                __version = value;
            }
        }
    }

    /// <summary>
    /// No members are mapped here either, so importedxslt content is lost on a read and write round
    /// trip.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "importedxslt", IsNullable = false)]
    public class importedxslt {
    }

    /// <summary>
    /// This is one more content-free mapping, so a globalstyles instance always serializes as an
    /// empty element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "globalstyles", IsNullable = false)]
    public class globalstyles {
    }

    /// <summary>
    /// mainparts holds a single children element, and the recursive children and globaltemplate
    /// nesting starts from there.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "mainparts", IsNullable = false)]
    public class mainparts {

        /// <summary>
        /// After a read this stays null when the file has no children element under mainparts,
        /// until the property getter fills it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(children), ElementName = "children", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public children __children;

        /// <summary>
        /// The member may share the name of its type, children, because C# forbids only a member
        /// named like its enclosing type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public children children {
            get {
                if ((__children == null)) {
                    __children = new children();
                }
                return __children;
            }
            set {
                __children = value;
            }
        }
    }

    /// <summary>
    /// This has no mapped members, so xmltables reads and writes as an empty element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "xmltables", IsNullable = false)]
    public class xmltables {
    }

    /// <summary>
    /// The underscores stand in for the hyphens of authentic-custom-toolbar-buttons, and the
    /// element's content is not mapped.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "authentic-custom-toolbar-buttons", IsNullable = false)]
    public class authentic_custom_toolbar_buttons {
    }

    /// <summary>
    /// schemasources contains a namespaces element, an xsdschemasource element and a nested
    /// schemasources element of its own type, so the mapping follows nesting to whatever depth the
    /// file has.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "schemasources", IsNullable = false)]
    public class schemasources {

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(namespaces), ElementName = "namespaces", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public namespaces __namespaces;

        /// <summary>
        /// XmlSerializer handles this self-typed field by recursion. At the deepest level with no
        /// nested schemasources element, the field stays null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(schemasources), ElementName = "schemasources", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public schemasources __schemasources;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(xsdschemasource), ElementName = "xsdschemasource", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public xsdschemasource __xsdschemasource;

        /// <summary>
        /// The namespaces class maps no members, so this getter yields an empty object whose
        /// original content was not read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public namespaces namespaces {
            get {
                if ((__namespaces == null)) {
                    __namespaces = new namespaces();
                }
                return __namespaces;
            }
            set {
                __namespaces = value;
            }
        }

        /// <summary>
        /// The trailing underscore is needed because C# forbids a member named the same as its
        /// enclosing type. On a level whose nested field is null, schemasources_.schemasources_
        /// adds two new empty levels, and both would be written out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public schemasources schemasources_ {
            get {
                if ((__schemasources == null)) {
                    __schemasources = new schemasources();
                }
                return __schemasources;
            }
            set {
                __schemasources = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public xsdschemasource xsdschemasource {
            get {
                if ((__xsdschemasource == null)) {
                    __xsdschemasource = new xsdschemasource();
                }
                return __xsdschemasource;
            }
            set {
                __xsdschemasource = value;
            }
        }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "namespaces", IsNullable = false)]
    public class namespaces {
    }

    /// <summary>
    /// This holds the attributes of one schema source. main and name carry schema data types, while
    /// schemafile and workingxmlfile carry none and accept any string text.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "xsdschemasource", IsNullable = false)]
    public class xsdschemasource {

        /// <summary>
        /// The value stays a string despite DataType integer, so a comparison such as main == "1"
        /// compares text unless the caller parses it first.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "main", DataType = "integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __main;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "name", DataType = "NCName")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;

        /// <summary>
        /// With no DataType given, the serializer treats the value as plain xs:string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "schemafile")]
        public string __schemafile;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "workingxmlfile")]
        public string __workingxmlfile;

        /// <summary>
        /// This getter does not create anything and returns null when the attribute was absent,
        /// like every attribute property in this tree.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string main {
            get {
                return __main;
            }
            set {
                __main = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string name {
            get {
                return __name;
            }
            set {
                __name = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string schemafile {
            get {
                return __schemafile;
            }
            set {
                __schemafile = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string workingxmlfile {
            get {
                return __workingxmlfile;
            }
            set {
                __workingxmlfile = value;
            }
        }
    }

    /// <summary>
    /// scripts maps a single script child through a non-array field, so the mapping holds one
    /// script element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "scripts", IsNullable = false)]
    public class scripts {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(script),  ElementName="script", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public script __script;

        /// <summary>
        /// This lazily creates an empty script, whose language is then null until set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public script script {
            get {
                if ((__script == null)) {
                    __script = new script();
                }
                return __script;
            }
            set {
                __script = value;
            }
        }
    }

    /// <summary>
    /// script holds only its language attribute, and any text or child elements of the element are
    /// not mapped.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="script",IsNullable = false)]
    public class script {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "language", DataType = "NCName")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __language;

        /// <summary>
        /// The NCName data type sits on the field's mapping, so this setter accepts any string
        /// without checking it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string language {
            get {
                return __language;
            }
            set {
                __language = value;
            }
        }
    }

    /// <summary>
    /// This has no mapped content, so globalparts writes back as an empty element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "globalparts", IsNullable = false)]
    public class globalparts {
    }

    /// <summary>
    /// designfragments likewise maps nothing inside the element.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "designfragments", IsNullable = false)]
    public class designfragments {
    }

    /// <summary>
    /// children holds at most one globaltemplate and one documentsection. globaltemplate in turn
    /// holds another children, so the two classes nest recursively.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "children", IsNullable = false)]
    public class children {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(globaltemplate), ElementName="globaltemplate", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public globaltemplate __globaltemplate;

        /// <summary>
        /// IsNullable false means a null documentsection is left out on write instead of written as
        /// a nil element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(documentsection), ElementName="documentsection", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public documentsection __documentsection;

        /// <summary>
        /// When neither element was present, reading globaltemplate on a children object and then
        /// its children property creates two new empty levels, and both would be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public globaltemplate globaltemplate {
            get {
                if ((__globaltemplate == null)) {
                    __globaltemplate = new globaltemplate();
                }
                return __globaltemplate;
            }
            set {
                __globaltemplate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public documentsection documentsection {
            get {
                if ((__documentsection == null)) {
                    __documentsection = new documentsection();
                }
                return __documentsection;
            }
            set {
                __documentsection = value;
            }
        }
    }

    /// <summary>
    /// globaltemplate pairs two attributes, match and subtype, with two child elements,
    /// document-properties and a further children.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "globaltemplate", IsNullable = false)]
    public class globaltemplate {

        /// <summary>
        /// match has no DataType, so its text is kept exactly as read even where it would not be a
        /// valid NCName.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "match")]
        public string __match;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "subtype", DataType = "NCName")]
        public string __subtype;

        /// <summary>
        /// The field name replaces the hyphen of document-properties with an underscore, and
        /// ElementName supplies the real name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(document_properties), ElementName="document-properties", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public document_properties __document_properties;

        /// <summary>
        /// This is the recursive link back to children, and it is null after a read wherever the
        /// nesting ends.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(children), ElementName="children", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public children __children;

        [System.Xml.Serialization.XmlIgnore]
        public string match {
            get {
                return __match;
            }
            set {
                __match = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string subtype {
            get {
                return __subtype;
            }
            set {
                __subtype = value;
            }
        }

        /// <summary>
        /// The lazy getter returns an empty document_properties, which maps no members and so
        /// carries no data either way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public document_properties document_properties {
            get {
                if ((__document_properties == null)) {
                    __document_properties = new document_properties();
                }
                return __document_properties;
            }
            set {
                __document_properties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public children children {
            get {
                if ((__children == null)) {
                    __children = new children();
                }
                return __children;
            }
            set {
                __children = value;
            }
        }
    }

    /// <summary>
    /// Nothing inside document-properties is mapped, so its content is dropped on read.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "document-properties", IsNullable = false)]
    public class document_properties {
    }

    /// <summary>
    /// documentsection holds a single properties element with the section's layout attributes.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "documentsection", IsNullable = false)]
    public class documentsection {

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(properties), ElementName="properties", IsNullable = false,  Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public properties __properties;

        /// <summary>
        /// This creates an empty properties when absent, whose attributes are then all null and are
        /// left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public properties properties {
            get {
                if ((__properties == null)) {
                    __properties = new properties();
                }
                return __properties;
            }
            set {
                __properties = value;
            }
        }
    }

    /// <summary>
    /// These are a section's layout attributes, each stored as a string, with the schema type noted
    /// only in DataType. integer is used for the column count and the page numbering values,
    /// NMTOKEN for the column gap and the paper size and margins, and NCName for the header and
    /// footer height and the page start values.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "properties", IsNullable = false)]
    public class properties {

        /// <summary>
        /// Reading "2" yields the string "2", and arithmetic on the column count needs an explicit
        /// parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "columncount", DataType = "integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __columncount;

        /// <summary>
        /// NMTOKEN lets the text mix letters, digits and some punctuation but no spaces, so the
        /// value cannot be parsed as a number directly.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "columngap", DataType = "NMTOKEN")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __columngap;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "headerfooterheight", DataType = "NCName")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __headerfooterheight;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pagemultiplepages", DataType = "integer")]
        public string __pagemultiplepages;

        /// <summary>
        /// This is another integer-typed attribute kept as text, so callers must parse the
        /// numbering format before using it as a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pagenumberingformat", DataType = "integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __pagenumberingformat;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pagenumberingstartat", DataType = "NCName")]
        public string __pagenumberingstartat;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pagestart", DataType = "NCName")]
        public string __pagestart;

        /// <summary>
        /// Paper height is held as NMTOKEN text, and the margin fields below follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "paperheight", DataType = "NMTOKEN")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __paperheight;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermarginbottom", DataType = "NMTOKEN")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __papermarginbottom;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermarginfooter", DataType = "NMTOKEN")]
        public string __papermarginfooter;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermarginheader", DataType = "NMTOKEN")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __papermarginheader;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermarginleft", DataType = "NMTOKEN")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __papermarginleft;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermarginright", DataType = "NMTOKEN")]
        public string __papermarginright;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "papermargintop", DataType = "NMTOKEN")]
        public string __papermargintop;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "paperwidth", DataType = "NMTOKEN")]
        public string __paperwidth;

        /// <summary>
        /// Like every property of this class, this passes the raw field straight through, with no
        /// default and no conversion.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string columncount {
            get {
                return __columncount;
            }
            set {
                __columncount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string columngap {
            get {
                return __columngap;
            }
            set {
                __columngap = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string headerfooterheight {
            get {
                return __headerfooterheight;
            }
            set {
                __headerfooterheight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string pagemultiplepages {
            get {
                return __pagemultiplepages;
            }
            set {
                __pagemultiplepages = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string pagenumberingformat {
            get {
                return __pagenumberingformat;
            }
            set {
                __pagenumberingformat = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string pagenumberingstartat {
            get {
                return __pagenumberingstartat;
            }
            set {
                __pagenumberingstartat = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string pagestart {
            get {
                return __pagestart;
            }
            set {
                __pagestart = value;
            }
        }

        /// <summary>
        /// This returns null when the section had no paperheight attribute, so callers must handle
        /// a missing size.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string paperheight {
            get {
                return __paperheight;
            }
            set {
                __paperheight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermarginbottom {
            get {
                return __papermarginbottom;
            }
            set {
                __papermarginbottom = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermarginfooter {
            get {
                return __papermarginfooter;
            }
            set {
                __papermarginfooter = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermarginheader {
            get {
                return __papermarginheader;
            }
            set {
                __papermarginheader = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermarginleft {
            get {
                return __papermarginleft;
            }
            set {
                __papermarginleft = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermarginright {
            get {
                return __papermarginright;
            }
            set {
                __papermarginright = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string papermargintop {
            get {
                return __papermargintop;
            }
            set {
                __papermargintop = value;
            }
        }

        /// <summary>
        /// A null paper width leaves the attribute out of the written XML rather than writing an
        /// empty value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string paperwidth {
            get {
                return __paperwidth;
            }
            set {
                __paperwidth = value;
            }
        }
    }
}
