// The Noark 4 web service types that the archive integration (Noark4Ws.Service and the server's
// Noark4WsSendAction) sets and reads and that the generated files here do not hold, with the
// members those callers use.
namespace eDocument.Integration.KS_Noark4_WebService {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class StatusType {
        /// <summary>
        /// Written as an element named type with no namespace prefix; its text is one of the
        /// StatusTypeType names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusTypeType type;

        /// <summary>
        /// Each message is written as its own repeated message element with no wrapping element; a
        /// null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MessageType[] message;
    }

    /// <summary>
    /// Serialized by member name, so the XML carries OK, WARNING or ERROR. Any other text in a
    /// reply makes deserialization fail.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public enum StatusTypeType {
        OK,
        WARNING,
        ERROR,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class MessageType {
        /// <summary>
        /// Plain text elements; a null field is left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string code;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string text;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class EksternNokkelType {
        /// <summary>
        /// Together with nokkel it forms the key that GetNoarksakRequestType accepts as its
        /// eksternNokkel choice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eksternSystem;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nokkel;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class EksternDataType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class TilleggsinfoType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class SaksnummerType {
        /// <summary>
        /// Both parts are strings, so the text goes out exactly as set, leading zeros included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSaar;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSeknr;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class AvsmotType {
        /// <summary>
        /// Every member of this type is a string, written as an unprefixed element in declaration
        /// order. Null members are omitted, so a partly filled object sends only what is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amIhtype;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amBehansv;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amSbhinit;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amNavn;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amAdresse;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amPostnr;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amPoststed;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amEpostadr;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class FilType {
        /// <summary>
        /// Only byte[] is allowed here: the bytes are written as a base64 element holding
        /// base64Binary text. Any other object type makes serialization fail, and on reading the
        /// element comes back as a byte array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("base64", typeof(byte[]), DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Item;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class DokumentType {
        /// <summary>
        /// Elements are written in declaration order, ending with fil, which carries the file
        /// content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dlType;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dbTittel;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dbStatus;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veVariant;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veDokformat;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FilType fil;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class NoarksakReturnRequestsType {
        /// <summary>
        /// Value-type flags are always written, true or false, because no matching Specified field
        /// exists to leave them out; an unset flag is sent as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnJposts;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnKlassering;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnSakspart;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnTilleggsinfo;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class GetNoarksakRequestType {
        /// <summary>
        /// A choice: the element name decides the type, so a SaksnummerType is written as
        /// saksnummer, a string as saId and an EksternNokkelType as eksternNokkel. On reading,
        /// elements not in that list are kept as XmlElement objects through XmlAnyElement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("saksnummer", typeof(SaksnummerType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("saId", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("eksternNokkel", typeof(EksternNokkelType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public object[] Items;

        /// <summary>
        /// Controls which parts the service returns with the case; leaving it null omits the
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NoarksakReturnRequestsType returnNoarksakRequests;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JournpostReturnRequestsType returnJournpostRequests;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class GetNoarksakResponseType {
        /// <summary>
        /// StatusType.type tells success from WARNING or ERROR, and the messages give the details.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusType status;

        /// <summary>
        /// Matching cases come back as repeated noarksak elements. When there are none the array is
        /// null, not empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("noarksak", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NoarksakType[] noarksak;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutJournpostRequestType {
        /// <summary>
        /// The record to file, sent as the only child of the request.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JournpostType journpost;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutJournpostResponseType {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusType status;
    }

    /// <summary>
    /// The Noark 4 web service client (SOAP, document/literal): fetch a case, file a record, store a
    /// case. The address is set by the caller.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="noark4wsSoapBinding", Namespace="http://www.arkivverket.no/Noark4WS")]
    public partial class noark4ws : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Bare parameter style: the request object itself becomes the SOAP body element
        /// GetNoarksakRequest in the types namespace, and the body element GetNoarksakResponse
        /// becomes the return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("GetNoarksak", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetNoarksakResponse", Namespace="http://www.arkivverket.no/Noark4WS/types")]
        public GetNoarksakResponseType GetNoarksak([System.Xml.Serialization.XmlElementAttribute("GetNoarksakRequest", Namespace="http://www.arkivverket.no/Noark4WS/types")] GetNoarksakRequestType request) {
            // Invoke makes the call synchronously; the reply's return value sits at index 0 of the
            // array it hands back.
            object[] results = this.Invoke("GetNoarksak", new object[] { request });
            return ((GetNoarksakResponseType)(results[0]));
        }

        /// <summary>
        /// Files a record. The request wraps one JournpostType, and the reply carries only a
        /// status.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("PutJournpost", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PutJournpostResponse", Namespace="http://www.arkivverket.no/Noark4WS/types")]
        public PutJournpostResponseType PutJournpost([System.Xml.Serialization.XmlElementAttribute("PutJournpostRequest", Namespace="http://www.arkivverket.no/Noark4WS/types")] PutJournpostRequestType request) {
            object[] results = this.Invoke("PutJournpost", new object[] { request });
            return ((PutJournpostResponseType)(results[0]));
        }

        /// <summary>
        /// Same bare request and response layout as the other two operations, under its own SOAP
        /// action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("PutNoarksak", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PutNoarksakResponse", Namespace="http://www.arkivverket.no/Noark4WS/types")]
        public PutNoarksakResponseType PutNoarksak([System.Xml.Serialization.XmlElementAttribute("PutNoarksakRequest", Namespace="http://www.arkivverket.no/Noark4WS/types")] PutNoarksakRequestType request) {
            object[] results = this.Invoke("PutNoarksak", new object[] { request });
            return ((PutNoarksakResponseType)(results[0]));
        }
    }
}
