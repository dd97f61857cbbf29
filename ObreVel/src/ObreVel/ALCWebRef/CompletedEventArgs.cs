namespace ObreVel.ALCWebRef
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    // Event arguments of the proxy's asynchronous calls; each property reads its slot of the results.
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class generateOutputCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal generateOutputCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class generatePDFOutputCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal generatePDFOutputCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
        public BLOB generatePDFOutputMetaDataDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[1])); } }
        public BLOB generatePDFOutputResultDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[2])); } }
        public OutputResult generatePDFOutputResult { get { this.RaiseExceptionIfNecessary(); return ((OutputResult)(this.results[3])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class generatePDFOutput2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal generatePDFOutput2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
        public BLOB generatePDFOutputMetaDataDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[1])); } }
        public OutputResult generatePDFOutputResult { get { this.RaiseExceptionIfNecessary(); return ((OutputResult)(this.results[2])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class generatePrintedOutputCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal generatePrintedOutputCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
        public BLOB generatePrintedOutputMetaDataDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[1])); } }
        public BLOB generatePrintedOutputResultDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[2])); } }
        public OutputResult generatePrintedOutputResult { get { this.RaiseExceptionIfNecessary(); return ((OutputResult)(this.results[3])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class generatePrintedOutput2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal generatePrintedOutput2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
        public BLOB generatePrintedOutputMetaDataDoc { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[1])); } }
        public OutputResult generatePrintedOutputResult { get { this.RaiseExceptionIfNecessary(); return ((OutputResult)(this.results[2])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class getResultCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public partial class transformPDFCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal transformPDFCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public BLOB Result { get { this.RaiseExceptionIfNecessary(); return ((BLOB)(this.results[0])); } }
    }
}
