/*
 * Calls two synchronous SOAP operations on the file manager page. Each sends the token and the
 * current error array, and gets back a status or path at slot 0, then the ref parameters in
 * declaration order.
 */
namespace MessageConversion.Nucleus_FileManager {
    using System.Web.Services;
    using System.Web.Services.Protocols;


    /// <summary>
    /// SOAP client for the server's FileManager.asmx page.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="FileManagerSoap", Namespace="http://www.docservice.example/")]
    public partial class FileManager : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/CreateDirectory", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateDirectory(ref string sToken, string sPath, ref string[] rsError) {
            // A SOAP fault or network failure throws from Invoke before any ref parameter is
            // touched.
            object[] results = this.Invoke("CreateDirectory", new object[] {
                        sToken,
                        sPath,
                        rsError});
            // Slot 1 is the token and slot 2 the error array; sPath is sent only.
            sToken = ((string)(results[1]));
            rsError = ((string[])(results[2]));
            // The int status comes from slot 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetTempFilePath", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTempFilePath(ref string sToken, ref string[] rsError) {
            // Only the token and error array are sent; the reply holds the path at 0, then the
            // token and errors.
            object[] results = this.Invoke("GetTempFilePath", new object[] {
                        sToken,
                        rsError});
            sToken = ((string)(results[1]));
            rsError = ((string[])(results[2]));
            // The path is returned as the server's string; a null slot gives null, not an empty
            // string.
            return ((string)(results[0]));
        }
    }
}
