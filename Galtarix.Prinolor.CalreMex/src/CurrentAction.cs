/*
 * Names the states an import connector run can be in: idle, outside operating time, polling,
 * processing or stopping.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.MessageSource;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Licensing;

// Implementiert das Enum CurrentAction: Flags welche Operation gerade aktiv ist
namespace Galtarix.PRINOLOR.ImportConnector
{
    internal enum CurrentAction
    {
        /// <summary>
        /// Members take sequential values 0 to 4 and are not bit flags, so Idle (0) is also the
        /// default of an unset field.
        /// </summary>
        Idle,
        NotInOperatingTime,
        Polling,
        Processing,
        Stopping
    };
}
