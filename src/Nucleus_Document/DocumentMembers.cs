/*
 * Completes the Document SOAP client with its asynchronous plumbing and the synchronous ManageFile
 * call. AddAssoDocumentAsync shows the asynchronous path: it creates and caches a
 * SendOrPostCallback field on first use and hands it to InvokeAsync along with the caller's
 * userState. When the reply arrives, that callback receives an InvokeCompletedEventArgs and, only
 * if a handler is attached, raises the matching Completed event with a typed event args object.
 * Each event args class wraps the raw results array and exposes its slots by position, checking
 * for error or cancellation before every read. ManageFile instead blocks in Invoke and copies the
 * returned slots back into its ref parameters.
 */
namespace MessageConversion.Nucleus_Document {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;


    /// <summary>
    /// The rest of the SOAP client for the server's Document.asmx page: its binding, ManageFile,
    /// and the callbacks, events and types of the operations in Document.cs.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="DocumentSoap", Namespace="http://www.docservice.example/")]
    public partial class Document {
        /// <summary>
        /// Each of these fields holds the completion callback for one operation, so a single
        /// delegate instance is reused across calls instead of being allocated per call; the fields
        /// start null.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFileOriginDetailsOperationCompleted;
        private System.Threading.SendOrPostCallback GetSchemaReplaceScanCopyOperationCompleted;
        private System.Threading.SendOrPostCallback ReplaceScanCopyOperationCompleted;
        private System.Threading.SendOrPostCallback GetRevisionInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetschemaBulkAddAssoDocumentOperationCompleted;
        private System.Threading.SendOrPostCallback BulkReplaceOperationCompleted;
        private System.Threading.SendOrPostCallback GetschemaBulkReplaceOperationCompleted;
        private System.Threading.SendOrPostCallback InitializeServiceOperationCompleted;
        private System.Threading.SendOrPostCallback GetSchema_DocumentOperationCompleted;
        private System.Threading.SendOrPostCallback ReleaseOperationCompleted;
        private System.Threading.SendOrPostCallback HideReplyPendingOperationCompleted;
        private System.Threading.SendOrPostCallback CopyDocumentOperationCompleted;
        private System.Threading.SendOrPostCallback BulkCopyFileOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteDocumentOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteDocumentLinksOperationCompleted;
        /// <summary>
        /// AddAssoDocumentAsync fills this field lazily on its first call; after that the same
        /// delegate is passed to every later InvokeAsync for that operation.
        /// </summary>
        private System.Threading.SendOrPostCallback AddAssoDocumentOperationCompleted;

        /// <remarks/>
        public event GetFileOriginDetailsCompletedEventHandler GetFileOriginDetailsCompleted;

        /// <remarks/>
        public event GetSchemaReplaceScanCopyCompletedEventHandler GetSchemaReplaceScanCopyCompleted;

        /// <remarks/>
        public event ReplaceScanCopyCompletedEventHandler ReplaceScanCopyCompleted;

        /// <remarks/>
        public event GetRevisionInfoCompletedEventHandler GetRevisionInfoCompleted;

        /// <remarks/>
        public event GetschemaBulkAddAssoDocumentCompletedEventHandler GetschemaBulkAddAssoDocumentCompleted;

        /// <remarks/>
        public event BulkReplaceCompletedEventHandler BulkReplaceCompleted;

        /// <remarks/>
        public event GetschemaBulkReplaceCompletedEventHandler GetschemaBulkReplaceCompleted;

        /// <remarks/>
        public event InitializeServiceCompletedEventHandler InitializeServiceCompleted;

        /// <remarks/>
        public event GetSchema_DocumentCompletedEventHandler GetSchema_DocumentCompleted;

        /// <remarks/>
        public event ReleaseCompletedEventHandler ReleaseCompleted;

        /// <remarks/>
        public event HideReplyPendingCompletedEventHandler HideReplyPendingCompleted;

        /// <remarks/>
        public event CopyDocumentCompletedEventHandler CopyDocumentCompleted;

        /// <remarks/>
        public event BulkCopyFileCompletedEventHandler BulkCopyFileCompleted;

        /// <remarks/>
        public event DeleteDocumentCompletedEventHandler DeleteDocumentCompleted;

        /// <remarks/>
        public event DeleteDocumentLinksCompletedEventHandler DeleteDocumentLinksCompleted;

