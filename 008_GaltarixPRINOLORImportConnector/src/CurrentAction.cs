using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using SvcTools;
using Galtarix.ACLicClnt;
using Galtarix.PRINOLOR.ImportConnector.Alias;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.IndexFieldMapping;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.TransformationProfile;
using Galtarix.PRINOLOR.ImportConnector.Contracts;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Diagnostics;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.MessageSource;
using Galtarix.PRINOLOR.ImportConnector.XML.FdxXml;
using Galtarix.PRINOLOR.ImportConnector.KCEmail;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.RTTI;
using Galtarix.PRINOLOR.ImportConnector.HealthMonitoring;
using KFSocketClientCS;
using Galtarix.PRINOLOR.ImportConnector.Config.ObjectConfiguration;
using Galtarix.PRINOLOR.ImportConnector.MessageProcess;
using Galtarix.PRINOLOR.ImportConnector.Tools;
using Galtarix.Prinolor.CalreMexConfig;
using Galtarix.PRINOLOR.ImportConnector.Config.FolderFieldMapping;
using Galtarix.PRINOLOR.ImportConnector.Config.BatchFieldMapping;
using Galtarix.PRINOLOR.ImportConnector.Config.ExtractionResultMapping;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using KCConfigTest;
using Galtarix.PRINOLOR.ImportConnector.Messages.Filters;
using Galtarix.PRINOLOR.ImportConnector.Config.Folders;

// Implementiert das Enum CurrentAction: Flags welche Operation gerade aktiv ist
namespace Galtarix.PRINOLOR.ImportConnector
{
    /// <summary>
    /// Shows what the service is doing at the moment. Members carry the implicit values 0 to 4 in
    /// declaration order, so reordering them changes any stored or compared numeric value.
    /// </summary>
    internal enum CurrentAction
    {
        Idle,
        /// <summary>
        /// A separate state from Idle, so a service waiting outside its operating time can be told
        /// apart from one with no work.
        /// </summary>
        NotInOperatingTime,
        Polling,
        Processing,
        Stopping
    };
}
