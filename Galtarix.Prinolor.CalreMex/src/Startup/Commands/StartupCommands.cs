using System;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
using Galtarix.PRINOLOR.ImportConnector.Scripting;

namespace Galtarix.PRINOLOR.ImportConnector.Startup.Commands
{
    /// <summary>
    /// Loads the configuration file; the result is the ConfigInfo, or null when loading failed.
    /// </summary>
    internal class LoadConfigCommand : IStartupCommand
    {
        private ConfigInfo _config;

        public bool Execute()
        {
            try
            {
                _config = ConfigInfo.Load();
                return _config != null;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot load the configuration.", e);
                return false;
            }
        }

        public object GetResult()
        {
            return _config;
        }
    }

    /// <summary>
    /// Creates the message provider of one connection. A failure is kept as the brand's last error.
    /// </summary>
    internal class InitMessageProviderCommand : IStartupCommand
    {
        private readonly ConfigInfo _configuration;
        private readonly ConnectionConfig _connection;
        private readonly int _instance;
        private object _provider;

        public InitMessageProviderCommand(ConfigInfo configuration, ConnectionConfig connection, int instance)
        {
            _configuration = configuration;
            _connection = connection;
            _instance = instance;
        }

        public bool Execute()
        {
            try
            {
                _provider = new TWSMessageProvider(_configuration, _connection);
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), string.Format("Cannot create the message provider of connection {0} (instance {1}).", _connection.ConnectionName, _instance), e);
                BrandProviderRegistry.Instance().SetLastError(1, e.Message);
                return false;
            }
        }

        public object GetResult()
        {
            return _provider;
        }
    }

    /// <summary>
    /// Creates the batch queue of a destination: it releases at BatchSize messages or after BatchTimeOutSecnods.
    /// </summary>
    internal class InitMessageQueueCommand : IStartupCommand
    {
        private readonly DestinationConfig _config;
        private IMessageQueue _queue;

        public InitMessageQueueCommand(DestinationConfig config)
        {
            _config = config;
        }

        public bool Execute()
        {
            try
            {
                _queue = new MemoryMessageQueue(_config.BatchSize, _config.BatchTimeOutSecnods, _config.DestinationName);
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot create the message queue of destination " + _config.DestinationName, e);
                return false;
            }
        }

        public object GetResult()
        {
            return _queue;
        }
    }

    /// <summary>
    /// Builds the destination's batch naming script; a null result means none is configured.
    /// </summary>
    internal class InitBatchNameFormatter : IStartupCommand
    {
        private readonly DestinationConfig _config;
        private IBatchNameFormatter _formatter;

        public InitBatchNameFormatter(DestinationConfig config)
        {
            _config = config;
        }

        public bool Execute()
        {
            return new BatchNamingScriptFactory().CreateBatchNameFormatter(_config, out _formatter);
        }

        public object GetResult()
        {
            return _formatter;
        }
    }

    /// <summary>
    /// Builds the destination's document script; a null result means none is configured.
    /// </summary>
    internal class InitDocumentScript : IStartupCommand
    {
        private readonly DestinationConfig _config;
        private IDocumentScript2 _script;

        public InitDocumentScript(DestinationConfig config)
        {
            _config = config;
        }

        public bool Execute()
        {
            return new DocumentScriptFactory().CreateDocumentScript(_config, out _script);
        }

        public object GetResult()
        {
            return _script;
        }
    }

    /// <summary>
    /// Builds the destination's reroute script; a null result means none is configured.
    /// </summary>
    internal class InitReRouteScript : IStartupCommand
    {
        private readonly DestinationConfig _config;
        private IReRouteScript _script;

        public InitReRouteScript(DestinationConfig config)
        {
            _config = config;
        }

        public bool Execute()
        {
            return new DocumentScriptFactory().CreateReRouteScript(_config, out _script);
        }

        public object GetResult()
        {
            return _script;
        }
    }

    /// <summary>
    /// Reads the addresses of the connection's queues from the message server into PRINOLORQueueAdressesRegistry.
    /// </summary>
    internal class LoadAddressesForQueuesCommand : IStartupCommand
    {
        private readonly ConnectionConfig _config;

        public LoadAddressesForQueuesCommand(ConnectionConfig config)
        {
            _config = config;
        }

        public bool Execute()
        {
            PRINOLORQueueAdressesRegistry.LookupAddressesForQueues(_config);
            return true;
        }

        public object GetResult()
        {
            return PRINOLORQueueAdressesRegistry.GetConnection(_config.ConnectionName);
        }
    }
}
