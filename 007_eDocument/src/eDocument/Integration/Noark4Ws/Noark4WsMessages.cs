using eDocument.Integration.KS_Noark4_WebService;

namespace eDocument.Integration.Noark4Ws {

    /// <summary>The outcome of a call to the archive: success, and the status codes and texts it returned.</summary>
    public class Noark4WsResponse {
        public bool IsSuccess { get; set; }
        public string ErrorMessages { get; set; }
    }

    /// <summary>The case found by GetSak.</summary>
    public class GetSakResponse : Noark4WsResponse {
        public NoarksakType[] Sak { get; set; }
    }

    /// <summary>
    /// Finds a case by the first criterion given, in this order: case number, case id, a search
    /// element, the external key.
    /// </summary>
    public class GetSakRequest : Noark4WsRequest {
        public SaksnummerType Saksnummer { get; set; }
        public string SaksId { get; set; }
        public System.Xml.XmlElement SearchCriteria { get; set; }
        public EksternNokkelType EksternNokkel { get; set; }
    }

    /// <summary>A record (journalpost) with its documents, filed in an existing case.</summary>
    public class PutJournalpostRequest : Noark4WsRequest {
        public JournpostType Journpost { get; set; }
    }

    /// <summary>A case to store, with its external data.</summary>
    public class PutSakRequest : Noark4WsRequest {
        public NoarksakType Noarksak { get; set; }
        public EksternDataType EksternData { get; set; }
    }
}
