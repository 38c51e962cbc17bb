/*
 * Turns a set of document-service operations into SOAP client calls on a partial
 * SoapHttpClientProtocol proxy. Each operation has a blocking method that hands its arguments to
 * Invoke in declaration order and copies the values that come back into its ref parameters. A pair
 * of Async overloads sends the same arguments through InvokeAsync. Completion reaches a
 * SendOrPostCallback that is created on first use and kept per operation; its handler wraps the
 * framework's InvokeCompletedEventArgs in an operation-specific args type and raises that
 * operation's Completed event. Every operation except InitializeService sends and receives a
 * token, a DataSet and an error array by ref, and some also take extra by-value inputs.
 */
namespace MessageConversion.Nucleus_Document {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Document : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetFileOriginDetails", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFileOriginDetails(ref string sToken, int iFileID, ref System.Data.DataSet roDsFileOriginDetails, ref string[] rsError) {
            // Invoke finds the web method by this C# method name. Renaming the method without also
            // changing this string breaks the call at runtime.
            object[] results = this.Invoke("GetFileOriginDetails", new object[] {
                        sToken,
                        iFileID,
                        roDsFileOriginDetails,
                        rsError});
            // Invoke returns an array with the int return value at index 0, followed by the ref
            // parameters in their declared order. iFileID is passed by value, so it has no slot:
            // results[1] is sToken, results[2] is the DataSet and results[3] is rsError.
            sToken = ((string)(results[1]));
            // The caller's roDsFileOriginDetails variable is reassigned to the DataSet built from
            // the response. Any other reference the caller still holds to the DataSet it passed in
            // keeps pointing at the old object.
            roDsFileOriginDetails = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The status is returned only after the token, DataSet and error array are written
            // back, so the caller sees all of them together. A SOAP fault surfaces as an exception
            // thrown by Invoke, before any of these assignments, and the caller's ref variables
            // then keep their old values.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetFileOriginDetailsAsync(string sToken, int iFileID, System.Data.DataSet roDsFileOriginDetails, string[] rsError) {
            // The async form drops ref, so the arguments go out by value. Whatever the service
            // sends back reaches the caller only through the GetFileOriginDetailsCompleted event.
            // Passing null leaves that event's UserState null.
            this.GetFileOriginDetailsAsync(sToken, iFileID, roDsFileOriginDetails, rsError, null);
        }
        
        /// <remarks/>
        public void GetFileOriginDetailsAsync(string sToken, int iFileID, System.Data.DataSet roDsFileOriginDetails, string[] rsError, object userState) {
            // The callback delegate is built only on the first async call and stored in the field.
            // Later calls reuse that one instance, which is bound to
            // OnGetFileOriginDetailsOperationCompleted.
            if ((this.GetFileOriginDetailsOperationCompleted == null)) {
                this.GetFileOriginDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileOriginDetailsOperationCompleted);
            }
            // InvokeAsync starts the request and returns at once. When the request finishes, the
            // stored callback receives the results array, any error, the cancelled flag and the
            // userState given here.
            this.InvokeAsync("GetFileOriginDetails", new object[] {
                        sToken,
                        iFileID,
                        roDsFileOriginDetails,
                        rsError}, this.GetFileOriginDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the untyped completion argument from InvokeAsync and turns it into the
        /// operation's own event args.
        /// </summary>
        private void OnGetFileOriginDetailsOperationCompleted(object arg) {
            // If no handler is attached, the completion is dropped, including any Error it
            // carries, so a failed call with no subscriber leaves no trace.
            if ((this.GetFileOriginDetailsCompleted != null)) {
                // The cast relies on InvokeAsync passing an InvokeCompletedEventArgs to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is forwarded with the same layout as the synchronous
                // call: status at 0, then sToken, the DataSet and rsError.
                this.GetFileOriginDetailsCompleted(this, new GetFileOriginDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetSchemaReplaceScanCopy", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSchemaReplaceScanCopy(ref string sToken, ref System.Data.DataSet roDsSchema, ref string[] rsError) {
            // All three arguments are ref, so the response array has four entries: the status,
            // then sToken, roDsSchema and rsError, in that order.
            object[] results = this.Invoke("GetSchemaReplaceScanCopy", new object[] {
                        sToken,
                        roDsSchema,
                        rsError});
            // The token is taken from the response, so the caller's sToken becomes whatever value
            // the service returned for it.
            sToken = ((string)(results[1]));
            // roDsSchema is reassigned to the DataSet deserialized from the response rather than
            // filled in place.
            roDsSchema = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Index 0 is read last. A SOAP fault is thrown from Invoke before any ref parameter
            // changes.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetSchemaReplaceScanCopyAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError) {
            // Forwards with a null userState, so the completion args cannot tell this call apart
            // from another pending call that also passed null.
            this.GetSchemaReplaceScanCopyAsync(sToken, roDsSchema, rsError, null);
        }
        
        /// <remarks/>
        public void GetSchemaReplaceScanCopyAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError, object userState) {
            // The delegate is created lazily and cached, so only the first async call pays for
            // building it.
            if ((this.GetSchemaReplaceScanCopyOperationCompleted == null)) {
                this.GetSchemaReplaceScanCopyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchemaReplaceScanCopyOperationCompleted);
            }
            // Parameters go out in the same order as in the synchronous method, because the proxy
            // maps them to the wrapped request element by position.
            this.InvokeAsync("GetSchemaReplaceScanCopy", new object[] {
                        sToken,
                        roDsSchema,
                        rsError}, this.GetSchemaReplaceScanCopyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the InvokeAsync callback to the GetSchemaReplaceScanCopyCompleted event.
        /// </summary>
        private void OnGetSchemaReplaceScanCopyOperationCompleted(object arg) {
            // With no subscriber, the result and any Error are silently discarded.
            if ((this.GetSchemaReplaceScanCopyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires with this proxy as sender. Results keeps the four-entry layout:
                // status, token, schema DataSet and error array.
                this.GetSchemaReplaceScanCopyCompleted(this, new GetSchemaReplaceScanCopyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ReplaceScanCopy", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReplaceScanCopy(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // The input DataSet goes out as the second wrapped parameter, and the service's
            // version of it comes back in results[2].
            object[] results = this.Invoke("ReplaceScanCopy", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // results[1] refreshes the token that the caller passed by ref.
            sToken = ((string)(results[1]));
            // roDsInput then points at the DataSet returned by the service, not at the object the
            // caller sent.
            roDsInput = ((System.Data.DataSet)(results[2]));
            // rsError is replaced by the returned array, which may be a different length from the
            // one passed in.
            rsError = ((string[])(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReplaceScanCopyAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Supplies null as userState and defers to the full overload.
            this.ReplaceScanCopyAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void ReplaceScanCopyAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // The delegate field is checked and filled once, then reused by every later
            // ReplaceScanCopyAsync call on this proxy.
            if ((this.ReplaceScanCopyOperationCompleted == null)) {
                this.ReplaceScanCopyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReplaceScanCopyOperationCompleted);
            }
            // This returns before the service answers. Outputs arrive only through
            // ReplaceScanCopyCompleted, because the async parameters are not ref.
            this.InvokeAsync("ReplaceScanCopy", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.ReplaceScanCopyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the framework once the ReplaceScanCopy request ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnReplaceScanCopyOperationCompleted(object arg) {
            // Nothing happens unless a handler is attached to ReplaceScanCopyCompleted.
            if ((this.ReplaceScanCopyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed through unchanged, so a handler must
                // check Error before reading Results.
                this.ReplaceScanCopyCompleted(this, new ReplaceScanCopyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetRevisionInfo", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRevisionInfo(ref string sToken, Objects ObjectType, int iObjectId, PropertyType eDocumentPropertyType, int iDocumentPropertyId, int iOrderId, bool bConsiderCurrentDocumentProperty, bool bConsiderCurrentOrder, ref System.Data.DataSet oDsRefRevisionDetails, ref string[] rsError) {
            // Ten values are sent in declaration order, including the enum-typed ObjectType and
            // eDocumentPropertyType and the two bool flags. The order must match the parameter
            // list, because Invoke pairs them by position.
            object[] results = this.Invoke("GetRevisionInfo", new object[] {
                        sToken,
                        ObjectType,
                        iObjectId,
                        eDocumentPropertyType,
                        iDocumentPropertyId,
                        iOrderId,
                        bConsiderCurrentDocumentProperty,
                        bConsiderCurrentOrder,
                        oDsRefRevisionDetails,
                        rsError});
            // Only the three ref parameters come back, so indices 1 to 3 are still sToken,
            // oDsRefRevisionDetails and rsError, even though the DataSet was the ninth value sent.
            // The seven by-value inputs have no slot in the response.
            sToken = ((string)(results[1]));
            // oDsRefRevisionDetails is reassigned to the DataSet produced from the response.
            oDsRefRevisionDetails = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The int status at index 0 is returned once the ref outputs have been copied back.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetRevisionInfoAsync(string sToken, Objects ObjectType, int iObjectId, PropertyType eDocumentPropertyType, int iDocumentPropertyId, int iOrderId, bool bConsiderCurrentDocumentProperty, bool bConsiderCurrentOrder, System.Data.DataSet oDsRefRevisionDetails, string[] rsError) {
            // Forwards all ten inputs unchanged with a null userState.
            this.GetRevisionInfoAsync(sToken, ObjectType, iObjectId, eDocumentPropertyType, iDocumentPropertyId, iOrderId, bConsiderCurrentDocumentProperty, bConsiderCurrentOrder, oDsRefRevisionDetails, rsError, null);
        }
        
        /// <remarks/>
        public void GetRevisionInfoAsync(string sToken, Objects ObjectType, int iObjectId, PropertyType eDocumentPropertyType, int iDocumentPropertyId, int iOrderId, bool bConsiderCurrentDocumentProperty, bool bConsiderCurrentOrder, System.Data.DataSet oDsRefRevisionDetails, string[] rsError, object userState) {
            // Lazy creation: the callback bound to OnGetRevisionInfoOperationCompleted is built
            // only when it is first needed.
            if ((this.GetRevisionInfoOperationCompleted == null)) {
                this.GetRevisionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRevisionInfoOperationCompleted);
            }
            // Argument order must stay aligned with the synchronous GetRevisionInfo, because the
            // same positional mapping to the request is used.
            this.InvokeAsync("GetRevisionInfo", new object[] {
                        sToken,
                        ObjectType,
                        iObjectId,
                        eDocumentPropertyType,
                        iDocumentPropertyId,
                        iOrderId,
                        bConsiderCurrentDocumentProperty,
                        bConsiderCurrentOrder,
                        oDsRefRevisionDetails,
                        rsError}, this.GetRevisionInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion argument into GetRevisionInfoCompletedEventArgs.
        /// </summary>
        private void OnGetRevisionInfoOperationCompleted(object arg) {
            // An unsubscribed event means the revision details and any error from this call are
            // thrown away.
            if ((this.GetRevisionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds four entries here, not eleven: the status plus the three ref
                // outputs, matching the synchronous layout.
                this.GetRevisionInfoCompleted(this, new GetRevisionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetschemaBulkAddAssoDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetschemaBulkAddAssoDocument(ref string sToken, ref System.Data.DataSet roDsSchema, ref string[] rsError) {
            // Same shape as GetSchemaReplaceScanCopy: three ref arguments in, a status plus three
            // outputs back.
            object[] results = this.Invoke("GetschemaBulkAddAssoDocument", new object[] {
                        sToken,
                        roDsSchema,
                        rsError});
            // The returned token replaces the caller's sToken.
            sToken = ((string)(results[1]));
            // The caller's roDsSchema variable ends up holding the DataSet produced from the
            // response.
            roDsSchema = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Index 0 is the service's int status. A transport or SOAP failure throws from Invoke
            // instead of reaching this line.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetschemaBulkAddAssoDocumentAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError) {
            // A null userState is supplied before delegating to the full overload.
            this.GetschemaBulkAddAssoDocumentAsync(sToken, roDsSchema, rsError, null);
        }
        
        /// <remarks/>
        public void GetschemaBulkAddAssoDocumentAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError, object userState) {
            // The callback delegate is cached after its first creation and shared by every later
            // call of this operation.
            if ((this.GetschemaBulkAddAssoDocumentOperationCompleted == null)) {
                this.GetschemaBulkAddAssoDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetschemaBulkAddAssoDocumentOperationCompleted);
            }
            // The three values are sent by value. The service's returned schema is reachable only
            // from the completion event.
            this.InvokeAsync("GetschemaBulkAddAssoDocument", new object[] {
                        sToken,
                        roDsSchema,
                        rsError}, this.GetschemaBulkAddAssoDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once the GetschemaBulkAddAssoDocument request completes.
        /// </summary>
        private void OnGetschemaBulkAddAssoDocumentOperationCompleted(object arg) {
            // Skips raising the event when no handler is attached, which drops the result and any
            // error.
            if ((this.GetschemaBulkAddAssoDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation-specific args receive the raw Results array together with Error,
                // Cancelled and the caller's userState.
                this.GetschemaBulkAddAssoDocumentCompleted(this, new GetschemaBulkAddAssoDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/BulkReplace", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BulkReplace(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // roDsInput is both sent and received, so its DataSet travels in the request and a new
            // one is read from the response.
            object[] results = this.Invoke("BulkReplace", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // The token from results[1] overwrites the caller's sToken.
            sToken = ((string)(results[1]));
            // roDsInput now refers to the service's returned DataSet. Other references to the
            // original are not updated.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The status comes from results[0] after every ref output has been copied.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void BulkReplaceAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Delegates with null as the user state.
            this.BulkReplaceAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void BulkReplaceAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // Creates the completion delegate only once per proxy instance for BulkReplace.
            if ((this.BulkReplaceOperationCompleted == null)) {
                this.BulkReplaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkReplaceOperationCompleted);
            }
            // Starts the request without blocking. Completion arrives at
            // OnBulkReplaceOperationCompleted through the cached delegate.
            this.InvokeAsync("BulkReplace", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.BulkReplaceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives InvokeAsync's completion for BulkReplace.
        /// </summary>
        private void OnBulkReplaceOperationCompleted(object arg) {
            // With no subscriber to BulkReplaceCompleted, the outcome is ignored.
            if ((this.BulkReplaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args carry the four-entry Results array, in the same order as the
                // synchronous method reads it.
                this.BulkReplaceCompleted(this, new BulkReplaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetschemaBulkReplace", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetschemaBulkReplace(ref string sToken, ref System.Data.DataSet roDsSchema, ref string[] rsError) {
            // As with the other schema calls, the response array is status, sToken, roDsSchema,
            // rsError.
            object[] results = this.Invoke("GetschemaBulkReplace", new object[] {
                        sToken,
                        roDsSchema,
                        rsError});
            // sToken is overwritten with the token from the response.
            sToken = ((string)(results[1]));
            // roDsSchema is reassigned from results[2].
            roDsSchema = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetschemaBulkReplaceAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError) {
            // Supplies null userState to the full overload.
            this.GetschemaBulkReplaceAsync(sToken, roDsSchema, rsError, null);
        }
        
        /// <remarks/>
        public void GetschemaBulkReplaceAsync(string sToken, System.Data.DataSet roDsSchema, string[] rsError, object userState) {
            // Builds the callback once and keeps it in the field for reuse.
            if ((this.GetschemaBulkReplaceOperationCompleted == null)) {
                this.GetschemaBulkReplaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetschemaBulkReplaceOperationCompleted);
            }
            // Arguments go out by value, and the outputs come back only in the completion args.
            this.InvokeAsync("GetschemaBulkReplace", new object[] {
                        sToken,
                        roDsSchema,
                        rsError}, this.GetschemaBulkReplaceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for GetschemaBulkReplace.
        /// </summary>
        private void OnGetschemaBulkReplaceOperationCompleted(object arg) {
            // Returns without doing anything if no handler is attached.
            if ((this.GetschemaBulkReplaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results, error, cancelled flag and user state as
                // GetschemaBulkReplaceCompletedEventArgs.
                this.GetschemaBulkReplaceCompleted(this, new GetschemaBulkReplaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/InitializeService", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InitializeService(string sToken, ref string[] rsError) {
            // sToken is passed by value here, so the token is sent but never updated from the
            // response, unlike the other operations.
            object[] results = this.Invoke("InitializeService", new object[] {
                        sToken,
                        rsError});
            // rsError is the only ref parameter, so the response array has just two entries:
            // results[0] is the status and results[1] the error array. Reading index 2 or 3 as the
            // other methods do would throw.
            rsError = ((string[])(results[1]));
            // Returns the status from index 0 after rsError has been written back.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InitializeServiceAsync(string sToken, string[] rsError) {
            // Forwards both inputs with a null userState.
            this.InitializeServiceAsync(sToken, rsError, null);
        }
        
        /// <remarks/>
        public void InitializeServiceAsync(string sToken, string[] rsError, object userState) {
            // The delegate is created on first use and reused afterwards.
            if ((this.InitializeServiceOperationCompleted == null)) {
                this.InitializeServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitializeServiceOperationCompleted);
            }
            // Only two values are sent, in the same order as the synchronous overload.
            this.InvokeAsync("InitializeService", new object[] {
                        sToken,
                        rsError}, this.InitializeServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for InitializeService.
        /// </summary>
        private void OnInitializeServiceOperationCompleted(object arg) {
            // Nothing is raised when InitializeServiceCompleted has no handler.
            if ((this.InitializeServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results here has two entries, the status and the error array, matching the
                // synchronous layout.
                this.InitializeServiceCompleted(this, new InitializeServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetSchema_Document", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSchema_Document(ref string sToken, int iDocOperationType, ref System.Data.DataSet roDsSchema, ref string[] rsError) {
            // iDocOperationType is sent as the second value but is by value, so it is absent from
            // the response. The outputs still line up as status, sToken, roDsSchema and rsError.
            object[] results = this.Invoke("GetSchema_Document", new object[] {
                        sToken,
                        iDocOperationType,
                        roDsSchema,
                        rsError});
            // results[1] is the token even though iDocOperationType sat between sToken and
            // roDsSchema in the request.
            sToken = ((string)(results[1]));
            // roDsSchema becomes the DataSet returned by the service.
            roDsSchema = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetSchema_DocumentAsync(string sToken, int iDocOperationType, System.Data.DataSet roDsSchema, string[] rsError) {
            // Passes iDocOperationType through unchanged and supplies null as the user state.
            this.GetSchema_DocumentAsync(sToken, iDocOperationType, roDsSchema, rsError, null);
        }
        
        /// <remarks/>
        public void GetSchema_DocumentAsync(string sToken, int iDocOperationType, System.Data.DataSet roDsSchema, string[] rsError, object userState) {
            // Lazy, one-time creation of the completion delegate for GetSchema_Document.
            if ((this.GetSchema_DocumentOperationCompleted == null)) {
                this.GetSchema_DocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchema_DocumentOperationCompleted);
            }
            // Sends the four values by value. The returned schema is available only from
            // GetSchema_DocumentCompleted.
            this.InvokeAsync("GetSchema_Document", new object[] {
                        sToken,
                        iDocOperationType,
                        roDsSchema,
                        rsError}, this.GetSchema_DocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges InvokeAsync completion to the GetSchema_DocumentCompleted event.
        /// </summary>
        private void OnGetSchema_DocumentOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are lost.
            if ((this.GetSchema_DocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results keeps the four-entry layout: status, token, schema DataSet and error
                // array.
                this.GetSchema_DocumentCompleted(this, new GetSchema_DocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/Release", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Release(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Sends the token, the input DataSet and the error array, and receives updated
            // versions of all three.
            object[] results = this.Invoke("Release", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // The returned token overwrites the caller's sToken.
            sToken = ((string)(results[1]));
            // roDsInput is reassigned to the DataSet the service sent back.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Index 0 is the service's int status for Release.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Uses a null user state.
            this.ReleaseAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void ReleaseAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // Caches the callback on first use, so repeated ReleaseAsync calls share one delegate.
            if ((this.ReleaseOperationCompleted == null)) {
                this.ReleaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseOperationCompleted);
            }
            // Returns immediately. Release's outputs arrive through ReleaseCompleted.
            this.InvokeAsync("Release", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.ReleaseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the Release request finishes.
        /// </summary>
        private void OnReleaseOperationCompleted(object arg) {
            // If ReleaseCompleted has no handler, the completion is discarded.
            if ((this.ReleaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Error and Cancelled through, so handlers can tell a failed or cancelled
                // release from a completed one.
                this.ReleaseCompleted(this, new ReleaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/HideReplyPending", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int HideReplyPending(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Same three ref parameters as Release, in the same request order.
            object[] results = this.Invoke("HideReplyPending", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // sToken is refreshed from index 1.
            sToken = ((string)(results[1]));
            // The caller's roDsInput variable now points at the returned DataSet.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The int status is returned last, after all outputs are written back.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void HideReplyPendingAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Delegates with userState set to null.
            this.HideReplyPendingAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void HideReplyPendingAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // The callback for HideReplyPending is created once and then reused.
            if ((this.HideReplyPendingOperationCompleted == null)) {
                this.HideReplyPendingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHideReplyPendingOperationCompleted);
            }
            // Sends the three values by value. Outputs come back only in the completion args.
            this.InvokeAsync("HideReplyPending", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.HideReplyPendingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for HideReplyPending.
        /// </summary>
        private void OnHideReplyPendingOperationCompleted(object arg) {
            // No handler means nothing is raised and any error is ignored.
            if ((this.HideReplyPendingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises HideReplyPendingCompleted with the raw Results array and completion
                // state.
                this.HideReplyPendingCompleted(this, new HideReplyPendingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/CopyDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CopyDocument(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Round-trips the token, the input DataSet and the error array.
            object[] results = this.Invoke("CopyDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // The token from the response replaces sToken.
            sToken = ((string)(results[1]));
            // roDsInput is reassigned to the DataSet returned for CopyDocument.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Index 0 holds the status, read after the outputs are applied.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CopyDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Forwards with a null user state.
            this.CopyDocumentAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void CopyDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // Lazily creates and stores the completion delegate.
            if ((this.CopyDocumentOperationCompleted == null)) {
                this.CopyDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDocumentOperationCompleted);
            }
            // Non-blocking start. The copied result reaches the caller only through
            // CopyDocumentCompleted.
            this.InvokeAsync("CopyDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.CopyDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked when the CopyDocument request completes.
        /// </summary>
        private void OnCopyDocumentOperationCompleted(object arg) {
            // The completion is dropped if no handler is attached.
            if ((this.CopyDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results layout matches the synchronous method: status, token, DataSet,
                // errors.
                this.CopyDocumentCompleted(this, new CopyDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/BulkCopyFile", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BulkCopyFile(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Same parameter shape as CopyDocument: three ref values sent and returned.
            object[] results = this.Invoke("BulkCopyFile", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // Writes back the token from results[1].
            sToken = ((string)(results[1]));
            // roDsInput becomes the response's DataSet.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Returns the service status from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void BulkCopyFileAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Supplies null as userState.
            this.BulkCopyFileAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void BulkCopyFileAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // One delegate per proxy for BulkCopyFile, built on the first call.
            if ((this.BulkCopyFileOperationCompleted == null)) {
                this.BulkCopyFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkCopyFileOperationCompleted);
            }
            // Starts the request. The outputs are read later from BulkCopyFileCompleted.
            this.InvokeAsync("BulkCopyFile", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.BulkCopyFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for BulkCopyFile.
        /// </summary>
        private void OnBulkCopyFileOperationCompleted(object arg) {
            // Does nothing when no handler is attached.
            if ((this.BulkCopyFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework args in BulkCopyFileCompletedEventArgs, preserving Error and
                // Cancelled.
                this.BulkCopyFileCompleted(this, new BulkCopyFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteDocument(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Sends the token, the input DataSet and the error array, and expects all three back
            // along with the status.
            object[] results = this.Invoke("DeleteDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // sToken is updated from the response.
            sToken = ((string)(results[1]));
            // roDsInput is reassigned to the returned DataSet.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The int status is returned after the outputs are copied back.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Delegates with null userState.
            this.DeleteDocumentAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void DeleteDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // Caches the completion callback for DeleteDocument after first use.
            if ((this.DeleteDocumentOperationCompleted == null)) {
                this.DeleteDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentOperationCompleted);
            }
            // Sends the values by value and returns before the service answers.
            this.InvokeAsync("DeleteDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.DeleteDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the DeleteDocument request ends.
        /// </summary>
        private void OnDeleteDocumentOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is discarded.
            if ((this.DeleteDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeleteDocumentCompleted with the four-entry Results array.
                this.DeleteDocumentCompleted(this, new DeleteDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteDocumentLinks", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteDocumentLinks(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Three ref values in, status plus three outputs back, as with DeleteDocument.
            object[] results = this.Invoke("DeleteDocumentLinks", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // Replaces the caller's token with the returned one.
            sToken = ((string)(results[1]));
            // roDsInput now refers to the returned DataSet.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // Returns index 0, the service status.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDocumentLinksAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Forwards with null user state.
            this.DeleteDocumentLinksAsync(sToken, roDsInput, rsError, null);
        }
        
        /// <remarks/>
        public void DeleteDocumentLinksAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError, object userState) {
            // Builds the callback delegate only once.
            if ((this.DeleteDocumentLinksOperationCompleted == null)) {
                this.DeleteDocumentLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentLinksOperationCompleted);
            }
            // Request starts asynchronously. Outputs come back through
            // DeleteDocumentLinksCompleted.
            this.InvokeAsync("DeleteDocumentLinks", new object[] {
                        sToken,
                        roDsInput,
                        rsError}, this.DeleteDocumentLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for DeleteDocumentLinks.
        /// </summary>
        private void OnDeleteDocumentLinksOperationCompleted(object arg) {
            // Skips the event when no handler is attached.
            if ((this.DeleteDocumentLinksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw Results, Error, Cancelled and UserState into
                // DeleteDocumentLinksCompletedEventArgs.
                this.DeleteDocumentLinksCompleted(this, new DeleteDocumentLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/AddAssoDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddAssoDocument(ref string sToken, ref System.Data.DataSet roDsInput, ref string[] rsError) {
            // Sends the token, the input DataSet and the error array, and receives all three back
            // with the status at index 0.
            object[] results = this.Invoke("AddAssoDocument", new object[] {
                        sToken,
                        roDsInput,
                        rsError});
            // sToken is overwritten from results[1].
            sToken = ((string)(results[1]));
            // roDsInput is reassigned to the DataSet from the response.
            roDsInput = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            // The status is returned after the ref outputs are written.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddAssoDocumentAsync(string sToken, System.Data.DataSet roDsInput, string[] rsError) {
            // Passes null as the user state to the overload that accepts one, so nothing in the
            // completion args identifies this particular call.
            this.AddAssoDocumentAsync(sToken, roDsInput, rsError, null);
        }
    }
}
