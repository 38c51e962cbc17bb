/*
 * Wraps two synchronous SOAP operations of the main service, each sending the token, the bNative
 * flag and an array of SQL text. Invoke returns an object array whose slot 0 is the int status and
 * whose later slots are the ref parameters in declaration order. bNative and sSQL are sent only
 * and never read back; GetData returns a DataSet, while ExecuteSQL returns rsHeader.
 */
namespace Shared {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;


    /// <summary>
    /// SOAP client for the main service page that Tools.ServerURL names.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="ENTServiceSoap", Namespace="http://www.docservice.example/")]
    public partial class ENTService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetData", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetData(ref string sToken, bool bNative, string[] sSQL, ref System.Data.DataSet roDs, ref string[] rsError) {
            // The current roDs and rsError are sent too, because ref parameters travel both ways.
            object[] results = this.Invoke("GetData", new object[] {
                        sToken,
                        bNative,
                        sSQL,
                        roDs,
                        rsError});
            // Ref values are overwritten only after Invoke returns; a fault thrown from Invoke
            // leaves them as they were.
            sToken = ((string)(results[1]));
            roDs = ((System.Data.DataSet)(results[2]));
            rsError = ((string[])(results[3]));
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ExecuteSQL", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ExecuteSQL(ref string sToken, bool bNative, string[] sSQL, ref string[] rsHeader, ref string[] rsError) {
            // rsHeader is sent with its current contents and replaced by the server's array.
            object[] results = this.Invoke("ExecuteSQL", new object[] {
                        sToken,
                        bNative,
                        sSQL,
                        rsHeader,
                        rsError});
            // Slot 1 is the token, slot 2 rsHeader, slot 3 rsError.
            sToken = ((string)(results[1]));
            rsHeader = ((string[])(results[2]));
            rsError = ((string[])(results[3]));
            return ((int)(results[0]));
        }
    }
}
