/*
 * Defines classes that XmlSerializer maps to a design document whose root element is named
 * structure. The serializer reads and writes only the public fields with the double-underscore
 * prefix. Each same-named property without the prefix is marked XmlIgnore and only wraps its field
 * for code. Every attribute field is a string, so attribute values stay as text and nothing here
 * parses them. Element properties create an empty child object on first read, so their getters
 * never return null. parameters, modules and pagelayouts have no members, so any content inside
 * those elements is ignored when reading.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace StyleVision2011Design
{
    /// <summary>
    /// Root type. The serializer matches the structure element to this class, fills the prefixed
    /// fields from its attributes and child elements, and skips every property below.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "structure", IsNullable = false)]
    public class structure {
    
        /// <summary>
        /// A missing attribute leaves its field null, and a null field is left out when the object
        /// is written back. DataType records the schema type of the attribute, here integer, while
        /// the C# field stays a string. Advanced editor browsability steers code toward the wrapper
        /// properties.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "authentic-scripts-in-debug-mode-external", DataType = "integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __authentic_scripts_in_debug_mode_external;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "embed-images", DataType = "integer")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __embed_images;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "enable-authentic-scripts", DataType = "integer")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __enable_authentic_scripts;
    
        /// <summary>
        /// The three encoding attributes, and the next two, declare the NCName type rather than
        /// integer. Their fields still hold whatever text the document carries.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "encodinghtml", DataType = "NCName")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __encodinghtml;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "encodingpdf", DataType = "NCName")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __encodingpdf;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "encodingrtf", DataType = "NCName")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __encodingrtf;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "generated-file-location", DataType = "NCName")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __generated_file_location;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "htmlmode", DataType = "NCName")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __htmlmode;
    
        /// <summary>
        /// relativeto is the only attribute here without a DataType, so it maps as a plain string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "relativeto")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __relativeto;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "useimportschema", DataType = "integer")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __useimportschema;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "version", DataType = "integer")]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __version;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "xsltversion", DataType = "integer")]
       
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __xsltversion;
    
        /// <summary>
        /// Element fields set IsNullable to false. A null field therefore produces no element at
        /// all when writing, rather than an element marked nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(parameters), ElementName = "parameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public parameters __parameters;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(schemasources), ElementName = "schemasources", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
       
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public schemasources __schemasources;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(modules), ElementName = "modules", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
       
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public modules __modules;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(flags), ElementName = "flags", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public flags __flags;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(scripts), ElementName = "scripts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public scripts __scripts;
    
        /// <summary>
        /// ElementName keeps the hyphenated XML name script-project, while the C# identifier uses
        /// an underscore. The same split applies to the authentic fields in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(script_project), ElementName = "script-project", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public script_project __script_project;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(importedxslt), ElementName = "importedxslt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public importedxslt __importedxslt;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(globalstyles), ElementName = "globalstyles", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public globalstyles __globalstyles;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(mainparts), ElementName = "mainparts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public mainparts __mainparts;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(globalparts), ElementName = "globalparts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public globalparts __globalparts;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(designfragments), ElementName = "designfragments", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public designfragments __designfragments;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(xmltables), ElementName = "xmltables", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public xmltables __xmltables;
    
        /// <summary>
        /// Like every element field here, this stays null after reading a document that lacks the
        /// element, until its property getter is called.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(authentic_custom_toolbar_buttons), ElementName = "authentic-custom-toolbar-buttons", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public authentic_custom_toolbar_buttons __authentic_custom_toolbar_buttons;

        /// <summary>
        /// Scalar properties are pass-through. get returns the field as is, including null. set
        /// stores any string without checking it against the attribute's declared integer type.
        /// </summary>
        [XmlIgnore()]
        public string authentic_scripts_in_debug_mode_external
        {
            get
            {
                return this.__authentic_scripts_in_debug_mode_external;
            }
            set
            {
                this.__authentic_scripts_in_debug_mode_external = value;
            }
        }
    
        [XmlIgnore()]
        public string embed_images
        {
            get
            {
                return this.__embed_images;
            }
            set
            {
                this.__embed_images = value;
            }
        }
    
        [XmlIgnore()]
        public string enable_authentic_scripts
        {
            get
            {
                return this.__enable_authentic_scripts;
            }
            set
            {
                this.__enable_authentic_scripts = value;
            }
        }
    
        [XmlIgnore()]
        public string encodinghtml
        {
            get
            {
                return this.__encodinghtml;
            }
            set
            {
                this.__encodinghtml = value;
            }
        }
    
        [XmlIgnore()]
        public string encodingpdf
        {
            get
            {
                return this.__encodingpdf;
            }
            set
            {
                this.__encodingpdf = value;
            }
        }
    
        [XmlIgnore()]
        public string encodingrtf
        {
            get
            {
                return this.__encodingrtf;
            }
            set
            {
                this.__encodingrtf = value;
            }
        }
    
        [XmlIgnore()]
        public string generated_file_location
        {
            get
            {
                return this.__generated_file_location;
            }
            set
            {
                this.__generated_file_location = value;
            }
        }
    
        [XmlIgnore()]
        public string htmlmode
        {
            get
            {
                return this.__htmlmode;
            }
            set
            {
                this.__htmlmode = value;
            }
        }
    
        [XmlIgnore()]
        public string relativeto
        {
            get
            {
                return this.__relativeto;
            }
            set
            {
                this.__relativeto = value;
            }
        }
    
        [XmlIgnore()]
        public string useimportschema
        {
            get
            {
                return this.__useimportschema;
            }
            set
            {
                this.__useimportschema = value;
            }
        }
    
        /// <summary>
        /// This returns the document's version attribute as raw text. Nothing in this class
        /// compares or converts it.
        /// </summary>
        [XmlIgnore()]
        public string version
        {
            get
            {
                return this.__version;
            }
            set
            {
                this.__version = value;
            }
        }
    
        [XmlIgnore()]
        public string xsltversion
        {
            get
            {
                return this.__xsltversion;
            }
            set
            {
                this.__xsltversion = value;
            }
        }
    
        /// <summary>
        /// Element properties create the child lazily: the first get on a null field stores a new
        /// empty parameters object, so the getter never returns null. As a side effect, merely
        /// reading the property makes the element appear when the object is serialized again.
        /// </summary>
        [XmlIgnore()]
        public parameters parameters
        {
            get
            {
                if ((this.__parameters == null))
                {
                    this.__parameters = new parameters();
                }
                return this.__parameters;
            }
            // Assigning null is allowed. The next get replaces it with a fresh empty object.
            set
            {
                this.__parameters = value;
            }
        }
    
        /// <summary>
        /// The same lazy pattern holds for every element property below, each filling only its own
        /// field.
        /// </summary>
        [XmlIgnore()]
        public schemasources schemasources
        {
            get
            {
                if ((this.__schemasources == null))
                {
                    this.__schemasources = new schemasources();
                }
                return this.__schemasources;
            }
            set
            {
                this.__schemasources = value;
            }
        }
    
        [XmlIgnore()]
        public modules modules
        {
            get
            {
                if ((this.__modules == null))
                {
                    this.__modules = new modules();
                }
                return this.__modules;
            }
            set
            {
                this.__modules = value;
            }
        }
    
        [XmlIgnore()]
        public flags flags
        {
            get
            {
                if ((this.__flags == null))
                {
                    this.__flags = new flags();
                }
                return this.__flags;
            }
            set
            {
                this.__flags = value;
            }
        }
    
        [XmlIgnore()]
        public scripts scripts
        {
            get
            {
                if ((this.__scripts == null))
                {
                    this.__scripts = new scripts();
                }
                return this.__scripts;
            }
            set
            {
                this.__scripts = value;
            }
        }
    
        /// <summary>
        /// Reading this creates an empty script_project. On the next write it is serialized under
        /// the hyphenated name set on its field.
        /// </summary>
        [XmlIgnore()]
        public script_project script_project
        {
            get
            {
                if ((this.__script_project == null))
                {
                    this.__script_project = new script_project();
                }
                return this.__script_project;
            }
            set
            {
                this.__script_project = value;
            }
        }
    
        [XmlIgnore()]
        public importedxslt importedxslt
        {
            get
            {
                if ((this.__importedxslt == null))
                {
                    this.__importedxslt = new importedxslt();
                }
                return this.__importedxslt;
            }
            set
            {
                this.__importedxslt = value;
            }
        }
    
        [XmlIgnore()]
        public globalstyles globalstyles
        {
            get
            {
                if ((this.__globalstyles == null))
                {
                    this.__globalstyles = new globalstyles();
                }
                return this.__globalstyles;
            }
            set
            {
                this.__globalstyles = value;
            }
        }
    
        [XmlIgnore()]
        public mainparts mainparts
        {
            get
            {
                if ((this.__mainparts == null))
                {
                    this.__mainparts = new mainparts();
                }
                return this.__mainparts;
            }
            set
            {
                this.__mainparts = value;
            }
        }
    
        [XmlIgnore()]
        public globalparts globalparts
        {
            get
            {
                if ((this.__globalparts == null))
                {
                    this.__globalparts = new globalparts();
                }
                return this.__globalparts;
            }
            set
            {
                this.__globalparts = value;
            }
        }
    
        [XmlIgnore()]
        public designfragments designfragments
        {
            get
            {
                if ((this.__designfragments == null))
                {
                    this.__designfragments = new designfragments();
                }
                return this.__designfragments;
            }
            set
            {
                this.__designfragments = value;
            }
        }
    
        [XmlIgnore()]
        public xmltables xmltables
        {
            get
            {
                if ((this.__xmltables == null))
                {
                    this.__xmltables = new xmltables();
                }
                return this.__xmltables;
            }
            set
            {
                this.__xmltables = value;
            }
        }
    
        /// <summary>
        /// This is the last lazy getter in structure. The same rule applies: reading it once means
        /// the element is written on the next serialization.
        /// </summary>
        [XmlIgnore()]
        public authentic_custom_toolbar_buttons authentic_custom_toolbar_buttons
        {
            get
            {
                if ((this.__authentic_custom_toolbar_buttons == null))
                {
                    this.__authentic_custom_toolbar_buttons = new authentic_custom_toolbar_buttons();
                }
                return this.__authentic_custom_toolbar_buttons;
            }
            set
            {
                this.__authentic_custom_toolbar_buttons = value;
            }
        }
    }

    /// <summary>
    /// Has no fields, so the serializer writes the parameters element empty and ignores any child
    /// content when reading.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "parameters", IsNullable = false)]
    public class parameters {
    }

    /// <summary>
    /// Has no fields, like parameters. Reading and writing a document therefore drops whatever the
    /// modules element contained.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "modules", IsNullable = false)]
    public class modules {
    }

    /// <summary>
    /// Holds child elements under the flags element. It reuses the scripts, globalparts and
    /// designfragments types that structure also has, in separate fields of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "flags", IsNullable = false)]
    public class flags {
    
        /// <summary>
        /// As in structure, IsNullable false means a null field writes no element. Only these
        /// prefixed fields take part in serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(scripts), ElementName = "scripts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public scripts __scripts;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(globalparts), ElementName = "globalparts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public globalparts __globalparts;
    
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(designfragments), ElementName = "designfragments", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public designfragments __designfragments;
    
        /// <summary>
        /// pagelayouts and xpath-functions appear only under flags, not directly under structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(pagelayouts), ElementName = "pagelayouts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public pagelayouts __pagelayouts;
    
        /// <summary>
        /// The XML name keeps its hyphen, xpath-functions, while the C# field uses an underscore.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(xpath_functions), ElementName = "xpath-functions", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
      
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public xpath_functions __xpath_functions;
    
        /// <summary>
        /// The getter creates its child lazily, like those in structure. Filling flags.scripts does
        /// not touch structure's own scripts field, so each level holds a separate object.
        /// </summary>
        [XmlIgnore()]
        public scripts scripts
        {
            get
            {
                if ((this.__scripts == null))
                {
                    this.__scripts = new scripts();
                }
                return this.__scripts;
            }
            set
            {
                this.__scripts = value;
            }
        }
    
        [XmlIgnore()]
        public globalparts globalparts
        {
            get
            {
                if ((this.__globalparts == null))
                {
                    this.__globalparts = new globalparts();
                }
                return this.__globalparts;
            }
            set
            {
                this.__globalparts = value;
            }
        }
    
        [XmlIgnore()]
        public designfragments designfragments
        {
            get
            {
                if ((this.__designfragments == null))
                {
                    this.__designfragments = new designfragments();
                }
                return this.__designfragments;
            }
            set
            {
                this.__designfragments = value;
            }
        }
    
        /// <summary>
        /// Reading this creates an empty pagelayouts, which has no members. On writing, the element
        /// appears with no content.
        /// </summary>
        [XmlIgnore()]
        public pagelayouts pagelayouts
        {
            get
            {
                if ((this.__pagelayouts == null))
                {
                    this.__pagelayouts = new pagelayouts();
                }
                return this.__pagelayouts;
            }
            set
            {
                this.__pagelayouts = value;
            }
        }
    
        /// <summary>
        /// This is the last lazy getter in flags. A null field becomes a new xpath_functions on
        /// first read and stays set afterwards.
        /// </summary>
        [XmlIgnore()]
        public xpath_functions xpath_functions
        {
            get
            {
                if ((this.__xpath_functions == null))
                {
                    this.__xpath_functions = new xpath_functions();
                }
                return this.__xpath_functions;
            }
            set
            {
                this.__xpath_functions = value;
            }
        }
    }

    /// <summary>
    /// Has no fields, so the pagelayouts element under flags always serializes empty and any inner
    /// content is ignored when reading.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "pagelayouts", IsNullable = false)]
    public class pagelayouts {
    }
}
