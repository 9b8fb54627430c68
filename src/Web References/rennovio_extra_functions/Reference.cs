// Client proxy for the rennovio account web service (Service1.asmx), in the form of a generated
// web reference: SOAP 1.1 document/literal, one method per web method the client calls.
// XmlNode results carry [return: XmlAnyElement]: without it Mono hands back null; with it the
// "...Result" element arrives with the service's <Response .../> inside.
// The default address is the service replacement (stubs/RennovioServer); the wrapper lets the
// testServerURLExtra app setting override it.
namespace ZalvaRo.rennovio_extra_functions {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : SoapHttpClientProtocol {

        public Service1() {
            // This is only the default. The address can be replaced before a call is made.
            this.Url = "http://127.0.0.1:8731/Service1.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/AuthenticatePlus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode AuthenticatePlus(string apiKey, string Username, string Password) {
            // Wrapped literal style turns each argument into a child element named after its
            // parameter, in array order. Renaming or reordering parameters changes the request the
            // service receives. A SOAP fault comes back as a SoapException from Invoke.
            object[] results = this.Invoke("AuthenticatePlus", new object[] {
                        apiKey,
                        Username,
                        Password});
            // With XmlAnyElement, results[0] is the raw "...Result" element and not a typed value.
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/CreateAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode CreateAccount(string apiKey, string Username, string Password, string FirstName, string LastName, string Telephone, string EmailAddress, string CompanyName, string Address1, string Address2, string Address3, string TownCity, int County, string Postcode, int Country, int BillingMethod, string HeardAbout) {
            // County, Country and BillingMethod are sent as ints, unlike the other fields, which
            // are strings.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        apiKey,
                        Username,
                        Password,
                        FirstName,
                        LastName,
                        Telephone,
                        EmailAddress,
                        CompanyName,
                        Address1,
                        Address2,
                        Address3,
                        TownCity,
                        County,
                        Postcode,
                        Country,
                        BillingMethod,
                        HeardAbout});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode UpdateAccount(string apiKey, int companyID, int userID, string Password, string FirstName, string LastName, string Telephone, string EmailAddress, string CompanyName, string Address1, string Address2, string Address3, string TownCity, int County, string Postcode, int Country, int BillingMethod) {
            // UpdateAccount names the account by companyID and userID and takes no Username.
            object[] results = this.Invoke("UpdateAccount", new object[] {
                        apiKey,
                        companyID,
                        userID,
                        Password,
                        FirstName,
                        LastName,
                        Telephone,
                        EmailAddress,
                        CompanyName,
                        Address1,
                        Address2,
                        Address3,
                        TownCity,
                        County,
                        Postcode,
                        Country,
                        BillingMethod});
            return ((XmlNode)(results[0]));
        }

        /// <summary>
        /// This has no XmlAnyElement, so the result is deserialized straight into a string array.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetCountryList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] GetCountryList(string apiKey) {
            object[] results = this.Invoke("GetCountryList", new object[] {
                        apiKey});
            return ((string[])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetCountyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] GetCountyList(string apiKey) {
            object[] results = this.Invoke("GetCountyList", new object[] {
                        apiKey});
            return ((string[])(results[0]));
        }

        /// <summary>
        /// This is the only call that sends no arguments, not even an apiKey.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetServerTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetServerTime() {
            object[] results = this.Invoke("GetServerTime", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/SendToSelf", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode SendToSelf(string Username, string Password, [XmlElement(DataType="base64Binary")] byte[] fileData, string postalAddress, string letterheadName, bool twoDay) {
            // These calls authenticate with Username and Password and take no apiKey.
            object[] results = this.Invoke("SendToSelf", new object[] {
                        Username,
                        Password,
                        fileData,
                        postalAddress,
                        letterheadName,
                        twoDay});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/CalculateMailCost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode CalculateMailCost(string Username, string Password, int entityCode, int documents, int sides, bool nextDay) {
            object[] results = this.Invoke("CalculateMailCost", new object[] {
                        Username,
                        Password,
                        entityCode,
                        documents,
                        sides,
                        nextDay});
            return ((XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ReturnLetterhead", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlAnyElement()]
        public XmlNode ReturnLetterhead(int companyID, string letterhead, string apiKey) {
            // apiKey comes last here, unlike in the account calls, so the array must keep this
            // order.
            object[] results = this.Invoke("ReturnLetterhead", new object[] {
                        companyID,
                        letterhead,
                        apiKey});
            return ((XmlNode)(results[0]));
        }
    }
}
