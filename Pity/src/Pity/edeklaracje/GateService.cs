using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Pity.edeklaracje
{
    /// <summary>
    /// Web-service client of the e-Deklaracje gateway (GateService) of the Ministry of Finance, with
    /// the two calls the program makes: sending a declaration that carries its authorisation data
    /// instead of a signature, and asking for the official receipt (UPO) of a sent document.
    /// Its address comes from the setting Pity_edeklaracje_GateService.
    /// </summary>
    [WebServiceBinding(Name = "GateServiceSoapBinding", Namespace = GateService.Namespace)]
    public class GateService : SoapHttpClientProtocol
    {
        public const string Namespace = "https://bramka.e-deklaracje.mf.gov.pl/xsd";

        public GateService()
        {
            Url = Properties.Settings.Default.Pity_edeklaracje_GateService;
        }

        /// <summary>
        /// Sends an unsigned document (language "pl", signatureType "PIT"). Returns the document's
        /// reference number, or null when the gateway gave none; status and statusOpis say how
        /// the gateway took the document.
        /// </summary>
        [SoapDocumentMethod("urn:sendUnsignDocument", RequestNamespace = Namespace, ResponseNamespace = Namespace,
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("refId")]
        public string sendUnsignDocument([XmlElement(DataType = "base64Binary")] byte[] document,
            string language, string signatureType, out int status, out string statusOpis)
        {
            object[] results = Invoke("sendUnsignDocument", new object[] { document, language, signatureType });
            status = (int)results[1];
            statusOpis = (string)results[2];
            return (string)results[0];
        }

        /// <summary>
        /// Asks for the official receipt of the document with this reference number. Returns the
        /// receipt's XML, or null while there is none; status and statusOpis say where the
        /// document stands.
        /// </summary>
        [SoapDocumentMethod("urn:requestUPO", RequestNamespace = Namespace, ResponseNamespace = Namespace,
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("upo")]
        public string requestUPO(string refId, string language, out int status, out string statusOpis)
        {
            object[] results = Invoke("requestUPO", new object[] { refId, language });
            status = (int)results[1];
            statusOpis = (string)results[2];
            return (string)results[0];
        }
    }
}
