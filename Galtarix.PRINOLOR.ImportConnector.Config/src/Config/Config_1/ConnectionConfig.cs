/*
 * Holds every setting of one import connection as public fields with a public parameterless
 * constructor, so a serializer can fill and write it field by field. A new instance starts with
 * unset fields, and one of the preset methods fills them. Default gives a blank active connection,
 * and Test fills sample values. SingleDoc and MultiDoc both start from InitCommon and then take
 * batch class, document class, form type and field names from the brand registry. The capture
 * password field holds the encrypted form, and the get/set pair converts through ConfigInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Config_1;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Exceptions = Galtarix.PRINOLOR.ImportConnector.Exceptions;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Config_1
{
	[Serializable]
	public class ConnectionConfig
	{
        /// <summary>
        /// No method here assigns Id, so it stays 0 unless set elsewhere.
        /// </summary>
        public int Id;
		public string ConnectionName;
		public string TwsUrl;

		public int PollIntervalSeconds;
        public int ConfirmationTimeoutSeconds;

		public List<String> QueueList;
		public bool TerminateMessages;

		public bool DocumentConversionOptionOriginal;
		public bool DocumentConversionOptionPdf;
		public bool DocumentConversionOptionTiff;

		public string BatchClass;
		public string DocumentClass;
		public string FormType;
		public int BatchSize;
        /// <summary>
        /// The single-document preset uses 0 here. Default, Test and MultiDoc use 300.
        /// </summary>
        public int BatchTimeOutSecnods;
		public string CaptureUserId;
		/// <summary>
		/// Holds the encrypted text. The preset methods assign string.Empty directly, so
		/// GetCapturePassword then passes an empty string to DecryptPassword.
		/// </summary>
		public string CapturePassword;
		public int BatchPriority;
		public string ChangeImageResolution;

		public FieldMappings IndexFieldMappings;
		public FieldMappings BatchFieldMappings;

		public string BatchNameScriptPath;
		public string AdvancedFieldProcScriptPath;

        public bool UseOperatingTime;
		/// <summary>
		/// None of the preset methods set the operating-time window, so both ends keep
		/// DateTime.MinValue unless assigned elsewhere.
		/// </summary>
		public DateTime OperatingTimeStart;
		public DateTime OperatinTimeEnd;

        public bool OmitMessageBody;

        public bool IsActive;

        public ConnectionConfig()
        { 
        }

        /// <summary>
        /// Returns plain text by decrypting the stored field on every call. Nothing is cached.
        /// </summary>
        public string GetCapturePassword()
        {
            return ConfigInfo.DecryptPassword(this.CapturePassword);
        }

        public void SetCapturePassword(string password)
        {
            this.CapturePassword = ConfigInfo.EncryptPassword(password);
        }

        /// <summary>
        /// Fills sample values for a single inactive connection (IsActive false). It leaves Id,
        /// UseOperatingTime and the operating-time window untouched.
        /// </summary>
        public void Test()
        {
            this.ConnectionName = "Test Config";
            this.TwsUrl = "http://<server>:<port>";

            this.PollIntervalSeconds = 1;
            this.ConfirmationTimeoutSeconds = 86400;
            
            this.QueueList = new List<string>();
            this.QueueList.Add("jdoe");
            this.QueueList.Add("msmith");
            this.TerminateMessages = true;

            this.DocumentConversionOptionOriginal = false;
            this.DocumentConversionOptionTiff = true;
            this.DocumentConversionOptionPdf = false;

            this.BatchClass = "kcic";
            this.DocumentClass = "kcic";
            this.FormType = "ft_kcic";
            this.BatchSize = 1;
            this.BatchTimeOutSecnods = 300;
            this.CaptureUserId = string.Empty;
            this.CapturePassword = string.Empty;
            this.BatchPriority = 5;
            this.ChangeImageResolution = "200x200 DPI";

            this.IndexFieldMappings = new FieldMappings();
            this.IndexFieldMappings.Add(new FieldMapping("Originator", "{PRINOLOR:Originator}"));
            this.IndexFieldMappings.Add(new FieldMapping("Recipient", "john.doe@mail.example"));

            this.BatchFieldMappings = new FieldMappings();
            this.BatchFieldMappings.Add(new FieldMapping("Originator", "{PRINOLOR:Originator}"));
            this.BatchFieldMappings.Add(new FieldMapping("Name0", "john.doe@mail.example"));

            this.BatchNameScriptPath = "c:\\lav";
            this.AdvancedFieldProcScriptPath = @"c:\gepard";

            this.IsActive = false;
            this.OmitMessageBody = false;
        }

        /// <summary>
        /// Resets every preset-managed field for a new, active connection: local TWS URL, 5-second
        /// polling, a 86400-second (24-hour) confirmation timeout, TIFF-only conversion and empty
        /// field mappings.
        /// </summary>
        public void Default()
        {
            this.ConnectionName = string.Empty;
            this.TwsUrl = "http://localhost:25082";

            this.PollIntervalSeconds = 5;
            this.ConfirmationTimeoutSeconds = 86400;
            
            this.QueueList = new List<string>();
            this.TerminateMessages = true;

            this.DocumentConversionOptionOriginal = false;
            this.DocumentConversionOptionTiff = true;
            this.DocumentConversionOptionPdf = false;

            this.BatchClass = string.Empty;
            this.DocumentClass = string.Empty;
            this.FormType = string.Empty;
            this.BatchSize = 1;
            this.BatchTimeOutSecnods = 300;
            this.CaptureUserId = string.Empty;
            this.CapturePassword = string.Empty;
            this.BatchPriority = 5;
            this.ChangeImageResolution = string.Empty;

            this.IndexFieldMappings = new FieldMappings();
            this.BatchFieldMappings = new FieldMappings();

            this.BatchNameScriptPath = string.Empty;
            this.AdvancedFieldProcScriptPath = string.Empty;
            this.IsActive = true;
            UseOperatingTime = false;
            this.OmitMessageBody = false;
        }

        /// <summary>
        /// Sets the fields the two message presets share. Unlike Default, it uses a 3600-second
        /// (1-hour) confirmation timeout. It leaves batch class, document class, form type, batch
        /// size, batch timeout and both mapping lists for the caller to set, so it must be followed
        /// by those assignments.
        /// </summary>
        private void InitCommon()
        {
            this.ConnectionName = string.Empty;
            this.TwsUrl = "http://localhost:25082";
            this.PollIntervalSeconds = 5;
            this.ConfirmationTimeoutSeconds = 3600;
            this.QueueList = new List<string>();
            this.TerminateMessages = true;
            this.DocumentConversionOptionOriginal = false;
            this.DocumentConversionOptionTiff = true;
            this.DocumentConversionOptionPdf = false;
            this.CaptureUserId = string.Empty;
            this.CapturePassword = string.Empty;
            this.BatchPriority = 5;
            this.ChangeImageResolution = string.Empty;

            this.BatchNameScriptPath = string.Empty;
            this.AdvancedFieldProcScriptPath = string.Empty;
            this.IsActive = true;
            UseOperatingTime = false;
            this.OmitMessageBody = false;
        }

        /// <summary>
        /// One message per batch with no batch timeout. The message fields are mapped at batch
        /// level, and index mappings are left empty.
        /// </summary>
        public void SingleDoc()
        {
            InitCommon();
            this.ConnectionName = "SingleMessageConnection";
            this.BatchClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_BATCH_CLASS;
            this.DocumentClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_DOC_CLASS;
            this.FormType = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_FORM_TYPE;
            this.BatchSize = 1;
            this.BatchTimeOutSecnods = 0;
            this.IndexFieldMappings = new FieldMappings();
            this.BatchFieldMappings = CreateFieldMappings();
        }

        /// <summary>
        /// Up to 10 messages per batch with a 300-second timeout. The message fields are mapped at
        /// index level, and batch mappings are left empty.
        /// </summary>
        public void MultiDoc()
        {
            InitCommon();
            this.ConnectionName = "MultiMessageConnection";
            this.BatchClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_BATCH_CLASS;
            this.DocumentClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_DOC_CLASS;
            this.FormType = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_FORM_TYPE;
            this.BatchSize = 10;
            this.BatchTimeOutSecnods = 300;
            this.IndexFieldMappings = CreateFieldMappings();
            this.BatchFieldMappings = new FieldMappings();
        }

        /// <summary>
        /// Builds one mapping per message field, in the order the brand registry returns them. Each
        /// field name is formatted into the registry's standard field mask to give the first
        /// constructor argument, and the raw name is the second. For example, a mask of "Msg_{0}"
        /// and a field "Subject" would give ("Msg_Subject", "Subject").
        /// </summary>
        private FieldMappings CreateFieldMappings()
        {
            FieldMappings mappings = new FieldMappings();
            string[] fields = BrandProviderRegistry.Instance().GetConnectorMessageFields();
            foreach(string field in fields){
                mappings.Add(new FieldMapping(string.Format(BrandProviderRegistry.Instance().GetConnectorStandardFieldMask(),
                    field),
                    field));
            }
            return mappings;
        }
	}
}