        /// <remarks/>
        public event AddAssoDocumentCompletedEventHandler AddAssoDocumentCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ManageFile", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ManageFile(ref string sToken, ref int riFileId, string sFileName, string sSourceFilePath, string sLocalFilePath, int iObjectType, int iObjectId, string sExtension, int iModuleId, string sOriginalFilePath, ref string[] rsError) {
            // The id of the stored file comes back in riFileId.
            object[] results = this.Invoke("ManageFile", new object[] {
                        sToken,
                        riFileId,
                        sFileName,
                        sSourceFilePath,
                        sLocalFilePath,
                        iObjectType,
                        iObjectId,
                        sExtension,
                        iModuleId,
                        sOriginalFilePath,
                        rsError});
            // Invoke returns the return value at index 0, followed by the ref parameters in
            // declaration order, so sToken is slot 1, riFileId slot 2 and rsError slot 3; the
            // by-value arguments are never echoed back. If Invoke throws on a SOAP fault or
            // transport error, none of the ref parameters are overwritten.
            sToken = ((string)(results[1]));
            riFileId = ((int)(results[2]));
            rsError = ((string[])(results[3]));
            // The status is read last, so every ref output is already assigned when the caller
            // sees the return value.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void AddAssoDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // The callback is created on the first asynchronous call only; later calls reuse the
            // cached instance.
            if ((this.AddAssoDocumentOperationCompleted == null)) {
                this.AddAssoDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAssoDocumentOperationCompleted);
            }
            // The argument order must match the server operation's parameter order, because the
            // reply slots are mapped back by position. InvokeAsync rejects a userState that a
            // pending call is still using, so concurrent calls need distinct state objects.
            this.InvokeAsync("AddAssoDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.AddAssoDocumentOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when InvokeAsync completes, whether the call succeeded, failed or was cancelled; a
        /// failure arrives in invokeArgs.Error rather than as a thrown exception.
        /// </summary>
        private void OnAddAssoDocumentOperationCompleted(object arg) {
            // With no handler attached, the results, including any error, are dropped without
            // notice.
            if ((this.AddAssoDocumentCompleted != null)) {
                // InvokeAsync always passes an InvokeCompletedEventArgs as the callback argument,
                // so this cast holds for calls started through AddAssoDocumentAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed through unchanged; the event args class decides
                // which slot means what.
                this.AddAssoDocumentCompleted(this, new AddAssoDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.docservice.example/")]
    public enum Objects {

        /// <remarks/>
        Document,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.docservice.example/")]
    public enum PropertyType {

        /// <remarks/>
        Revision,
    }

    /// <remarks/>
    public delegate void GetFileOriginDetailsCompletedEventHandler(object sender, GetFileOriginDetailsCompletedEventArgs e);

    /// <remarks/>
    public partial class GetFileOriginDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Raw reply slots in server order: Result at 0, sToken at 1, roDsFileOriginDetails at 2,
        /// rsError at 3. If the server reorders its outputs, every property below silently shifts.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only the client's completion callback builds it; exception, cancelled and
        /// userState go to AsyncCompletedEventArgs, whose RaiseExceptionIfNecessary each getter
        /// calls before indexing.
        /// </summary>
        internal GetFileOriginDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the array reference itself; when Error is set, the array is never read
            // because each getter throws first.
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsFileOriginDetails { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void GetSchemaReplaceScanCopyCompletedEventHandler(object sender, GetSchemaReplaceScanCopyCompletedEventArgs e);

    /// <remarks/>
    public partial class GetSchemaReplaceScanCopyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same four-slot layout, with the schema DataSet at index 2. Reading roDsSchema after a
        /// cancelled call throws InvalidOperationException rather than returning null.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Takes the results straight from the callback's InvokeCompletedEventArgs without checking
        /// their length.
        /// </summary>
        internal GetSchemaReplaceScanCopyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsSchema { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void ReplaceScanCopyCompletedEventHandler(object sender, ReplaceScanCopyCompletedEventArgs e);

    /// <remarks/>
    public partial class ReplaceScanCopyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Slot 2 holds the DataSet that the server returns for the call's input set, read back as
        /// roDsInput; Result is slot 0 and rsError slot 3.
        /// </summary>
        private object[] results;

        /// <summary>
        /// An Error passed here makes every property throw a TargetInvocationException that wraps
        /// it.
        /// </summary>
        internal ReplaceScanCopyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void GetRevisionInfoCompletedEventHandler(object sender, GetRevisionInfoCompletedEventArgs e);

    /// <remarks/>
    public partial class GetRevisionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Slot 2 is oDsRefRevisionDetails; unlike its neighbours its name lacks the r prefix, but
        /// it is still read back from the reply by position.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor shape as the other event args, so the completion callback can pass
        /// InvokeCompletedEventArgs fields across directly.
        /// </summary>
        internal GetRevisionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet oDsRefRevisionDetails { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void GetschemaBulkAddAssoDocumentCompletedEventHandler(object sender, GetschemaBulkAddAssoDocumentCompletedEventArgs e);

    /// <remarks/>
    public partial class GetschemaBulkAddAssoDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Result at 0, sToken at 1, roDsSchema at 2, rsError at 3; a handler should read Error or
        /// Cancelled first if it wants to avoid the exception that the getters raise.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The userState passed to base comes back as UserState, which lets one handler tell apart
        /// several concurrent calls of this operation.
        /// </summary>
        internal GetschemaBulkAddAssoDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsSchema { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void BulkReplaceCompletedEventHandler(object sender, BulkReplaceCompletedEventArgs e);

    /// <remarks/>
    public partial class BulkReplaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Four slots, with the returned input DataSet at index 2; each property getter casts its
        /// slot directly, so a slot holding another type throws InvalidCastException.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Built only by the client's completion callback; the array is not validated here.
        /// </summary>
        internal BulkReplaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void GetschemaBulkReplaceCompletedEventHandler(object sender, GetschemaBulkReplaceCompletedEventArgs e);

    /// <remarks/>
    public partial class GetschemaBulkReplaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same layout as the other schema replies: status, token, schema DataSet, error list.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Cancelled set to true makes each getter throw InvalidOperationException before any slot
        /// is read.
        /// </summary>
        internal GetschemaBulkReplaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsSchema { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void InitializeServiceCompletedEventHandler(object sender, InitializeServiceCompletedEventArgs e);

    /// <remarks/>
    public partial class InitializeServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Only two slots here: Result at 0 and rsError at 1, because this reply carries no token
        /// and no DataSet. Copying a sToken accessor from a neighbouring class would index a slot
        /// that does not exist.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The same base-class checks apply even though the array is shorter.
        /// </summary>
        internal InitializeServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[1])); } }
    }

    /// <remarks/>
    public delegate void GetSchema_DocumentCompletedEventHandler(object sender, GetSchema_DocumentCompletedEventArgs e);

    /// <remarks/>
    public partial class GetSchema_DocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Result at 0, sToken at 1, roDsSchema at 2, rsError at 3, mirroring the ref parameters of
        /// the server operation in order.
        /// </summary>
        private object[] results;

        /// <summary>
        /// exception, cancelled and userState feed the base class, which the getters use to decide
        /// whether to throw before indexing.
        /// </summary>
        internal GetSchema_DocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsSchema { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void ReleaseCompletedEventHandler(object sender, ReleaseCompletedEventArgs e);

    /// <remarks/>
    public partial class ReleaseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Token at 1 and the returned input DataSet at 2; Result at 0 carries the server's status
        /// integer unchanged.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Stores the reply as given; nothing is decoded until a property is read.
        /// </summary>
        internal ReleaseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void HideReplyPendingCompletedEventHandler(object sender, HideReplyPendingCompletedEventArgs e);

    /// <remarks/>
    public partial class HideReplyPendingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Slot layout matches the other DataSet-returning operations: status, token, DataSet,
        /// error list.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Each getter re-runs RaiseExceptionIfNecessary, so reading several properties of a failed
        /// call throws on the first one.
        /// </summary>
        internal HideReplyPendingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void CopyDocumentCompletedEventHandler(object sender, CopyDocumentCompletedEventArgs e);

    /// <remarks/>
    public partial class CopyDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Result at 0, sToken at 1, roDsInput at 2, rsError at 3; the event args exposes no
        /// setters, so handlers cannot alter the reply.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Only the client's completion callback can construct this, because the constructor is
        /// internal.
        /// </summary>
        internal CopyDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void BulkCopyFileCompletedEventHandler(object sender, BulkCopyFileCompletedEventArgs e);

    /// <remarks/>
    public partial class BulkCopyFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same four-slot layout, with the returned input DataSet at index 2.
        /// </summary>
        private object[] results;

        /// <summary>
        /// A cancelled call still reaches the handler; only reading a property throws.
        /// </summary>
        internal BulkCopyFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void DeleteDocumentCompletedEventHandler(object sender, DeleteDocumentCompletedEventArgs e);

    /// <remarks/>
    public partial class DeleteDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Reply slots in order: status, token, returned DataSet, error list.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Error and Cancelled stay readable on the base class without throwing, unlike the typed
        /// properties.
        /// </summary>
        internal DeleteDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void DeleteDocumentLinksCompletedEventHandler(object sender, DeleteDocumentLinksCompletedEventArgs e);

    /// <remarks/>
    public partial class DeleteDocumentLinksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same four-slot layout; rsError at index 3 is the string array that the server filled,
        /// which may differ from the one sent.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The results reference is kept, not copied, so the handler sees exactly the array that
        /// Invoke produced.
        /// </summary>
        internal DeleteDocumentLinksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }

    /// <remarks/>
    public delegate void AddAssoDocumentCompletedEventHandler(object sender, AddAssoDocumentCompletedEventArgs e);

    /// <remarks/>
    public partial class AddAssoDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Slots match AddAssoDocumentAsync's reply: status at 0, token at 1, returned DataSet at
        /// 2, errors at 3.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Called from OnAddAssoDocumentOperationCompleted with the four fields of the
        /// InvokeCompletedEventArgs.
        /// </summary>
        internal AddAssoDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public string sToken { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }

        /// <remarks/>
        public System.Data.DataSet roDsInput { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[2])); } }

        /// <remarks/>
        public string[] rsError { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[3])); } }
    }
}
