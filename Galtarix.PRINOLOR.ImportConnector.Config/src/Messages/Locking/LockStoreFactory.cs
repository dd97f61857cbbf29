using System;
using System.Collections.Generic;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// Keeps one lock store per connection id in static maps. When the share cannot be reached,
    /// every connection gets a NoLockingLockStore, and a retry is allowed once
    /// FAILURE_RETRY_INTERVAL_SECONDS have passed since the recorded failure.
    /// </summary>
    public class LockStoreFactory
    {
        private static Object _schlussel = new Object();
        private static IDictionary<int, ILockStore> _lockStoresRegistry;
        /// <summary>
        /// Time of the last failed attempt per connection. DateTime.MaxValue means no failure, so
        /// ShouldRetryConnect never returns true for that entry.
        /// </summary>
        private static IDictionary<int, DateTime> _lockStoreLastFailure;
        /// <summary>
        /// While set, connections registered later start on NoLockingLockStore without trying the
        /// share. Only NotifyAllOn clears it.
        /// </summary>
        private static bool _isInFailureMode = false;  //lock store is unavailable
        
        /// <summary>
        /// With 600 seconds, a failure at 10:00:00 allows the next attempt only after 10:10:00.
        /// </summary>
        private const int FAILURE_RETRY_INTERVAL_SECONDS = 600;

        private static ConfigInfo _config;

        /// <summary>
        /// Set the config for the lock store factory
        /// </summary>
        /// <param name="config">the config</param>
        public static void SetConfig(ConfigInfo config)
        {
            _config = config;
        }

        
        
        /// <summary>
        /// Returns the correct lockstore for the connection
        /// </summary>
        /// <param name="connectionId">The id of the connection</param>
        /// <returns>The lockstore of the connection</returns>
        public static ILockStore GetLockStore(int connectionId)
        {
            // The outer test skips the lock on later calls, and the inner test stops two first
            // callers from each creating the maps. Both maps are created together, so a non-null
            // registry implies a failure map.
            if (_lockStoresRegistry == null)
            {
                lock (_schlussel)
                {
                    if (_lockStoresRegistry == null)
                    {
                        _lockStoresRegistry = new Dictionary<int, ILockStore>();
                        _lockStoreLastFailure = new Dictionary<int, DateTime>();
                    }
                }
            }

            //the connection already has an implementation 
            if (_lockStoresRegistry.ContainsKey(connectionId))
            {
                var ls = _lockStoresRegistry[connectionId];

                //but it's the NoLocking implementation - we need to check and potentiall reconnect
                if (_config.LockStoreEnabled && ls is NoLockingLockStore)
                {
                    // Reconnects at most once per interval, because CheckStore asks
                    // ShouldRetryConnect first.
                    CheckStore(connectionId);
                }
            }

            ILockStore res = null;
            // MaxValue marks "no failure". TryCreateStore overwrites it with DateTime.Now if
            // creation throws.
            DateTime failureTime = DateTime.MaxValue;

            //make sure we add the values
            lock (_schlussel)
            {
                // Checked again inside the lock because Add throws on a key another thread has
                // already added.
                if (!_lockStoresRegistry.ContainsKey(connectionId))
                {

                    if (_isInFailureMode)
                    {
                        _lockStoresRegistry.Add(connectionId, new NoLockingLockStore(connectionId));
                        // Stamped with the current time so this connection waits a full interval
                        // before its first retry.
                        _lockStoreLastFailure.Add(connectionId, DateTime.Now);
                    }
                    else
                    {
                        // With locking enabled and a reachable share, this also rebuilds every
                        // registered store through NotifyAllOn. The return value is ignored
                        // because res and failureTime are set on both outcomes.
                        TryCreateStore(connectionId, ref res, ref failureTime);
                        
                        _lockStoresRegistry.Add(connectionId, res);
                        _lockStoreLastFailure.Add(connectionId, failureTime);
                    }
                }
                else
                {
                    // Returns whatever CheckStore may have put in place above.
                    res = _lockStoresRegistry[connectionId];
                }
            }

            return res;
        }

        
        /// <summary>
        /// Invoked when there is an exception from file sharing lock store - change it to no locking to support operation but inform
        /// that the admin deleted the share
        /// </summary>
        /// <param name="lockStoreId">lock store id</param>
        public static void SwitchLockStoreOff(int lockStoreId)
        {
            ILockStore ls = null;
            // For a known id, only a FileShareLockStore is replaced below. A NoLocking entry keeps
            // its earlier failure time.
            if (_lockStoresRegistry.ContainsKey(lockStoreId))
            {
                ls = _lockStoresRegistry[lockStoreId];
            }
            else
            {
                // an initial connection failed
                if (_config.LockStoreEnabled)
                {
                    LogRegistry.GetLoggerInstanceEx().LogError(typeof(LockStoreFactory), "Cannot create File Lock Store. Next retry scheduled after: " + DateTime.Now.AddSeconds(FAILURE_RETRY_INTERVAL_SECONDS) +
                        " , Lock Store ID: " + lockStoreId, EventLogID.TCM_AEF_LOCK_STORE_TURNED_OFF);

                    lock (_schlussel)
                    {
                        _lockStoreLastFailure[lockStoreId] = DateTime.Now;
                        _lockStoresRegistry[lockStoreId] = new NoLockingLockStore(lockStoreId);
                    }

                    NotifyAllOff();
                }
            }

            // ls stays null for an unknown id, so this block runs only for a registered share
            // store.
            if (_config.LockStoreEnabled && ls is FileShareLockStore)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(typeof(LockStoreFactory), "Switching off File Lock Store. Next retry scheduled after: " + DateTime.Now.AddSeconds(FAILURE_RETRY_INTERVAL_SECONDS) +
                    " , Lock Store ID: " + lockStoreId, EventLogID.TCM_AEF_LOCK_STORE_TURNED_OFF);

                lock (_schlussel)
                {
                    _lockStoreLastFailure[lockStoreId] = DateTime.Now;
                    _lockStoresRegistry[lockStoreId] = new NoLockingLockStore(lockStoreId);
                }
            }
        }

        /// <summary>
        /// Invoked when there is an exception from file sharing lock store - change it to no locking to support operation but inform
        /// that the admin deleted the share
        /// </summary>
        private static void NotifyAllOff()
        {
            lock (_schlussel)
            {
                _isInFailureMode = true;

                // The keys are copied with ToList because setting a value while enumerating Keys
                // invalidates the enumerator and throws.
                foreach (var k in _lockStoresRegistry.Keys.ToList())
                {
                    // Replaces every store, including share stores that still work. Failure times
                    // are left unchanged.
                    _lockStoresRegistry[k] = new NoLockingLockStore(k);
                }
            }
        }

        /// <summary>
        /// Invoked when lock store reconnects
        /// </summary>
        private static bool NotifyAllOn()
        {
            try
            {
                lock (_schlussel)
                {
                    foreach (var k in _lockStoresRegistry.Keys.ToList())
                    {
                        // If a constructor throws, earlier keys hold new share stores, later keys
                        // keep their previous stores, and failure mode stays set.
                        _lockStoresRegistry[k] = new FileShareLockStore(k, _config.GetlockStorePath());
                    }
                }

                // Cleared only after every store has been rebuilt.
                _isInFailureMode = false;

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(typeof(LockStoreFactory), "Could not reconnect all stores.", e, EventLogID.TCM_AEF_LOCK_STORE_TURNED_OFF);
                return false;
            }
        }

        /// <summary>
        /// Verifies if share exists and is attainable
        /// </summary>
        /// <param name="ownerId">ID of the owner</param>
        public static bool CheckStore(int ownerId)
        {
            // Throws KeyNotFoundException for an id never registered through GetLockStore.
            ILockStore ls = _lockStoresRegistry[ownerId];

            if (_config.LockStoreEnabled && ls is NoLockingLockStore)
            {
                if (ShouldRetryConnect(ownerId))
                {
                    LogRegistry.GetLoggerInstanceEx().LogInfo(typeof(LockStoreFactory), "Trying to reconnect lock store share: " + ownerId, EventLogID.TCM_AEF_LOCK_STORE_RECONNECT_CHECK_INFO);

                    // Pre-filled with the old failure time. TryCreateStore overwrites it on every
                    // path.
                    DateTime newDateTime = _lockStoreLastFailure[ownerId];
                    ILockStore store = null;

                    // True only if this store and the rebuild of all stores both succeeded.
                    if (TryCreateStore(ownerId, ref store, ref newDateTime))
                    {
                        lock (_schlussel)
                        {
                            _lockStoreLastFailure[ownerId] = newDateTime;
                            _lockStoresRegistry[ownerId] = store;
                        }

                        LogRegistry.GetLoggerInstanceEx().LogInfo(typeof(LockStoreFactory), "Lock store reconnected successfuly. " + ownerId, EventLogID.TCM_AEF_LOCK_STORE_RECONNECT_SUCCESS_INFO);
                        return true;
                    }

                    // After a failed attempt, every connection is put back on NoLocking.
                    lock (_schlussel)
                    {
                        _lockStoreLastFailure[ownerId] = DateTime.Now;
                    }
                    NotifyAllOff();
                }
            }

            return false;
        }

        /// <summary>
        /// Check if we can retry lock store connection (FAILURE_RETRY_INTERVAL_SECONDS elapsed since last failed attempt)
        /// </summary>
        /// <param name="lockStoreId">lock store ID</param>
        /// <returns>true if we can attempt connect</returns>
        private static bool ShouldRetryConnect(int lockStoreId)
        {
            // Uses strict less-than, so with a failure at 10:00:00 a call at exactly 10:10:00
            // still returns false. MaxValue always returns false.
            return (_lockStoreLastFailure[lockStoreId] < DateTime.Now.AddSeconds(-FAILURE_RETRY_INTERVAL_SECONDS));
        }

        /// <summary>
        /// Try to create store. If fails it will revert to no locking store
        /// </summary>
        /// <param name="connectionId">connection ID</param>
        /// <param name="store">the new lock store</param>
        /// <param name="failureTime">time of failure - DateTime.MaxValue if success</param>
        private static bool TryCreateStore(int connectionId, ref ILockStore store, ref DateTime failureTime)
        {
            try
            {
                // With locking disabled the share is never touched, and NoLocking counts as
                // success.
                if (_config.LockStoreEnabled)
                {
                    store = new FileShareLockStore(connectionId, _config.GetlockStorePath());
                    failureTime = DateTime.MaxValue;
                    // A new share store counts as success only if every registered connection
                    // could also be switched back to the share.
                    return NotifyAllOn();
                }

                store = new NoLockingLockStore(connectionId);
                failureTime = DateTime.MaxValue;
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(typeof(LockStoreFactory), "Lock store reconnect failed. Next retry scheduled after: " + DateTime.Now.AddSeconds(FAILURE_RETRY_INTERVAL_SECONDS) +
                    " , Lock Store ID: " + connectionId, e, EventLogID.TCM_AEF_LOCK_STORE_TURNED_OFF);

                store = new NoLockingLockStore(connectionId);
                // Recorded so that the next retry waits FAILURE_RETRY_INTERVAL_SECONDS.
                failureTime = DateTime.Now;
                return false;
            }
        }
    }
}
