using eDocument.Integration.Matrikkel.Services;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findAdresserResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findAdresserResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseId[] @return;

        public findAdresserResponse()
        {
        }

        public findAdresserResponse(AdresseId[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findNavarendeAdresseIdenterForAdresseIdent", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findNavarendeAdresseIdenterForAdresseIdentRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent adresseIdent;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findNavarendeAdresseIdenterForAdresseIdentRequest()
        {
        }

        public findNavarendeAdresseIdenterForAdresseIdentRequest(
            AdresseIdent adresseIdent,
            MatrikkelContext matrikkelContext)
        {
            this.adresseIdent = adresseIdent;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findNavarendeAdresseIdenterForAdresseIdentResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findNavarendeAdresseIdenterForAdresseIdentResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent[] @return;

        public findNavarendeAdresseIdenterForAdresseIdentResponse()
        {
        }

        public findNavarendeAdresseIdenterForAdresseIdentResponse(AdresseIdent[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findNavarendeAdresseIdentMapForAdresseIdenter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findNavarendeAdresseIdentMapForAdresseIdenterRequest
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent[] adresseIdents;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findNavarendeAdresseIdentMapForAdresseIdenterRequest()
        {
        }

        public findNavarendeAdresseIdentMapForAdresseIdenterRequest(
            AdresseIdent[] adresseIdents,
            MatrikkelContext matrikkelContext)
        {
            this.adresseIdents = adresseIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findNavarendeAdresseIdentMapForAdresseIdenterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findNavarendeAdresseIdentMapForAdresseIdenterResponse
    {
        [XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdentTilAdresseIdentsMapEntry[] @return;

        public findNavarendeAdresseIdentMapForAdresseIdenterResponse()
        {
        }

        public findNavarendeAdresseIdentMapForAdresseIdenterResponse(
            AdresseIdentTilAdresseIdentsMapEntry[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findGamleAdresseIdenterForAdresseIdent", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findGamleAdresseIdenterForAdresseIdentRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent adresseIdent;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findGamleAdresseIdenterForAdresseIdentRequest()
        {
        }

        public findGamleAdresseIdenterForAdresseIdentRequest(
            AdresseIdent adresseIdent,
            MatrikkelContext matrikkelContext)
        {
            this.adresseIdent = adresseIdent;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findGamleAdresseIdenterForAdresseIdentResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findGamleAdresseIdenterForAdresseIdentResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent[] @return;

        public findGamleAdresseIdenterForAdresseIdentResponse()
        {
        }

        public findGamleAdresseIdenterForAdresseIdentResponse(AdresseIdent[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findGamleAdresseIdenterMapForAdresseIdenter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findGamleAdresseIdenterMapForAdresseIdenterRequest
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdent[] adresseIdents;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findGamleAdresseIdenterMapForAdresseIdenterRequest()
        {
        }

        public findGamleAdresseIdenterMapForAdresseIdenterRequest(
            AdresseIdent[] adresseIdents,
            MatrikkelContext matrikkelContext)
        {
            this.adresseIdents = adresseIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findGamleAdresseIdenterMapForAdresseIdenterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findGamleAdresseIdenterMapForAdresseIdenterResponse
    {
        [XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseIdentTilAdresseIdentsMapEntry[] @return;

        public findGamleAdresseIdenterMapForAdresseIdenterResponse()
        {
        }

        public findGamleAdresseIdenterMapForAdresseIdenterResponse(
            AdresseIdentTilAdresseIdentsMapEntry[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findKretserForPunkt", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findKretserForPunktRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public Point punkt;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findKretserForPunktRequest()
        {
        }

        public findKretserForPunktRequest(Point punkt, MatrikkelContext matrikkelContext)
        {
            this.punkt = punkt;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findKretserForPunktResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findKretserForPunktResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KretsId[] @return;

        public findKretserForPunktResponse()
        {
        }

        public findKretserForPunktResponse(KretsId[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "finnesAnnenVegadresseMedSammeIdent", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class finnesAnnenVegadresseMedSammeIdentRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KommuneId kommuneId;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public VegadresseId vegadresseId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 2)]
        public int adressekode;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 3)]
        public int nummer;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 4)]
        public string bokstav;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 5)]
        public MatrikkelContext matrikkelContext;

        public finnesAnnenVegadresseMedSammeIdentRequest()
        {
        }

        public finnesAnnenVegadresseMedSammeIdentRequest(
            KommuneId kommuneId,
            VegadresseId vegadresseId,
            int adressekode,
            int nummer,
            string bokstav,
            MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.vegadresseId = vegadresseId;
            this.adressekode = adressekode;
            this.nummer = nummer;
            this.bokstav = bokstav;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "finnesAnnenVegadresseMedSammeIdentResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class finnesAnnenVegadresseMedSammeIdentResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public bool @return;

        public finnesAnnenVegadresseMedSammeIdentResponse()
        {
        }

        public finnesAnnenVegadresseMedSammeIdentResponse(bool @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "finnesAnnenMatrikkeladresseMedSammeIdent", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class finnesAnnenMatrikkeladresseMedSammeIdentRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KommuneId kommuneId;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkeladresseId matrikkeladresseId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 2)]
        public int gardsnummer;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 3)]
        public int bruksnummer;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 4)]
        public int festenummer;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 5)]
        public int undernummer;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 6)]
        public MatrikkelContext matrikkelContext;

        public finnesAnnenMatrikkeladresseMedSammeIdentRequest()
        {
        }

        public finnesAnnenMatrikkeladresseMedSammeIdentRequest(
            KommuneId kommuneId,
            MatrikkeladresseId matrikkeladresseId,
            int gardsnummer,
            int bruksnummer,
            int festenummer,
            int undernummer,
            MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.matrikkeladresseId = matrikkeladresseId;
            this.gardsnummer = gardsnummer;
            this.bruksnummer = bruksnummer;
            this.festenummer = festenummer;
            this.undernummer = undernummer;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "finnesAnnenMatrikkeladresseMedSammeIdentResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class finnesAnnenMatrikkeladresseMedSammeIdentResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public bool @return;

        public finnesAnnenMatrikkeladresseMedSammeIdentResponse()
        {
        }

        public finnesAnnenMatrikkeladresseMedSammeIdentResponse(bool @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findVegadresse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findVegadresseRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KommuneId kommuneId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public int adressekode;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 2)]
        public int nummer;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 3)]
        public string bokstav;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 4)]
        public MatrikkelContext matrikkelContext;

        public findVegadresseRequest()
        {
        }

        public findVegadresseRequest(
            KommuneId kommuneId,
            int adressekode,
            int nummer,
            string bokstav,
            MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.adressekode = adressekode;
            this.nummer = nummer;
            this.bokstav = bokstav;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findVegadresseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findVegadresseResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public VegadresseId @return;

        public findVegadresseResponse()
        {
        }

        public findVegadresseResponse(VegadresseId @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findAdresseInfoObjekter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findAdresseInfoObjekterRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdressesokModel model;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findAdresseInfoObjekterRequest()
        {
        }

        public findAdresseInfoObjekterRequest(
            AdressesokModel model,
            MatrikkelContext matrikkelContext)
        {
            this.model = model;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findAdresseInfoObjekterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findAdresseInfoObjekterResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public AdresseBokInfo[] @return;

        public findAdresseInfoObjekterResponse()
        {
        }

        public findAdresseInfoObjekterResponse(AdresseBokInfo[] @return) => this.@return = @return;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findKretserForKretstype", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findKretserForKretstypeRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KommuneId kommuneId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public KretstypeKodeId kretstypeKodeId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 2)]
        public MatrikkelContext matrikkelContext;

        public findKretserForKretstypeRequest()
        {
        }

        public findKretserForKretstypeRequest(
            KommuneId kommuneId,
            KretstypeKodeId kretstypeKodeId,
            MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.kretstypeKodeId = kretstypeKodeId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findKretserForKretstypeResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findKretserForKretstypeResponse
    {
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KretsId[] @return;

        public findKretserForKretstypeResponse()
        {
        }

        public findKretserForKretstypeResponse(KretsId[] @return) => this.@return = @return;
    }
}
