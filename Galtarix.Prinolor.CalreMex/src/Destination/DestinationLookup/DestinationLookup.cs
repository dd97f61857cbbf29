/*
 * Picks the message processor that should receive a message by testing configured destination
 * mappings, in order, against one fixed set of message attributes captured at construction.
 * GetDestination hands those attributes to LookupProcessor, which builds comparers from each
 * mapping's address, service, subject, originator and recipient entries through ComparerFactory.
 * For the first mapping whose tests pass and which yields one, it returns the pool processor with
 * that mapping's destination id and a compatible XML type. If no mapping yields a processor, the
 * processor whose id equals the configured default destination id is returned instead.
 * LookupBestProcessor applies the same tests but keeps the last match rather than the first.
 */
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    /// <summary>
    ///  This class is responsible for getting the specified message handler for the target message queue to the Source
    /// </summary>
    class DestinationLookup : IDestinationLookup
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(DestinationLookup));
        private readonly ConnectionConfig _connectionConfig;
        /// <summary>
        /// Shared list of processors, searched by destination id both for mapped destinations and
        /// for the default one; this class only reads it.
        /// </summary>
        private readonly List<IMessageProcessor> _messageProcessorPool;
        /// <summary>
        /// The seven message attributes are fixed when the object is built, so every GetDestination
        /// call on one instance uses the same criteria.
        /// </summary>
        private readonly string _address;
        private readonly string _service;
        private readonly string _xmlRoot;
        private readonly string _xmlNamespace;
        private readonly string _recipientlist;
        private readonly string _subject;
        private readonly string _originator;

        /// <summary>
        /// Constructor for the DestinationLookup  class
        /// </summary>
        public DestinationLookup(string recipientlist,
                string address,
                string service,
                string xmlRoot,
                string xmlNamespace,
                ConnectionConfig config,
                List<IMessageProcessor> messageProcessorPool,
                string subject,
                string originator)
        {
            _connectionConfig = config;
            _messageProcessorPool = messageProcessorPool;
            _address = address;
            _service = service;
            _xmlRoot = xmlRoot;
            _xmlNamespace = xmlNamespace;
            _recipientlist = recipientlist;
            _subject = subject;
            _originator = originator;

        }

        /// <summary>
        /// returns the IMessageProcessor object based on the parameters provided
        /// </summary>
        public IMessageProcessor GetDestination()
        {
            // Forwards the stored attributes; the lookup keeps no state between calls apart from
            // the shared configuration and pool.
            return LookupProcessor(_recipientlist, _address, _service, _xmlRoot, _xmlNamespace, _subject, _originator);

        }

        /// <summary>
        /// Looks up a processor for the destination queue to receive this message
        /// </summary>
        /// <param name="address">Address to find a processor to process the message</param>
        private IMessageProcessor LookupProcessor(string recipientlist,
                                                string address,
                                                string service,
                                                string xmlRoot,
                                                string xmlNamespace,
                                                string subject,
                                                string originator)
        {
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Looking up destination queue");
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Address:{0}", address);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Recipientlist:{0}", recipientlist);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Service:{0}", service);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Xml Root:{0}", xmlRoot);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Xml Namespace:{0}", xmlNamespace);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Subject:{0}", subject);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Originator:{0}", originator);

            // A fresh factory per lookup; comparers are rebuilt for every mapping on every call.
            ComparerFactory factory = new ComparerFactory();

            // Mappings are tried in configuration order and the loop returns on the first usable
            // match, so an earlier mapping takes precedence over a later one that also matches.
            foreach (ConnectionConfig.ConnectionDestinationMapping map in _connectionConfig.DesinationMappings)
            {
                IParamComparer addressCompare = factory.CreateComparer(map.Address);
                IParamComparer serviceCompare = factory.CreateComparer(map.Service);
                IParamComparer subjectCompare = factory.CreateComparer(map.Subject);
                IParamComparer originatorCompare = factory.CreateComparer(map.Originator);

                // Starts true, so a mapping with no recipient list, or one made only of empty
                // entries such as ",", places no restriction on recipients.
                bool recipientlistCompare = true;

                if (!string.IsNullOrEmpty(map.RecipientList))
                {
                    // Each non-empty configured entry is trimmed and turned into a comparer, then
                    // tested against every comma-separated part of the incoming list, which is not
                    // trimmed; the mapping passes as soon as any configured entry matches any
                    // incoming part. Example: configured "A, B" and incoming "C,B" fails on "A",
                    // then "B" matches the incoming "B" and the loop stops with true.
                    string[] recipientlists = map.RecipientList.Split(',');
                    foreach (string recipient in recipientlists)
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            IParamComparer recipientCompare = factory.CreateComparer(recipient.Trim());
                            // Set to false once a real entry exists, so the mapping fails unless
                            // some entry finds a match; the incoming recipient list must be
                            // non-null here because it is split directly.
                            recipientlistCompare = false;

                            string[] recipientlistString = recipientlist.Split(',');
                            foreach (string recipientString in recipientlistString)
                            {
                                if (recipientCompare.Match(recipientString))
                                {
                                    recipientlistCompare = true;
                                    break;
                                }
                            }
                            if (recipientlistCompare == true)
                                break;
                        }
                    }
                }

                if (recipientlistCompare)
                {
                    // After the recipient test, all four other comparers must also accept the
                    // incoming values.
                    if (addressCompare.Match(address) && serviceCompare.Match(service) && subjectCompare.Match(subject) && originatorCompare.Match(originator))
                    {
                        // A null result means no processor in the pool has this id with a
                        // compatible XML type; the loop then moves on to the next mapping instead
                        // of stopping.
                        IMessageProcessor destinationProcessor = GetDestination(map.DestinationId, xmlRoot, xmlNamespace);
                        if (destinationProcessor != null)
                        {
                            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Matched destination found[{0}]", destinationProcessor.GetConfig().DestinationName);
                            return destinationProcessor;
                        }
                    }
                }
            }

            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Destination match not found.Dispatching to default destination.");

            // Fallback when no mapping produced a processor: the first pool entry whose id equals
            // the default destination id is used, with no XML type check.
            IMessageProcessor defaultMessageProcessor = _messageProcessorPool.Find(delegate(IMessageProcessor processor) { return processor.GetConfig().Id == _connectionConfig.DefaultDestination.DestinationId; });

            // Reads the name of the processor found, so a processor with the default id has to be
            // present in the pool.
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Default destination: {0}", defaultMessageProcessor.GetConfig().DestinationName);
            
            return defaultMessageProcessor;
        }

        /// <summary>
        /// Looks up a processor for the destination queue to receive this message based on the best matched Destination
        /// </summary>
        /// <param name="address">Address to find a processor to process the message</param>
        private IMessageProcessor LookupBestProcessor(string recipientlist,
                                                string address,
                                                string service,
                                                string xmlRoot,
                                                string xmlNamespace,
                                                string subject,
                                                string originator)
        {
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Looking up destination queue");
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Address:{0}", address);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Recipientlist:{0}", recipientlist);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Service:{0}", service);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Xml Root:{0}", xmlRoot);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Xml Namespace:{0}", xmlNamespace);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Subject:{0}", subject);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Originator:{0}", originator);

            ComparerFactory factory = new ComparerFactory();

            // Overwritten by each later mapping that yields a processor, so the last match in
            // configuration order wins. Example: if mappings 1 and 3 both match and resolve,
            // mapping 3's processor is returned.
            IMessageProcessor finalBestMatch = null;

            foreach (ConnectionConfig.ConnectionDestinationMapping map in _connectionConfig.DesinationMappings)
            {
                IParamComparer addressCompare = factory.CreateComparer(map.Address);
                IParamComparer serviceCompare = factory.CreateComparer(map.Service);
                IParamComparer subjectCompare = factory.CreateComparer(map.Subject);
                IParamComparer originatorCompare = factory.CreateComparer(map.Originator);

                bool recipientlistCompare = true;

                if (!string.IsNullOrEmpty(map.RecipientList))
                {
                    string[] recipientlists = map.RecipientList.Split(',');
                    foreach (string recipient in recipientlists)
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            IParamComparer recipientCompare = factory.CreateComparer(recipient.Trim());
                            recipientlistCompare = false;

                            string[] recipientlistString = recipientlist.Split(',');
                            foreach (string recipientString in recipientlistString)
                            {
                                if (recipientCompare.Match(recipientString))
                                {
                                    recipientlistCompare = true;
                                    break;
                                }
                            }
                            if (recipientlistCompare == true)
                                break;
                        }
                    }
                }

                // Same recipient and attribute tests as LookupProcessor; only the choice among
                // several matches differs.
                if (recipientlistCompare)
                {
                    if (addressCompare.Match(address) && serviceCompare.Match(service) && subjectCompare.Match(subject) && originatorCompare.Match(originator))
                    {
                            IMessageProcessor destinationProcessor = GetDestination(map.DestinationId, xmlRoot, xmlNamespace);

                            if (destinationProcessor != null)
                            {
                                finalBestMatch = destinationProcessor;
                            }
                      }
                }
            }

            // Falls back to the default destination only when no mapping produced a processor.
            if (finalBestMatch != null)
            {
                LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Best matched destination found {0}", finalBestMatch.GetConfig().DestinationName);
                return finalBestMatch;
            }

            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Destination match not found.Dispatching to default destination.");
            IMessageProcessor defaultMessageProcessor = _messageProcessorPool.Find(delegate(IMessageProcessor processor) { return processor.GetConfig().Id == _connectionConfig.DefaultDestination.DestinationId; });

            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Default destination: {0}", defaultMessageProcessor.GetConfig().DestinationName);

            return defaultMessageProcessor;
        }

        /// <summary>
        ///  Gets the destination message processor based on the destinationId
        /// </summary>
        private IMessageProcessor GetDestination(int destinationId, string xmlRoot, string xmlNamespace)
        {
            // find the message processor 
            IMessageProcessor processor = _messageProcessorPool.Find(delegate(IMessageProcessor proc)
                                                { return (proc.GetConfig().Id == destinationId) && XmlTypeCompare(proc.GetConfig(), xmlRoot, xmlNamespace); });

            // List.Find returns the first processor passing both tests, or null when none does;
            // the id test runs first, so XmlTypeCompare is only reached for processors with the
            // right id.
            return processor;
        }

        /// <summary>
        ///  Verifies if the required Xml type criteria for the destination is matched
        /// </summary>
        private bool XmlTypeCompare(DestinationConfig dest, string xmlRoot, string xmlNamespace)
        {
            // With an incoming root element, a destination accepts it if it declares no root
            // element or if both its root and namespace equal the incoming ones exactly (ordinal,
            // case-sensitive); without an incoming root, only destinations declaring no root
            // accept it. Example: a destination with root "Invoice" and namespace "urn:a" rejects
            // a message with root "Invoice" and namespace "urn:b", while a destination with an
            // empty root accepts both.
            bool xmlTypeMatched = false;

            if (!string.IsNullOrEmpty(xmlRoot))
            {
                // Namespace equality uses ==, so a null namespace and an empty one do not count as
                // equal.
                if (string.IsNullOrEmpty(dest.XmlTypeRootElement) || (dest.XmlTypeRootElement == xmlRoot && dest.XmlTypeNamespace == xmlNamespace))
                {
                    xmlTypeMatched = true;
                }
            }
            else
            {
                // A destination that requires a root element never accepts a message that has
                // none.
                if (string.IsNullOrEmpty(dest.XmlTypeRootElement))
                {
                    xmlTypeMatched = true;
                }
            }
            return xmlTypeMatched;
        }
    }
}
