/*
 * Declares the contracts on the destination side. A processor takes a list of messages and reports
 * its result. It also reports its last error, its configuration state and a stop signal, and it
 * exposes its own message queue. The queue groups messages by batch class name and tracks expiry
 * per group. A lookup returns a processor, commands execute and report an integer error, and a
 * comparer matches strings.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.PRINOLOR.ImportConnector.Config.docconv;
using Galtarix.PRINOLOR.ImportConnector.Messages;

#pragma warning disable 0108

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    /// <summary>
    /// RerouteScript is the only member; it is the key passed to GetScript, which returns an object
    /// the caller must cast.
    /// </summary>
    public enum scriptType
    {
        RerouteScript
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    internal interface IMessageProcessor
    {
        ProcessMessageResult Process(List<Message> queue);
        string GetLastError();
        bool IsConfigurationOk();
        bool StartupConfigCheck();
        bool HasStopSignal();
        bool HasConfigErrors();
        DestinationConfig GetConfig();
        IMessageQueue GetQueue();
        object GetScript(scriptType type);
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    internal interface IMessageQueue
    {
        void QueueMessage(Message message);
        /// <summary>
        /// The string-keyed overloads take a batch class name and act on that one group; the
        /// parameterless GetMessages and Reset take no name.
        /// </summary>
        List<Message> GetBatchClassMsgQueue(string sBatchClassName);
        List<string> GetBatchClassNameList();
        bool HasExpired(string sBatchClassName);
        int GetTimeToExpirationSeconds(string sBatchClassName);
        List<Message> GetMessages();
        List<Message> GetMessages(string sBatchClassName);
        int GetMessageCount();
        void Reset();
        void Reset(string sBatchClassName);
    }
}


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    internal interface IGaltarixCaptureCommand
    {
        bool Execute();
        /// <summary>
        /// Execute returns only a bool, so the cause of a failure is read afterwards from
        /// GetLastError, which here is an int rather than a string.
        /// </summary>
        int GetLastError();
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    internal interface IDestinationLookup
    {
        IMessageProcessor GetDestination();
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    internal interface IParamComparer
    {
        bool Match(string compared);
    }
}
