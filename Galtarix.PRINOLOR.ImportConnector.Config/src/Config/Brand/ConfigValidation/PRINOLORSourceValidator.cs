using System;
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config.tws_fax;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation
{
    /// <summary>
    /// Adds PRINOLOR queue checks on top of a common validator. Everything else is delegated to it.
    /// </summary>
    class PrinolorSourceValidator : IConfigValidationProvider
    {
        IConfigValidationProvider _commonValidator;
        ILog _logger = LogManager.GetLogger(typeof(PrinolorSourceValidator));
        /// <summary>
        /// Set by IsValidConnection and read by GetErrorDesc. The description therefore reflects
        /// only the last validation on this instance.
        /// </summary>
        string _invalidQueueUsers;

        public PrinolorSourceValidator(IConfigValidationProvider commonValidator)
        {
            _commonValidator = commonValidator;
        }

        #region IConfigValidationProvider Members

        public eConnectionConfigValidationResult IsValidConnection(ConnectionConfig config)
        {
            eConnectionConfigValidationResult result;
            result = _commonValidator.IsValidConnection(config);

            // Common errors are reported first. Queue checks run only on an otherwise valid
            // connection.
            if (result != eConnectionConfigValidationResult.OK)
            {
                return result;
            }

            if (config.QueueList.Count == 0)
            {
                return eConnectionConfigValidationResult.NoPrinolorQueueDefined;
            }

            // Reset on each check so names from an earlier run never appear in the message.
            _invalidQueueUsers = string.Empty;
            UserListUser[] userList = new UserListUser[0];

            try
            {
                userList = tcsiHelper.LoadPrinolorUsers(config.TwsUrl);
            }
            catch (Exception)
            {
                // Any failure fetching users reports CannotVerifyQueues instead of invalid queues.
                return eConnectionConfigValidationResult.CannotVerifyQueues;
            }

            List<string> invalidUsers;
            if (!this.AreValidQueues(userList, config.QueueList, out invalidUsers))
            {
                if (invalidUsers.Count > 0)
                {
                    // For example, unknown queues "a" and "b" give "a,b".
                    _invalidQueueUsers = String.Join(",", invalidUsers.ToArray());
                }

                return eConnectionConfigValidationResult.InvalidPrinolorUsersInDefinedQueues;
            }

            return eConnectionConfigValidationResult.OK;
        }

        public eConnectionConfigValidationResult TestConnection(string url)
        {
            return _commonValidator.TestConnection(url);
        }

        public eConnectionConfigValidationResult TestConnection(string url, string user, string password)
        {
            // User and password are ignored.
            return TestConnection(url);
        }

        public string GetErrorDesc(eConnectionConfigValidationResult result)
        {
            string errDesc = _commonValidator.GetErrorDesc(result);
            // Common descriptions take precedence. PRINOLOR-specific ones are used only when the common
            // validator returns null or empty.
            if (string.IsNullOrEmpty(errDesc))
            {
                switch (result)
                {
                    case eConnectionConfigValidationResult.NoPrinolorQueueDefined:
                        errDesc = Resources.MessageDefineQueue;
                        break;
                    case eConnectionConfigValidationResult.InvalidPrinolorUsersInDefinedQueues:
                        errDesc = String.Format(Resources.MessageInvalidUsersInQueue, _invalidQueueUsers);
                        break;
                    case eConnectionConfigValidationResult.CannotVerifyQueues:
                        errDesc = Resources.MessageCannotVerifyQueues;
                        break;
                    default:
                        errDesc = string.Empty;
                        break;
                }
            }
            return errDesc;
        }

        public eDestinationConfigValidationResult IsValidDestination(DestinationConfig config)
        {
            return _commonValidator.IsValidDestination(config);
        }

        public string GetErrorDesc(eDestinationConfigValidationResult result)
        {
            return _commonValidator.GetErrorDesc(result);
        }

        /// <summary>
        /// Collects every queue with no matching user and returns false if there is at least one.
        /// An empty queue list passes.
        /// </summary>
        private bool AreValidQueues(UserListUser[] userList, List<string> configuredQueues, out List<string> invalidUsers)
        {
            invalidUsers = new List<string>();

            foreach (string queue in configuredQueues)
            {
                if (!IsPrinolorUserDefined(userList, queue))
                {
                    invalidUsers.Add(queue);
                }
            }

            if (invalidUsers.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null user list rejects every queue.
        /// </summary>
        private bool IsPrinolorUserDefined(UserListUser[] userList, string userId)
        {
            if (userList == null)
            {
                return false;
            }

            foreach (UserListUser user in userList)
            {
                // Case-insensitive comparison using the current culture.
                if (string.Compare(user.UserId, userId, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
