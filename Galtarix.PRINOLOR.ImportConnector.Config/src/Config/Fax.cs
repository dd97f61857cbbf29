/*
 * Configuration for a polled fax import. FaxImportConfig adds a host, a server type and a Windows
 * login to the polled-input settings, and holds a list of FaxFilter entries that each pair a user
 * with an ExtensionList. ExtensionList is the XML form of a string list: XmlSerializer writes its
 * public __ExtensionCollection field as repeated Extension elements. Its other members forward to
 * the lazily created ExtensionCollection property. ExtensionCollection is an ArrayList whose
 * string-typed Add, Insert, indexer and Remove hide the base members.
 */
using System;
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config.albin;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class FaxImportConfig : PassiveInput
    {
        private string host = "localhost";
        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        
        private List<FaxFilter> faxFilter = new List<FaxFilter>();
        public List<FaxFilter> FaxFilterList
        {
            get { return faxFilter; }
            set { faxFilter = value; }
        }

        /// <summary>
        /// Defaults to TCOSS, and Host defaults to localhost. XmlSerializer keeps these initial
        /// values when a stored config leaves the elements out.
        /// </summary>
        public ServerInfoTypeType ServerType = ServerInfoTypeType.TCOSS;
        public WindowsCredentials WindowsLogin = new WindowsCredentials();
    }

    public class FaxFilter
    {
        private string user;
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public ExtensionList Extensionlist = new ExtensionList();
    }

    
    [Serializable]
    [System.Xml.Serialization.XmlRoot(ElementName = "ExtensionList", IsNullable = false)]
    public class ExtensionList
    {
        [System.Xml.Serialization.XmlElement(Type = typeof(string), ElementName = "Extension", IsNullable = false, DataType = "string")]
        public ExtensionCollection __ExtensionCollection;
        #region Collection Implementation

        /// <summary>
        /// DispId -4 is the COM enumerator id. With this public GetEnumerator it lets foreach and
        /// COM clients iterate the extensions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.ExtensionCollection.GetEnumerator();
        }

        public string Add(string obj)
        {
            return ExtensionCollection.Add(obj);
        }

        /// <summary>
        /// Left out of the XML because the field already carries the items. It is read-only, so
        /// writes go through Add or ExtensionCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string this[int index]
        {
            get { return this.ExtensionCollection[index]; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int Count
        {
            get { return this.ExtensionCollection.Count; }
        }

        public void Clear()
        {
            ExtensionCollection.Clear();
        }

        public string Remove(int index)
        {
            string test = ExtensionCollection[index];
            ExtensionCollection.Remove(test);
            return test;
        }

        public void Remove(Object obj)
        {
            ExtensionCollection.Remove(obj);
        }  

        /// <summary>
        /// XmlIgnore keeps the items from being written twice. The getter creates the collection on
        /// first use, so the forwarding members never see null, even after a list with no Extension
        /// elements is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ExtensionCollection ExtensionCollection
        {
            get
            {
                if(this.__ExtensionCollection == null){
                    this.__ExtensionCollection = new ExtensionCollection();
                }
                return this.__ExtensionCollection;
            }set{
                this.__ExtensionCollection = value;
            }
        }
        

        #endregion
    }

    /// <summary>
    /// The new members apply only through an ExtensionCollection reference. Through an ArrayList
    /// reference any object can be added, and the string indexer then throws InvalidCastException
    /// on it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ExtensionCollection : System.Collections.ArrayList{
        public new string Add(string obj)
        {
            base.Add(obj);
            return obj;
        }
        public new void Insert(int index, string obj)
        {
            base.Insert(index, obj);
        }
        public new string this[int index]
        {
            get
            {
                return (string)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
        public new void Remove(string obj)
        {
            base.Remove(obj);
        }
    }
}
