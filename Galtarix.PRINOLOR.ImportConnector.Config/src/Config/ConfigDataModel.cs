/*
 * Holds the editable settings of one import connection: the service URL, polling and confirmation
 * timing, an active flag, destination mappings, and the lists of passive inputs (POP3 mailboxes,
 * watched folders, fax inputs) and active imports. Default and InitCommon both reset the timing
 * and active values and replace every list with a new empty one, so one of them must run before
 * the lists are walked. LiceneNeeded reads the active flag and the input lists to report the
 * licensed features the connection uses, and frmLicenseCheck merges those lists per host.
 * FileDetails is a separate pair of extension and length.
 */
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    [Serializable]
    public class ConnectionConfig
    {

        #region public variables
         public int         Id;
        /// <summary>
        /// IsNew starts false; Default sets it to false again, while InitCommon leaves it
        /// untouched.
        /// </summary>
        public bool         IsNew = false;
        private string      _connectionName;
        [XmlElement(ElementName = "TwsUrl")]
        private string _twsUrl;
        public int          PollIntervalSeconds;
        public bool         UseOperatingTime;
        public DateTime     OperatingTimeStart;
        public DateTime     OperatinTimeEnd;
        [XmlElement(ElementName = "IsActive")]
        private bool        _isActive;
        [XmlElement(ElementName = "TimeBasePRINOLOR")]
        private string      _timeBasePRINOLOR;
        public int          ConfirmationTimeoutSeconds;
        #endregion
        
        /// <summary>
        /// One destination mapping entry. Each setter except RecipientList returns early when the
        /// value is unchanged. Subject and Originator start as "*", the other strings start null
        /// and the ints start at 0.
        /// </summary>
        public class ConnectionDestinationMapping
        {
            private int    _id;
            private string _service;
            private string _address;
            private string _subject = "*";
            private string _originator = "*";
            private int    _destinationid;
            private string _recipientlist;

            public int Id
            {
                get
                {
                    return _id;
                }

                set
                {
                    if (_id == value) return;
                    _id = value;
                }
            }

            public string Service
            {
                get { return _service; }
                set
                {
                    if (_service == value) return;
                    _service = value; 
                }
            }

            public string Address
            {
                get { return _address; }
                set
                {
                    if (_address == value) return;
                    _address = value; 
                }
            }

            public int DestinationId
            {
                get
                {
                    return this._destinationid;
                }

                set
                {
                    if (this._destinationid == value) return;
                    this._destinationid = value;
                }
            }

            public string RecipientList
            {
                get { return _recipientlist; }
                set { _recipientlist = value; }
            }


            public string Subject
            {
                get { return _subject; }
                set
                {
                    if (_subject == value) return;
                    _subject = value; 
                }
            }

            public string Originator
            {
                get { return _originator; }
                set
                {
                    if (_originator == value) return;
                    _originator = value; 
                }
            }
        }


        #region public variables
        public string ConnectionName
        {
            get { return _connectionName; }
            set
            {
                _connectionName = value;
            }
        }

        public string TwsUrl
        {
            get { return _twsUrl; }
            set
            {

                _twsUrl = value;
            }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
            }
        }

        public string TimeBasePRINOLOR
        {
            get { return _timeBasePRINOLOR; }
            set
            {
                _timeBasePRINOLOR = value;
            }
        }

        /// <summary>
        /// The setter stores the list reference rather than copying entries, so the caller's list
        /// and this config share one instance.
        /// </summary>
        public List<ConnectionDestinationMapping> DesinationMappings
        {
            get { return _destinationMappings; }
            set
            {
                _destinationMappings = value;
            }
        }
        #endregion

        // destination mappings
        private List<ConnectionDestinationMapping> _destinationMappings;

        /// <summary>
        /// Created empty by Default and InitCommon; it is null on a freshly constructed object.
        /// </summary>
        public ConnectionDestinationMapping DefaultDestination;

        #region public variables list of mailbox & watch folders

        /// <summary>
        /// All four input lists are null until Default or InitCommon assigns new empty lists.
        /// </summary>
        public List<Pop3MailBox> Pop3MailboxList;

        public List<FolderImportConfig> FolderImportConfigList;

        public List<FaxImportConfig> FaxImportConfigList;

        public List<ActiveImport> ActiveImports;
        #endregion
	
        public List<string> QueueList;

        public string McPassword;


        /// <summary>
        /// Leaves every list and mapping null. Call Default or InitCommon before LiceneNeeded,
        /// because it enumerates the lists without a null check.
        /// </summary>
        public ConnectionConfig()
        {

        }
 
        /// <summary>
        /// Resets to a blank connection by clearing IsNew and ConnectionName. Like InitCommon, it
        /// discards any existing mappings, queues and inputs by assigning new empty lists.
        /// </summary>
        public void Default()
        {
            IsNew                        = false;
            ConnectionName               = string.Empty;
            // The URL comes from the brand registry singleton, so the default depends on which
            // brand provider is registered.
            TwsUrl                       = Brand.BrandProviderRegistry.Instance().GetDefaultUrl();
            PollIntervalSeconds          = 60;
            ConfirmationTimeoutSeconds   = 3600; //60min
            QueueList                    = new List<string>(); 
            IsActive                     = true;
            UseOperatingTime             = false;
            DesinationMappings           = new List<ConnectionDestinationMapping>();
            DefaultDestination           = new ConnectionDestinationMapping();
          
            // inputs
            Pop3MailboxList              = new List<Pop3MailBox>();
            FolderImportConfigList       = new List<FolderImportConfig>();
            FaxImportConfigList          = new List<FaxImportConfig>();
            ActiveImports                = new List<ActiveImport>();
        }

        /// <summary>
        /// Performs the same reset as Default, except that ConnectionName becomes "New Connection"
        /// and IsNew is not touched, so a value set beforehand is kept.
        /// </summary>
        public void InitCommon()
        {
            ConnectionName                 = "New Connection";
            TwsUrl                         = Brand.BrandProviderRegistry.Instance().GetDefaultUrl();
            PollIntervalSeconds            = 60;
            ConfirmationTimeoutSeconds     = 3600; //60min
            QueueList                      = new List<string>(); 
            IsActive                       = true;
            UseOperatingTime               = false;
            DesinationMappings             = new List<ConnectionDestinationMapping>();
            DefaultDestination             = new ConnectionDestinationMapping();

            // inputs
            Pop3MailboxList                = new List<Pop3MailBox>();
            FolderImportConfigList         = new List<FolderImportConfig>();
            FaxImportConfigList            = new List<FaxImportConfig>();
            ActiveImports = new List<ActiveImport>();
        }

        /// <summary>
        /// Builds the feature list from the inputs; an inactive connection yields an empty list.
        /// Each active import adds Foip, Email or Webservice for its connector type, with no
        /// duplicate check; the passive loops then add Email, Fax and File at most once each. For
        /// example, an active connection with one active SMTP import and one active POP3 mailbox
        /// gives [Email], because the mailbox loop finds Email already present and adds nothing.
        /// </summary>
        public List<eKICEDFeatures> LiceneNeeded()
        {
            List<eKICEDFeatures> list = new List<eKICEDFeatures>();
            if (IsActive)
            {
                foreach (ActiveImport item in ActiveImports)
                {
                    if (item.IsActive)
                    {
                        if (item.Connector == eActiveImportType.FOIP)
                        {
                            list.Add(eKICEDFeatures.Foip);
                        }
                        if (item.Connector == eActiveImportType.SMTP)
                        {
                            list.Add(eKICEDFeatures.Email);
                        }

                        if (item.Connector == eActiveImportType.WS)
                        {
                            list.Add(eKICEDFeatures.Webservice);
                        }
                    }
                }
                // Each mailbox is read through its PassiveInput type. Email is added only when it
                // is absent, and the loop stops after that addition.
                foreach (PassiveInput item in this.Pop3MailboxList)
                {
                    if (item.IsActive && !list.Contains(eKICEDFeatures.Email))
                    {
                        list.Add(eKICEDFeatures.Email);
                        break;
                    }
                }
                // Fax and File each need only one active entry, and the break stops at the first
                // one, so several active fax inputs still add Fax once.
                foreach (PassiveInput input2 in this.FaxImportConfigList)
                {
                    if (input2.IsActive)
                    {
                        list.Add(eKICEDFeatures.Fax);
                        break;
                    }
                }
                foreach (PassiveInput input3 in this.FolderImportConfigList)
                {
                    if (input3.IsActive)
                    {
                        list.Add(eKICEDFeatures.File);
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the name, so list controls or string formatting that call ToString show the
        /// connection by its name.
        /// </summary>
        public override string ToString()
        {
            return ConnectionName;
        }

    }

    public class FileDetails
    {
        public string Extension;
        public int Length;

        public FileDetails()
        {
        }

        /// <summary>
        /// Stores the extension and length exactly as passed; the parameterless constructor leaves
        /// them null and 0.
        /// </summary>
        public FileDetails(string ext, int len)
        {
            Extension = ext;
            Length = len;
        }
    }
}
