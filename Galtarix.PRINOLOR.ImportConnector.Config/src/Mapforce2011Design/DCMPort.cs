/*
 * XmlSerializer classes for a mapping design document. The tree runs from mapping to component,
 * which holds properties, structure (children, graph), view, and data (root with header and entry,
 * document, wsdl). Each XML attribute or child element is a public double-underscore field. A
 * plain-named property wraps it and is excluded with XmlIgnore. Value setters also set the
 * matching __xxxSpecified flag, which XmlSerializer reads to decide whether that attribute is
 * written. Element getters create an empty child on first read. A child element is therefore
 * written once its getter has been touched or it has been set. Constructors preset the defaults
 * that the document carries.
 */
namespace Mapforce2011Design {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class namespaceCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Returns the same object it appended, so a caller can add it and then set its properties
        /// in one expression.
        /// </summary>
        public @namespace Add(@namespace obj) {
            base.Add(obj);
            return obj;
        }
        
        public @namespace Add() {
            return this.Add(new @namespace());
        }
        
        /// <summary>
        /// ArrayList.Insert throws ArgumentOutOfRangeException when index is below zero or above
        /// Count; index equal to Count appends.
        /// </summary>
        public void Insert(int index, @namespace obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first item equal to obj; if obj is not in the list, nothing changes.
        /// </summary>
        public void Remove(@namespace obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides the untyped ArrayList indexer. The getter casts, so an item of another type added
        /// through the base class makes the getter throw InvalidCastException.
        /// </summary>
        public new @namespace this[int index] {
            get {
                return ((@namespace)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// The same typed ArrayList wrapper as namespaceCollection, for component items; the children
    /// class uses it as the list of repeated component elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class componentCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Returns the added object, so it can be configured right after it is appended.
        /// </summary>
        public component Add(component obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a component built by its constructor (name "document", uid flagged as specified)
        /// and returns it.
        /// </summary>
        public component Add() {
            return this.Add(new component());
        }
        
        public void Insert(int index, component obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(component obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The cast in the getter throws if something other than a component was stored through the
        /// base ArrayList.
        /// </summary>
        public new component this[int index] {
            get {
                return ((component)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Has no members, so it serializes as an empty wsdl element once data.wsdl has been read or
    /// set.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="wsdl", IsNullable=false)]
    public class wsdl {
    }
    
    /// <summary>
    /// Holds the corner coordinates of a component's box in the design window as four short
    /// attributes. Only rby and rbx are marked specified from construction.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="view", IsNullable=false)]
    public class view {
        
        /// <summary>
        /// DataType "short" maps the attribute to a 16-bit signed integer, range -32768 to 32767.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="rby", DataType="short")]
        public short __rby;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __rby by its name and writes the rby attribute only
        /// while the flag is true.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __rbySpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="rbx", DataType="short")]
        public short __rbx;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __rbxSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ltx", DataType="short")]
        public short __ltx;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ltxSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lty", DataType="short")]
        public short __lty;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ltySpecified;
        
        /// <summary>
        /// Setting the property also marks the attribute as specified; writing the field directly
        /// does not.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public short rby {
            get {
                return this.__rby;
            }
            set {
                this.__rby = value;
                this.__rbySpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public short rbx {
            get {
                return this.__rbx;
            }
            set {
                this.__rbx = value;
                this.__rbxSpecified = true;
            }
        }
        
        /// <summary>
        /// The left coordinates of the component in the design window.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public short ltx {
            get {
                return this.__ltx;
            }
            set {
                this.__ltx = value;
                this.__ltxSpecified = true;
            }
        }
        
        /// <summary>
        /// The top coordinates of the component in the design window.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public short lty {
            get {
                return this.__lty;
            }
            set {
                this.__lty = value;
                this.__ltySpecified = true;
            }
        }
        
        /// <summary>
        /// Marks rby and rbx specified without giving them values, so a new view writes rby="0" and
        /// rbx="0". ltx and lty stay out of the XML until their setters run.
        /// </summary>
        public view() {
            this.__rbySpecified = true;
            this.__rbxSpecified = true;
        }
    }
    
    /// <summary>
    /// Has no members, so it serializes as an empty vertices element inside graph.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="vertices", IsNullable=false)]
    public class vertices {
    }
    
    /// <summary>
    /// Holds the children element (nested components) and the graph element; both getters create an
    /// empty instance on first read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="structure", IsNullable=false)]
    public class structure {
        
        /// <summary>
        /// Written as a children element only when it is not null, which after construction means
        /// once the children getter or setter has run.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(children), ElementName="children", IsNullable=false)]
        public children __children;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(graph), ElementName="graph", IsNullable=false)]
        public graph __graph;
        
        /// <summary>
        /// The lazy getter means that merely reading structure.children adds an empty children
        /// element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public children children {
            get {
                if ((this.__children == null)) {
                    this.__children = new children();
                }
                return this.__children;
            }
            set {
                this.__children = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public graph graph {
            get {
                if ((this.__graph == null)) {
                    this.__graph = new graph();
                }
                return this.__graph;
            }
            set {
                this.__graph = value;
            }
        }
    }
    
    /// <summary>
    /// Root of the data tree: a scrollposition attribute, the header holding namespace
    /// declarations, and the top entry of the entry hierarchy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="root", IsNullable=false)]
    public class root {
        
        /// <summary>
        /// XML Schema "byte" is a signed 8-bit type, so it maps to sbyte, range -128 to 127.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="scrollposition", DataType="byte")]
        public sbyte __scrollposition;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __scrollpositionSpecified;
        
        /// <summary>
        /// A null field leaves the header element out; the header getter fills it with an empty
        /// header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(header), ElementName="header", IsNullable=false)]
        public header __header;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(entry), ElementName="entry", IsNullable=false)]
        public entry __entry;
        
        /// <summary>
        /// The setter marks the attribute specified; the constructor uses it, so scrollposition is
        /// always written unless the flag is cleared.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte scrollposition {
            get {
                return this.__scrollposition;
            }
            set {
                this.__scrollposition = value;
                this.__scrollpositionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public header header {
            get {
                if ((this.__header == null)) {
                    this.__header = new header();
                }
                return this.__header;
            }
            set {
                this.__header = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public entry entry {
            get {
                if ((this.__entry == null)) {
                    this.__entry = new entry();
                }
                return this.__entry;
            }
            set {
                this.__entry = value;
            }
        }
        
        /// <summary>
        /// Sets scrollposition to 1 through the property, which also sets
        /// __scrollpositionSpecified.
        /// </summary>
        public root() {
            this.scrollposition = ((sbyte)(1));
        }
    }
    
    /// <summary>
    /// Component properties held as two string attributes. Strings have no Specified flag, so each
    /// is written whenever it is non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="properties", IsNullable=false)]
    public class properties {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="XSLTTargetEncoding", DataType="string")]
        public string __XSLTTargetEncoding;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SelectedLanguage", DataType="string")]
        public string __SelectedLanguage;
        
        /// <summary>
        /// Plain pass-through property; setting null drops the attribute from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string XSLTTargetEncoding {
            get {
                return this.__XSLTTargetEncoding;
            }
            set {
                this.__XSLTTargetEncoding = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SelectedLanguage {
            get {
                return this.__SelectedLanguage;
            }
            set {
                this.__SelectedLanguage = value;
            }
        }
        
        /// <summary>
        /// Presets the two defaults a new component carries: target encoding "UTF-8" and language
        /// "xslt".
        /// </summary>
        public properties() {
            this.XSLTTargetEncoding = "UTF-8";
            this.SelectedLanguage = "xslt";
        }
    }
    
    /// <summary>
    /// Container element whose items are written as repeated namespace child elements. It forwards
    /// list operations to namespaceCollection, which is created lazily.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="namespaces", IsNullable=false)]
    public class namespaces {
        
        /// <summary>
        /// XmlElement on a collection field writes each item as a sibling namespace element
        /// directly inside namespaces, with no extra wrapper element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(@namespace), ElementName="namespace", IsNullable=false)]
        public namespaceCollection __namespaceCollection;
        
        /// <summary>
        /// DispId -4 is the COM id for the standard enumerator, so COM clients can enumerate the
        /// list; the method also lets C# foreach run over a namespaces object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return ((System.Collections.IEnumerator)(this.namespaceCollection.GetEnumerator()));
        }

        /// <summary>
        /// Goes through the lazy property, so adding to a new instance first creates the list.
        /// </summary>
        public @namespace Add(@namespace obj) {
            return this.namespaceCollection.Add(obj);
        }

        /// <summary>
        /// Read-only typed access; a bad index throws ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public @namespace this[int index] {
            get {
                return this.namespaceCollection[index];
            }
        }

        /// <summary>
        /// Reading Count on a fresh instance creates an empty list, which still serializes as no
        /// namespace elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.namespaceCollection.Count;
            }
        }

        /// <summary>
        /// Empties the list but keeps the collection object.
        /// </summary>
        public void Clear() {
            this.namespaceCollection.Clear();
        }

        /// <summary>
        /// Looks up the item, then removes it by value, so if the same instance sits at two
        /// positions the first occurrence is removed. For example, [a, b, a] with Remove(2) returns
        /// a and leaves [b, a].
        /// </summary>
        public @namespace Remove(int index) {
            @namespace retval = this.namespaceCollection[index];
            this.namespaceCollection.Remove(retval);
            return retval;
        }

        /// <summary>
        /// The cast binds the call to ArrayList.Remove(object), so any object can be passed; one
        /// that is not in the list is ignored.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.namespaceCollection)).Remove(obj);
        }

        /// <summary>
        /// Creates the list on first read, so the forwarding members never see a null collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public namespaceCollection namespaceCollection {
            get {
                if ((this.__namespaceCollection == null)) {
                    this.__namespaceCollection = new namespaceCollection();
                }
                return this.__namespaceCollection;
            }
            set {
                this.__namespaceCollection = value;
            }
        }
    }
    
    /// <summary>
    /// One namespace declaration in the header, written as a namespace element with a uid
    /// attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="namespace", IsNullable=false)]
    public class @namespace {
        
        /// <summary>
        /// The uid attribute is written only while __uidSpecified is true, that is after the uid
        /// setter has run.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uid")]
        public uid __uid;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __uidSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public uid uid {
            get {
                return this.__uid;
            }
            set {
                this.__uid = value;
                this.__uidSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Top element of the design document: a version attribute and one component element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="mapping", IsNullable=false)]
    public class mapping {
        
        /// <summary>
        /// Signed 8-bit attribute, range -128 to 127; the constructor stores 17 in it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="version", DataType="byte")]
        public sbyte __version;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __versionSpecified;
        
        /// <summary>
        /// A single component, not a list; nested components live in structure.children.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(component), ElementName="component", IsNullable=false)]
        public component __component;
        
        /// <summary>
        /// The setter sets __versionSpecified, so the version set in the constructor is always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte version {
            get {
                return this.__version;
            }
            set {
                this.__version = value;
                this.__versionSpecified = true;
            }
        }
        
        /// <summary>
        /// The lazy getter means code that reads mapping.component always finds an instance and
        /// causes a component element to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public component component {
            get {
                if ((this.__component == null)) {
                    this.__component = new component();
                }
                return this.__component;
            }
            set {
                this.__component = value;
            }
        }
        
        /// <summary>
        /// Sets version to 17 through the property, which also flags it as specified.
        /// </summary>
        public mapping() {
            this.version = ((sbyte)(17));
        }
    }
    
    /// <summary>
    /// Holds the namespaces element under root.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="header", IsNullable=false)]
    public class header {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(namespaces), ElementName="namespaces", IsNullable=false)]
        public namespaces __namespaces;
        
        /// <summary>
        /// First read creates an empty namespaces object, which serializes as an empty namespaces
        /// element until items are added.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public namespaces namespaces {
            get {
                if ((this.__namespaces == null)) {
                    this.__namespaces = new namespaces();
                }
                return this.__namespaces;
            }
            set {
                this.__namespaces = value;
            }
        }
    }
    
    /// <summary>
    /// Graph element inside structure, with a directed attribute and a vertices child.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="graph", IsNullable=false)]
    public class graph {
        
        /// <summary>
        /// Signed 8-bit attribute; the constructor sets it to 1 and flags it as specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="directed", DataType="byte")]
        public sbyte __directed;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __directedSpecified;
        
        /// <summary>
        /// vertices has no members, so this is written as an empty element once the getter or
        /// setter has given it a value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(vertices), ElementName="vertices", IsNullable=false)]
        public vertices __vertices;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte directed {
            get {
                return this.__directed;
            }
            set {
                this.__directed = value;
                this.__directedSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public vertices vertices {
            get {
                if ((this.__vertices == null)) {
                    this.__vertices = new vertices();
                }
                return this.__vertices;
            }
            set {
                this.__vertices = value;
            }
        }
        
        /// <summary>
        /// Sets directed to 1 through the property, so every new graph writes directed="1".
        /// </summary>
        public graph() {
            this.directed = ((sbyte)(1));
        }
    }
    
    /// <summary>
    /// Node of the schema entry tree under root, with four attributes and an optional nested entry
    /// of the same type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="entry", IsNullable=false)]
    public class entry {
        
        /// <summary>
        /// Signed 8-bit attribute, preset to 1 and flagged by the constructor.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ns", DataType="byte")]
        public sbyte __ns;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __nsSpecified;
        
        /// <summary>
        /// No DataType, so XmlSerializer treats it as an ordinary string attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name")]
        public string __name;
        
        /// <summary>
        /// Set by the constructor although name starts null; XmlSerializer omits a null string
        /// attribute, so name appears only after a value is assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __nameSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="expanded", DataType="byte")]
        public sbyte __expanded;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __expandedSpecified;
        
        /// <summary>
        /// Plain string attribute with no Specified flag; written whenever it is non-null, which
        /// after construction it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="casttotargettypemode", DataType="string")]
        public string __casttotargettypemode;
        
        /// <summary>
        /// A nested entry is written only when this field is non-null. Reading _entry once
        /// therefore adds exactly one more level, whose own field is still null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(entry), ElementName="entry", IsNullable=false)]
        public entry __entry;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte ns {
            get {
                return this.__ns;
            }
            set {
                this.__ns = value;
                this.__nsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
                this.__nameSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte expanded {
            get {
                return this.__expanded;
            }
            set {
                this.__expanded = value;
                this.__expandedSpecified = true;
            }
        }
        
        /// <summary>
        /// Setting null removes the casttotargettypemode attribute from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string casttotargettypemode {
            get {
                return this.__casttotargettypemode;
            }
            set {
                this.__casttotargettypemode = value;
            }
        }
        
        /// <summary>
        /// Recursive entry to support wildcard element and attribute entries
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public entry _entry {
            get {
                if ((this.__entry == null)) {
                    this.__entry = new entry();
                }
                return this.__entry;
            }
            set {
                this.__entry = value;
            }
        }

        /// <summary>
        /// Defaults for a new entry: ns and expanded are 1 and flagged, the cast mode is
        /// "cast-in-subtree", and the name flag is set in advance.
        /// </summary>
        public entry() {
            this.ns = ((sbyte)(1));
            this.__nameSpecified = true;
            this.expanded = ((sbyte)(1));
            this.casttotargettypemode = "cast-in-subtree";
        }
    }
    
    /// <summary>
    /// The document element inside data, with four string attributes and no Specified flags, so
    /// each is written only when non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="document", IsNullable=false)]
    public class document {
        
        /// <summary>
        /// DataType "string" maps to xs:string; a null value leaves the attribute out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="schema", DataType="string")]
        public string __schema;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="outputinstance", DataType="string")]
        public string __outputinstance;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="inputinstance", DataType="string")]
        public string __inputinstance;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="instanceroot", DataType="string")]
        public string __instanceroot;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string schema {
            get {
                return this.__schema;
            }
            set {
                this.__schema = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string outputinstance {
            get {
                return this.__outputinstance;
            }
            set {
                this.__outputinstance = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string inputinstance {
            get {
                return this.__inputinstance;
            }
            set {
                this.__inputinstance = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string instanceroot {
            get {
                return this.__instanceroot;
            }
            set {
                this.__instanceroot = value;
            }
        }

        /// <summary>
        /// Starts three attributes as string.Empty rather than null so that XmlSerializer writes
        /// them. inputinstance is not set, stays null, and is left out until assigned.
        /// </summary>
        public document() {
            this.schema = string.Empty;
            this.outputinstance = string.Empty;
            this.instanceroot = string.Empty;
        }
    }
    
    /// <summary>
    /// Holds the root, document and wsdl elements of a component; each getter creates its child on
    /// first read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="data", IsNullable=false)]
    public class data {
        
        /// <summary>
        /// root is written only when this field is set, directly or through the lazy getter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(root), ElementName="root", IsNullable=false)]
        public root __root;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(document), ElementName="document", IsNullable=false)]
        public document __document;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(wsdl), ElementName="wsdl", IsNullable=false)]
        public wsdl __wsdl;
        
        /// <summary>
        /// Reading data.root builds a root with scrollposition 1, and with it a root element in the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public root root {
            get {
                if ((this.__root == null)) {
                    this.__root = new root();
                }
                return this.__root;
            }
            set {
                this.__root = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public document document {
            get {
                if ((this.__document == null)) {
                    this.__document = new document();
                }
                return this.__document;
            }
            set {
                this.__document = value;
            }
        }
        
        /// <summary>
        /// Reading this getter is enough to make an empty wsdl element appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public wsdl wsdl {
            get {
                if ((this.__wsdl == null)) {
                    this.__wsdl = new wsdl();
                }
                return this.__wsdl;
            }
            set {
                this.__wsdl = value;
            }
        }
    }
    
    /// <summary>
    /// One component. Its attributes are uid, name, library, kind, editable and blackbox; its
    /// children are properties, structure, view and data, each created on first read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="component", IsNullable=false)]
    public class component {
        
        /// <summary>
        /// Signed 8-bit uid, range -128 to 127; its Specified flag is set in the constructor, so
        /// uid="0" is written unless a value is assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uid", DataType="byte")]
        public sbyte __uid;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __uidSpecified;
        
        /// <summary>
        /// Strings have no Specified flag; name, library and kind appear only when non-null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name", DataType="string")]
        public string __name;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="library", DataType="string")]
        public string __library;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kind", DataType="string")]
        public string __kind;
        
        /// <summary>
        /// editable and blackbox are signed 8-bit attributes, written only after their setters have
        /// flagged them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="editable", DataType="byte")]
        public sbyte __editable;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __editableSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="blackbox", DataType="byte")]
        public sbyte __blackbox;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __blackboxSpecified;
        
        /// <summary>
        /// properties is written once created; its constructor supplies the encoding and language
        /// defaults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(properties), ElementName="properties", IsNullable=false)]
        public properties __properties;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(structure), ElementName="structure", IsNullable=false)]
        public structure __structure;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(view), ElementName="view", IsNullable=false)]
        public view __view;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(data), ElementName="data", IsNullable=false)]
        public data __data;
        
        /// <summary>
        /// The setter keeps the flag true; the constructor already set it, so uid is always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte uid {
            get {
                return this.__uid;
            }
            set {
                this.__uid = value;
                this.__uidSpecified = true;
            }
        }
        
        /// <summary>
        /// Plain pass-through; the constructor sets it to "document".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string library {
            get {
                return this.__library;
            }
            set {
                this.__library = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kind {
            get {
                return this.__kind;
            }
            set {
                this.__kind = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte editable {
            get {
                return this.__editable;
            }
            set {
                this.__editable = value;
                this.__editableSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sbyte blackbox {
            get {
                return this.__blackbox;
            }
            set {
                this.__blackbox = value;
                this.__blackboxSpecified = true;
            }
        }
        
        /// <summary>
        /// The first read creates properties with its constructor defaults, so a properties element
        /// appears from then on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public properties properties {
            get {
                if ((this.__properties == null)) {
                    this.__properties = new properties();
                }
                return this.__properties;
            }
            set {
                this.__properties = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public structure structure {
            get {
                if ((this.__structure == null)) {
                    this.__structure = new structure();
                }
                return this.__structure;
            }
            set {
                this.__structure = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public view view {
            get {
                if ((this.__view == null)) {
                    this.__view = new view();
                }
                return this.__view;
            }
            set {
                this.__view = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public data data {
            get {
                if ((this.__data == null)) {
                    this.__data = new data();
                }
                return this.__data;
            }
            set {
                this.__data = value;
            }
        }
        
        /// <summary>
        /// Sets __uidSpecified directly without assigning uid, so a new component writes uid="0".
        /// It sets name to "document". library, kind, editable and blackbox stay out until set.
        /// </summary>
        public component() {
            this.__uidSpecified = true;
            this.name = "document";
        }
    }
    
    /// <summary>
    /// Container for nested components inside structure, written as repeated component elements. It
    /// forwards list operations to componentCollection, which is created lazily.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="children", IsNullable=false)]
    public class children {
        
        /// <summary>
        /// XmlElement on a collection field writes each item as a sibling component element
        /// directly inside children, with no extra wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(component), ElementName="component", IsNullable=false)]
        public componentCollection __componentCollection;
        
        /// <summary>
        /// DispId -4 is the COM id for the standard enumerator, so COM clients can enumerate the
        /// list; C# foreach over a children object works too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return ((System.Collections.IEnumerator)(this.componentCollection.GetEnumerator()));
        }

        /// <summary>
        /// Returns the argument, going through the lazy property so a list exists first.
        /// </summary>
        public component Add(component obj) {
            return this.componentCollection.Add(obj);
        }

        /// <summary>
        /// Read-only typed access; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public component this[int index] {
            get {
                return this.componentCollection[index];
            }
        }

        /// <summary>
        /// Reading Count on a new instance creates an empty list, which serializes as no component
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.componentCollection.Count;
            }
        }

        /// <summary>
        /// Empties the list but keeps the collection object.
        /// </summary>
        public void Clear() {
            this.componentCollection.Clear();
        }

        /// <summary>
        /// Looks up by index, then removes by value. With the same component at two positions, the
        /// first one goes, for example [a, b, a] with Remove(2) returns a and leaves [b, a].
        /// </summary>
        public component Remove(int index) {
            component retval = this.componentCollection[index];
            this.componentCollection.Remove(retval);
            return retval;
        }

        /// <summary>
        /// The cast binds the call to ArrayList.Remove(object), so any object is accepted and one
        /// not in the list is ignored.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.componentCollection)).Remove(obj);
        }

        /// <summary>
        /// Creates the list on first read, so Add, Count, Clear and the indexer never see a null
        /// collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public componentCollection componentCollection {
            get {
                if ((this.__componentCollection == null)) {
                    this.__componentCollection = new componentCollection();
                }
                return this.__componentCollection;
            }
            set {
                this.__componentCollection = value;
            }
        }
    }
}
