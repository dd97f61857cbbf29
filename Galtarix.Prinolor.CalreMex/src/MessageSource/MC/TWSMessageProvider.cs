/*
 * Pulls messages from a list of TWS queues in round-robin order and turns each response into a
 * Message whose Fields table holds the values later mapping reads. GetNextMessageHeaderLocal keeps
 * its place in _nextQueue between calls, so each call resumes after the last queue polled and
 * wraps to the first once the list runs out. AddFields fills the table in a fixed order: connector
 * values, named message-entry values, originator and recipient data with fallbacks to routing info
 * strings, extension fields, TO/CC/BCC lists, queue address variables, a reflective walk of the
 * whole response, and last the base class's fields. Helpers build delimited lists, shift reception
 * time between UTC and local, and split "service$number" strings.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Startup.Commands;
using Galtarix.PRINOLOR.ImportConnector.Config.tws;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource.MC
{
    /// <summary>
    /// This is the TWSMessageProvider which inherits from the CommonMessageProvider abstract class.
    /// It implements the GetNextMessageHeader() to get the Tws Message from the queue and GetDataToMessage to get
    /// the message header and its subdocuments from Tws 
    /// </summary>
    class TWSMessageProvider : CommonMessageProvider
    {
        /// <summary>
        /// Index into _config.QueueList of the next queue to poll; it persists across calls and may
        /// equal the list count, which the next call treats as the signal to wrap back to zero.
        /// </summary>
        private int _nextQueue;
        /// <summary>
        /// Stays false until LoadAddressesForQueuesCommand.Execute returns true, so the load is
        /// retried after every successful poll until it succeeds once.
        /// </summary>
        private bool _areQueuesLoaded;
        /// <summary>
        /// Passed by reference to PollQueue on every poll, so its value carries from one queue to
        /// the next within a round; it is zeroed only when the round wraps to the first queue.
        /// </summary>
        private int _noNewMsgCount = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configuration">ConfigInfo</param>
        /// <param name="config">ConnectionConfig</param>
        public TWSMessageProvider(ConfigInfo configuration, ConnectionConfig config)
            : base(configuration, config, new TWSLicenseProvider())
        {
            // Construction only hands the configuration and a new TWSLicenseProvider to the base
            // class; no queue state is set here, so polling starts at queue 0 with the loaded flag
            // false.
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "TWSMessageProvider");
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "TWSMessageProvider");
        }


        #region Overrides of CommonMessageProvider

        /// <summary>
        /// Gets the Tws Message from the queue
        /// </summary>
        /// <returns>Message</returns>
        protected override Message GetNextMessageHeaderLocal()
        {
            // if end of queue, reset the queue index
            if (_nextQueue >= _config.QueueList.Count)
            {
                // Wrapping happens at the start of a call, not when the last queue is polled. With
                // three queues, a call that reads queue 2 leaves _nextQueue at 3, and the
                // following call resets it to 0 before polling. An empty queue list also lands
                // here and then returns null because the loop never runs.
                _nextQueue = 0;
                _noNewMsgCount = 0;
            }


            // These start empty on every call, so a call that finds nothing in any remaining queue
            // returns null.
            ReceiveMessageResponse response = null;
            String nqname = String.Empty;
            Message message = null;

            // The queue count is passed to PollQueue alongside the shared counter.
            int numQ = _config.QueueList.Count;

            // Starts at the saved index rather than at zero, so one call polls only the queues not
            // yet visited in the current round and stops at the first that yields a response.
            for (int i = _nextQueue; i < _config.QueueList.Count; i++)
            {
                // try and get next message until success
                nqname = _config.QueueList[i] as String;

                // receive next message from nqname
                try
                {
                    // If this throws, response keeps its null value from earlier iterations, so a
                    // failing queue is treated like an empty one and the loop moves on.
                    response = PollQueue(nqname, ref _noNewMsgCount, numQ);
                    // Any poll that completes without throwing clears a raised system error,
                    // whether or not a message came back.
                    ClearSystemError();

                    // this is only done once, and after the queues are ready
                    if (!_areQueuesLoaded)
                    {
                        // Runs only after a poll has succeeded, so queue addresses are loaded once
                        // the queues have answered at least once.
                        IStartupCommand command = new LoadAddressesForQueuesCommand(_config);
                        _areQueuesLoaded = command.Execute();
                    }
                }
                catch (Exception ei)
                {
                    // The error is reported and the loop goes on to the next queue instead of
                    // ending the call.
                    OnSystemError("Cannot retrieve message headers.", ei);
                }

                // Advanced after every poll, successful or not and before the break, so the queue
                // that just yielded a message is not polled first on the next call. Example: with
                // index 1, an empty queue 1 and a message in queue 2, the index ends at 3.
                _nextQueue++;

                // if response is not null break from the loop to create message
                if (response != null)
                {
                    // After the break nqname still names the queue that produced the response,
                    // which is what the log line and the conversion below use.
                    break;
                }
            }

            // if response is not null turn it into a message.
            if (response != null)
            {
                // Logged only when a message was found; empty rounds produce no info log.
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "New message arrived in queue ... {0}", nqname);
                message = WsMessage2Message(response, nqname);
            }

            // Null means no queue from the saved index to the end of the list had a message; the
            // caller's next call starts a fresh round at queue 0.
            return message;
        }


        /// <summary>
        /// Sets the fields from the TCOSS Message to the Message Object Fields
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="tcossMessage">ViewMessageResponse</param>
        protected override void AddFields(Message message, ViewMessageResponse tcossMessage)
        {
            // Field order matters when names collide: the explicit fields come first, the
            // reflective walk later, and the base class's fields last.
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "AddFields");

            // Correlation bytes are Base64 encoded so binary values can be stored as text fields.
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_NOTIFTWSURL, _config.TwsUrl);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_NOTIFCORRELATION, Convert.ToBase64String(message.Correlation));

            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_MESSAGE_ID, message.MessageId);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAME, message.MessageFileName);

            // add TCOSS product message tags
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID,
                tcossMessage.MessageEntry.General.MessageID);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE,
                tcossMessage.MessageEntry.General.OwnerReference);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD1,
                tcossMessage.MessageEntry.General.CustomField1);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD2,
                tcossMessage.MessageEntry.General.CustomField2);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD3,
                tcossMessage.MessageEntry.General.CustomField3);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD4,
                tcossMessage.MessageEntry.General.CustomField4);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_NAME_POSTED,
                tcossMessage.MessageEntry.General.NamePosted);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME,
                tcossMessage.MessageEntry.General.FileName);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT,
                tcossMessage.MessageEntry.General.Subject);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_GENERAL_PAGES,
                tcossMessage.MessageEntry.General.Pages.ToString());
            // Reception start time goes through FormatDateAndTime, so its UTC or local base
            // follows the two configuration settings.
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED,
                FormatDateAndTime(tcossMessage.MessageEntry.Reception.TimeStart));
            // The message entry's correlation is Base64 encoded here; the reflective walk skips
            // the correlation property names so this text value is the one kept.
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_CORRELATION,
                Convert.ToBase64String(tcossMessage.MessageEntry.Correlation));
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE, tcossMessage.MessageEntry.Delivery.Type);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY, tcossMessage.MessageEntry.Delivery.Priority.ToString());
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_COST_CENTER, tcossMessage.MessageEntry.Delivery.CostCenter);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION,
                tcossMessage.MessageEntry.Delivery.SuspectedDuplication.ToString());
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_ERROR_CODE,
                tcossMessage.MessageEntry.Delivery.ErrorCode);
            message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_NOTE, tcossMessage.MessageEntry.Delivery.Note);
            message.Fields.Add(
                BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_DELIVERY_COST, tcossMessage.MessageEntry.Delivery.Cost);


            // Parsing Originator And Recipient service and number fields(normalized or localized)
            if ((tcossMessage.MessageEntry.Originator != null) && (tcossMessage.MessageEntry.Originator.Address != null) && (tcossMessage.MessageEntry.Originator.Address.Length > 0))
            {
                // When an originator address array is present, only the first address supplies
                // service and number; any further addresses are ignored here.
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_SERVICE,
                    tcossMessage.MessageEntry.Originator.Address[0].Service);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_NUMBER,
                    tcossMessage.MessageEntry.Originator.Address[0].Number);
            }
            else if (tcossMessage.MessageEntry.Routing != null)
            {
                // Fallback path: with no usable address array, service and number come from the
                // routing OriginatorInfo string. If Routing is also null, no originator service or
                // number fields are added at all.
                _logger.Info("Originator entry is null. Parsing originator info field");
                string originatorService;
                string originatorNumber;
                ParseOriginatorOrRecipientInfoField(tcossMessage.MessageEntry.Routing.OriginatorInfo, out originatorService, out originatorNumber);
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_SERVICE,
                                   originatorService);
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_NUMBER,
                                   originatorNumber);
            }

            // add TCOSS product originator fields
            if (tcossMessage.MessageEntry.Originator != null)
            {
                // These descriptive fields depend only on Originator existing, independent of
                // which branch above supplied service and number.
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_ADDRESSBOOK,
                    tcossMessage.MessageEntry.Originator.AddressBook);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_SHORTNAME,
                    tcossMessage.MessageEntry.Originator.ShortName);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_NAME,
                    tcossMessage.MessageEntry.Originator.Name);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_TITLE,
                    tcossMessage.MessageEntry.Originator.Title);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_COMPANY,
                    tcossMessage.MessageEntry.Originator.Company);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_DEPARTMENT,
                    tcossMessage.MessageEntry.Originator.Department);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_FREETEXT,
                    tcossMessage.MessageEntry.Originator.FreeText);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_CORREL1,
                    tcossMessage.MessageEntry.Originator.Correlation1);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_CORREL2,
                    tcossMessage.MessageEntry.Originator.Correlation2);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_CORREL3,
                    tcossMessage.MessageEntry.Originator.Correlation3);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_ORIGINATOR_FIELD_CORREL4,
                    tcossMessage.MessageEntry.Originator.Correlation4);
            }
            else
            {
                // Only a warning; the rest of the fields are still added.
                _logger.Warn("Originator information not found in the message");
            }


            // Same rule as for the originator: first address only, else the routing
            // OriginalRecipientInfo string, else no service or number fields.
            if ((tcossMessage.MessageEntry.Recipient != null) && (tcossMessage.MessageEntry.Recipient.Address != null) && (tcossMessage.MessageEntry.Recipient.Address.Length > 0))
            {
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_SERVICE,
                    tcossMessage.MessageEntry.Recipient.Address[0].Service);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_NUMBER,
                    tcossMessage.MessageEntry.Recipient.Address[0].Number);
            }
            else if (tcossMessage.MessageEntry.Routing != null)
            {
                _logger.Info("Recipient entry is null. Parsing recipient info field.");
                string recipientService = String.Empty;
                string recipientNumber = String.Empty;
                ParseOriginatorOrRecipientInfoField(tcossMessage.MessageEntry.Routing.OriginalRecipientInfo, out recipientService, out recipientNumber);
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_SERVICE,
                                   recipientService);
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_NUMBER,
                                   recipientNumber);
            }

            // add TCOSS product recipient fields
            if (tcossMessage.MessageEntry.Routing != null)
            {
                // Normalized and localized addresses come from routing and are added whenever
                // routing exists, even with no recipient entry.
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_NORMALIZED_ADDRESS, tcossMessage.MessageEntry.Routing.NormalizedAddress);
                message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_LOCALIZED_ADDRESS, tcossMessage.MessageEntry.Routing.LocalizedAddress);
            }
            if (tcossMessage.MessageEntry.Recipient != null)
            {
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_ADDRESSBOOK,
                    tcossMessage.MessageEntry.Recipient.AddressBook);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_SHORTNAME,
                    tcossMessage.MessageEntry.Recipient.ShortName);
                // The recipient name is taken from the routing RecipientString rather than from
                // the recipient entry, so it is absent when routing is null.
                if (tcossMessage.MessageEntry.Routing != null)
                    message.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_NAME, tcossMessage.MessageEntry.Routing.RecipientString);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_TITLE,
                    tcossMessage.MessageEntry.Recipient.Title);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_COMPANY,
                    tcossMessage.MessageEntry.Recipient.Company);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_DEPARTMENT,
                    tcossMessage.MessageEntry.Recipient.Department);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_FREETEXT,
                    tcossMessage.MessageEntry.Recipient.FreeText);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_CORREL1,
                    tcossMessage.MessageEntry.Recipient.Correlation1);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_CORREL2,
                    tcossMessage.MessageEntry.Recipient.Correlation2);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_CORREL3,
                    tcossMessage.MessageEntry.Recipient.Correlation3);
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_CORREL4,
                    tcossMessage.MessageEntry.Recipient.Correlation4);
            }
            else
            {
                _logger.Warn("Recipient information not found in the message");
            }

            // add TCOSS product extension fields
            if (tcossMessage.MessageEntry.ExtensionField != null)
            {
                foreach (ExtensionFieldType extensionField in tcossMessage.MessageEntry.ExtensionField)
                {
                    // Extension fields are added under their own names with no prefix, so their
                    // names share one namespace with the connector field names.
                    message.Fields.Add(extensionField.Name, extensionField.Value);
                }
            }

            // add TCOSS caller (SMS) and to (SMS) recipient addresses - multiple recipient fields
            if (tcossMessage.MessageHeader != null)
            {
                // Two builders per recipient kind: one collects numbers or names only, the other
                // collects service,number pairs.
                System.Text.StringBuilder sToRecipients = new System.Text.StringBuilder();
                System.Text.StringBuilder sCCRecipients = new System.Text.StringBuilder();
                System.Text.StringBuilder sBCCRecipients = new System.Text.StringBuilder();
                StringBuilder toRecipientServices = new StringBuilder();
                StringBuilder ccRecipientServices = new StringBuilder();
                StringBuilder bccRecipientServices = new StringBuilder();

                if (tcossMessage.MessageHeader.Recipient != null)
                {
                    foreach (RecipientType recipientType in tcossMessage.MessageHeader.Recipient)
                    {
                        // Every header recipient defaults to the TO builders; only types CC and
                        // BCC are redirected below.
                        System.Text.StringBuilder sBuilder = sToRecipients;
                        StringBuilder builderForService = toRecipientServices;
                        if (recipientType.Type == RecipientTypeType.CC)
                        {
                            sBuilder = sCCRecipients;
                            builderForService = ccRecipientServices;
                        }

                        // A separate if rather than an else, but CC and BCC are distinct values so
                        // at most one redirect applies.
                        if (recipientType.Type == RecipientTypeType.BCC)
                        {
                            sBuilder = sBCCRecipients;
                            builderForService = bccRecipientServices;
                        }

                        // With addresses, each address adds its number to the plain list and its
                        // service,number pair to the services list; without addresses, only the
                        // recipient name goes to the plain list.
                        if (recipientType.Address != null)
                        {
                            foreach (AddressType at in recipientType.Address)
                            {
                                // Example: two TO addresses with services fax and sms and numbers
                                // 123 and 456 give services "fax,123;sms,456" and recipients
                                // "123;456".
                                AppendString2Builder(builderForService, at.Service, ",", at.Number, ";");
                                // Required to maintain backwards compatibility.
                                AppendString2Builder(sBuilder, at.Number, "", "", ";");
                            }
                        }
                        else
                        {
                            // A name-only recipient adds nothing to the services list, so the
                            // plain list and the services list can differ in entry count.
                            AppendString2Builder(sBuilder, recipientType.Name, "", "", ";");
                        }
                    }
                }

                // All six list fields are added whenever MessageHeader exists, as empty strings if
                // no recipients were found.
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_TO_RECIPIENTS, sToRecipients.ToString());
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_CC_RECIPIENTS, sCCRecipients.ToString());
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_BCC_RECIPIENTS, sBCCRecipients.ToString());


                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_TO_RECIPIENT_SERVICES, toRecipientServices.ToString());
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_CC_RECIPIENT_SERVICES, ccRecipientServices.ToString());
                message.Fields.Add(
                    BrandProviderRegistry.Instance().MESSAGE_MESSAGE_BCC_RECIPIENT_SERVICES, bccRecipientServices.ToString());
            }

            // add queue name based mapping variables
            System.Collections.Hashtable hQueueVariables = PRINOLORQueueAdressesRegistry.GetAddressesForQueue(_config.ConnectionName, message.QueueName);
            // Each key in the queue's variable table becomes a field name and its value is cast to
            // String, so the table must hold string values.
            foreach (String key in hQueueVariables.Keys)
            {
                message.Fields.Add(key, (String)hQueueVariables[key]);
            }

            // let us add everything else
            AddAllFields(message, tcossMessage, "");
            
            // Base fields are added last, after every TWS-specific field.
            base.AddFields(message, tcossMessage);
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "AddFields");
        }

        private void AddAllFields(Message message, Object o, String prefix)
        {
            try
            {
                // Walks every public property of the object and turns it into a field named by
                // joining the property names along the path, with array indexes appended. Example:
                // MessageEntry, then Delivery, then Type becomes "MessageEntryDeliveryType"; the
                // second element of an array property Recipient under MessageHeader would use the
                // prefix "MessageHeaderRecipient1".
                System.Reflection.PropertyInfo[] pi = o.GetType().GetProperties();
                // Skips content and view properties, names ending in 1 to 4 (which covers
                // CustomField1-4 and Correlation1-4 added explicitly), serializer "Specified"
                // flags, the correlation and identity names set above, and every property under a
                // MessageHeaderRecipient prefix because header recipients are already in the
                // TO/CC/BCC lists. The prefix test only matters in nested calls, since the
                // top-level prefix is empty.
                foreach (System.Reflection.PropertyInfo p in pi)
                {
                    // exclusions
                    if (p.Name.ToLower() == "textcontent" ||
                        p.Name.ToLower() == "binarycontent" ||
                        p.Name.EndsWith("1") ||
                        p.Name.EndsWith("2") ||
                        p.Name.EndsWith("3") ||
                        p.Name.EndsWith("4") ||
                        p.Name.ToLower().EndsWith("specified") ||
                        p.Name.ToLower().StartsWith("imageview") ||
                        p.Name.ToLower().StartsWith("selectedcontent") ||

                        // because address is already added with extension/arrays
                        prefix.ToLower().StartsWith("messageheaderrecipient") ||

                        // we want to add these before they are overwritten
                        p.Name.ToLower() == "messageentrycorrelation" ||
                        p.Name.ToLower() == "correlation" ||
                        p.Name.ToLower() == "messageid" ||
                        p.Name.ToLower() == "filename" ||
                        p.Name.ToLower() == "subject")
                        continue;

                    // Null property values still produce a field, with an empty string, so the
                    // field name exists for mapping even when TWS sent no value.
                    Object oValue = p.GetValue(o, null);
                    if (oValue == null)
                    {
                        message.Fields.Add(prefix + p.Name, "");
                        _logger.Info("Mapping Fields ->" + prefix + p.Name);
                        continue;
                    }

                    // Only property types of the tws proxy assembly are walked into. Anything else, such
                    // as strings, numbers, enums and dates, is written with ToString. For an array
                    // property the assembly is the element type's, so arrays of these types land
                    // here and are walked element by element.
                    if (p.PropertyType.Assembly == typeof(ViewMessageResponse).Assembly)
                    {
                        // Arrays recurse once per element with the index appended to the name; a
                        // single proxy object recurses with its property name as the new prefix.
                        if (oValue.GetType().IsArray)
                        {
                            Object[] oArray = (Object[])oValue;
                            for (int i = 0; i < oArray.Length; i++)
                            {
                                // Indexes start at 0, so the first element's fields carry the
                                // suffix 0.
                                AddAllFields(message, oArray[i], prefix + p.Name + i.ToString());
                            }
                        }
                        else
                        {
                            AddAllFields(message, oValue, prefix + p.Name);
                        }
                    }
                    else
                    {
                        // Values outside the proxy assembly are leaves and are stored with
                        // ToString, using the type's default formatting.
                        message.Fields.Add(prefix + p.Name, oValue.ToString());
                        _logger.Info("Mapping Fields ->" + prefix + p.Name);
                    }
                }
            }
            catch (Exception exc)
            {
                // Each recursion level has its own try, so an exception ends only the walk of that
                // object's remaining properties; the caller's level carries on with its next
                // property.
                _logger.Error("Cannot retrieve mapping fields from TWS to the message", exc);
            }
        }

        private void AppendString2Builder(System.Text.StringBuilder builder, String strVal, String delimit, String strValue, String delimiter)
        {
            // The separator is written only between entries, never before the first. If the first
            // value appended is empty, the builder stays empty and the next entry gets no leading
            // separator.
            if (builder.Length > 0)
                builder.Append(delimiter);
            builder.Append(strVal);
            builder.Append(delimit);
            builder.Append(strValue);
        }

        private string FormatDateAndTime(DateTime dt)
        {
            DateTime tempDt;
            // TimeBasePRINOLOR, compared case-sensitively with "UTC", tells which base the server time
            // is in. CaptureUseUtcTime tells which base the capture field wants. A conversion
            // happens only when the two differ.
            if (_config.TimeBasePRINOLOR == "UTC")
            {
                // Four cases: server UTC with UTC wanted or server local with local wanted keep
                // the value; otherwise ToLocalTime or ToUniversalTime converts it, based on the
                // DateTime's Kind and the machine's time zone.
                if (_configuration.CaptureUseUtcTime)
                    tempDt = dt;
                else
                    tempDt = dt.ToLocalTime();
            }
            else
            {
                if (_configuration.CaptureUseUtcTime)
                    tempDt = dt.ToUniversalTime();
                else
                    tempDt = dt;
            }
            // Date and time use the short date and long time patterns of the current culture, so
            // the text changes with the thread's culture settings.
            return tempDt.ToShortDateString() + " " + tempDt.ToLongTimeString();
        }
        /// <summary>
        /// Parse the Originator (or) Recipient Info field in the XML Doc.
        /// </summary>
        /// <param name="info"> OriginatorInfo (or) OriginalRecipientInfo field</param>
        /// <param name="service">Service parsed from the Info field</param>
        /// <param name="address">Address parsed from the Info field</param>
        private void ParseOriginatorOrRecipientInfoField(string info, out string service, out string address)
        {
            // Both outputs start empty, so a caller always gets non-null strings from a non-null
            // info value.
            service = string.Empty;
            address = string.Empty;

            // Info field can have the service and the address separated by an extra $  character.
            // For instance: a service such as 'st2', then '$', then the number.
            // In this case service = 'st2' and number is the part after the '$'.
            // Single $s separating the property values in the XML are 
            // removed during the retrieval of the XML from TWS.  This is
            // in service to correct issues in sorting by name and other
            // property values.
            string[] data = info.Split('$');
            if(data != null && data.Length > 0)
            {
                // With one or more $ separators the first piece is the service and the second the
                // address; anything after a second $ is dropped. Example: "x$42$7" gives service
                // "x" and address "42".
                if(data.Length > 1)
                {
                    service = data[0];
                    address = data[1];
                }
                else
                {
                    // With no $ the whole string is the address and the service stays empty, so
                    // "42" gives address "42".
                    address = data[0];
                }
            }
        }
        #endregion
    }
}
