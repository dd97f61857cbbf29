/*
 * Keeps a process-wide registry of recipient addresses, nested as connection name to queue name to
 * a table of addresses keyed by address type. LookupAddressesForQueues must run for a connection
 * before the getters can find anything for it. It fetches one address table per queue in the
 * connection's queue list and stores the result under the connection name. The three getters only
 * read that nested table, and each answers missing keys in its own way.
 */
using log4net;
using System;
using System.Collections;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource.MC
{
    class PRINOLORQueueAdressesRegistry
    {
        /// <summary>
        /// Shared by every caller for the life of the process; this class only adds to it and never
        /// removes entries.
        /// </summary>
        public static Hashtable Items = new Hashtable();
        
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PRINOLORQueueAdressesRegistry));

        public static void LookupAddressesForQueues(ConnectionConfig config)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(PRINOLORQueueAdressesRegistry), "LookupAddressesForQueues");

            // Built in full before being stored, so a lookup that throws part way leaves Items
            // unchanged; a queue name listed twice makes Add throw.
            Hashtable connection = new Hashtable();
            
            foreach(String queueName in config.QueueList) {
                Hashtable addresses = Galtarix.PRINOLOR.ImportConnector.Config.tcoss.tcsiHelper.GetRecipientAddresses(queueName, config.TwsUrl);

                connection.Add(queueName, addresses);
            }

            // Hashtable.Add throws if this connection name was registered before, so each
            // connection can be looked up only once.
            Items.Add(config.ConnectionName, connection);

            LogRegistry.GetLoggerInstance().DebugExit(typeof(PRINOLORQueueAdressesRegistry), "LookupAddressesForQueues");
        }
        
        public static Hashtable GetConnection(String connectionName)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(PRINOLORQueueAdressesRegistry), "GetConnection");
         
            LogRegistry.GetLoggerInstance().DebugExit(typeof(PRINOLORQueueAdressesRegistry), "GetConnection");
            // Returns null when the connection name is not registered.
            return (Hashtable)Items[connectionName];
        }
        public static Hashtable GetAddressesForQueue(String connectionName, String queueName)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(PRINOLORQueueAdressesRegistry), "GetAddressesForQueue", connectionName, queueName);

            // An unknown connection gives an empty table, but a known connection without this
            // queue gives null, because the indexer returns null for a missing key.
            Hashtable sec = (Hashtable)Items[connectionName];
            Hashtable addresses = new Hashtable();

            if (sec != null)
            {
                addresses = (Hashtable)sec[queueName];
            }
            
            LogRegistry.GetLoggerInstance().DebugExit(typeof(PRINOLORQueueAdressesRegistry), "GetAddressesForQueue");
            return addresses;
        }
        public static String GetAddress(String connectionName, String queueName, string addressType)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(PRINOLORQueueAdressesRegistry), "GetAddress", connectionName, queueName, addressType);
            
            // Gives String.Empty when the connection or the queue is unknown, but null when the
            // queue is known and has no entry for addressType.
            Hashtable sec = (Hashtable)Items[connectionName];
            string address = String.Empty;
            
            if (sec != null)
            {
                Hashtable addresses = (Hashtable)sec[queueName];
                if (addresses != null) 
                {
                    address = (String)addresses[addressType];
                }
            }
            
            LogRegistry.GetLoggerInstance().DebugExit(typeof(PRINOLORQueueAdressesRegistry), "GetAddress");
            return address;
        }
    }
}
