// Client proxy for the rennovio print-and-post web service (rennovio_api.asmx), in the form of a
// generated web reference: SOAP 1.1 document/literal, one method per web method the client calls.
// XmlNode results carry [return: XmlAnyElement]: without it Mono hands back null; with it the
// "...Result" element arrives with the service's <Response .../> inside.
// The default address is the service replacement (stubs/RennovioServer); the wrapper lets the
// testServerURL app setting override it.
namespace ZalvaRo.rennovio_web_service {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="rennovio_apiSoap", Namespace="http://tempuri.org/")]
    public partial class rennovio_api : SoapHttpClientProtocol {

        public rennovio_api() {
            this.Url = "http://127.0.0.1:8731/rennovio_api.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/GetSessionOptions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode GetSessionOptions() {
            object[] results = this.Invoke("GetSessionOptions", new object[0]);
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/Authenticate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode Authenticate(string Username, string Password) {
            object[] results = this.Invoke("Authenticate", new object[] {
                        Username,
                        Password});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetCreditBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode GetCreditBalance() {
            object[] results = this.Invoke("GetCreditBalance", new object[0]);
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ProcessPrintReadyPDF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode ProcessPrintReadyPDF([XmlElement(DataType="base64Binary")] byte[] fileData, string backgroundFilename, bool is2DayService) {
            object[] results = this.Invoke("ProcessPrintReadyPDF", new object[] {
                        fileData,
                        backgroundFilename,
                        is2DayService});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateAttachment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode UpdateAttachment(string filename, [XmlElement(DataType="base64Binary")] byte[] fileData) {
            object[] results = this.Invoke("UpdateAttachment", new object[] {
                        filename,
                        fileData});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ListAttachments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode ListAttachments() {
            object[] results = this.Invoke("ListAttachments", new object[0]);
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/DeleteAttachment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode DeleteAttachment(string filename) {
            object[] results = this.Invoke("DeleteAttachment", new object[] {
                        filename});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateBackground", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode UpdateBackground(string filename, [XmlElement(DataType="base64Binary")] byte[] fileData) {
            object[] results = this.Invoke("UpdateBackground", new object[] {
                        filename,
                        fileData});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ListBackgrounds", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode ListBackgrounds() {
            object[] results = this.Invoke("ListBackgrounds", new object[0]);
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/DeleteBackground", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode DeleteBackground(string filename) {
            object[] results = this.Invoke("DeleteBackground", new object[] {
                        filename});
            return ((XmlNode)(results[0]));
        }
    }
}
