namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForMatrikkelenhetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForMatrikkelenhetRequest() {
        }
        
        public findAdresserForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForMatrikkelenhetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseId[] @return;
        
        public findAdresserForMatrikkelenhetResponse() {
        }
        
        public findAdresserForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.AdresseId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForMatrikkelenheterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForMatrikkelenheterRequest() {
        }
        
        public findAdresserForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForMatrikkelenheterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilAdresseIdsMapEntry[] @return;
        
        public findAdresserForMatrikkelenheterResponse() {
        }
        
        public findAdresserForMatrikkelenheterResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilAdresseIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForVeg", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForVegRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public eDocument.Integration.Matrikkel.Services.VegId vegId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForVegRequest() {
        }
        
        public findAdresserForVegRequest(eDocument.Integration.Matrikkel.Services.VegId vegId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.vegId = vegId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForVegResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForVegResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseId[] @return;
        
        public findAdresserForVegResponse() {
        }
        
        public findAdresserForVegResponse(eDocument.Integration.Matrikkel.Services.AdresseId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForVeger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForVegerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.VegId[] vegIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForVegerRequest() {
        }
        
        public findAdresserForVegerRequest(eDocument.Integration.Matrikkel.Services.VegId[] vegIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.vegIds = vegIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForVegerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForVegerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.VegIdTilAdresseIdsMapEntry[] @return;
        
        public findAdresserForVegerResponse() {
        }
        
        public findAdresserForVegerResponse(eDocument.Integration.Matrikkel.Services.VegIdTilAdresseIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForBygg", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForByggRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public eDocument.Integration.Matrikkel.Services.ByggId byggId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForByggRequest() {
        }
        
        public findAdresserForByggRequest(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.byggId = byggId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForByggResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForByggResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseId[] @return;
        
        public findAdresserForByggResponse() {
        }
        
        public findAdresserForByggResponse(eDocument.Integration.Matrikkel.Services.AdresseId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForByggList", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForByggListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] byggIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserForByggListRequest() {
        }
        
        public findAdresserForByggListRequest(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.byggIds = byggIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForByggListResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserForByggListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggIdTilAdresseIdsMapEntry[] @return;
        
        public findAdresserForByggListResponse() {
        }
        
        public findAdresserForByggListResponse(eDocument.Integration.Matrikkel.Services.ByggIdTilAdresseIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresseIdsForIdents", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresseIdsForIdentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresseIdsForIdentsRequest() {
        }
        
        public findAdresseIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.adresseIdents = adresseIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresseIdsForIdentsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresseIdsForIdentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseIdentTilAdresseIdMapEntry[] @return;
        
        public findAdresseIdsForIdentsResponse() {
        }
        
        public findAdresseIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.AdresseIdentTilAdresseIdMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegIdsForIdents", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegIdsForIdentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.VegIdent[] vegIdents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findVegIdsForIdentsRequest() {
        }
        
        public findVegIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.VegIdent[] vegIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.vegIdents = vegIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegIdsForIdentsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegIdsForIdentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.VegIdentTilVegIdMapEntry[] @return;
        
        public findVegIdsForIdentsResponse() {
        }
        
        public findVegIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.VegIdentTilVegIdMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerForKommune", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerForKommuneRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public eDocument.Integration.Matrikkel.Services.KommuneId kommuneId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findVegerForKommuneRequest() {
        }
        
        public findVegerForKommuneRequest(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.kommuneId = kommuneId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerForKommuneResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerForKommuneResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.VegId[] @return;
        
        public findVegerForKommuneResponse() {
        }
        
        public findVegerForKommuneResponse(eDocument.Integration.Matrikkel.Services.VegId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerForKommuner", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerForKommunerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findVegerForKommunerRequest() {
        }
        
        public findVegerForKommunerRequest(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.kommuneIds = kommuneIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerForKommunerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerForKommunerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdTilVegIdsMapEntry[] @return;
        
        public findVegerForKommunerResponse() {
        }
        
        public findVegerForKommunerResponse(eDocument.Integration.Matrikkel.Services.KommuneIdTilVegIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdressemerkeBestillinger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdressemerkeBestillingerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdressemerkeBestillingerRequest() {
        }
        
        public findAdressemerkeBestillingerRequest(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.bruksenhetIds = bruksenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdressemerkeBestillingerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdressemerkeBestillingerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdressemerkeBestillingId[] @return;
        
        public findAdressemerkeBestillingerResponse() {
        }
        
        public findAdressemerkeBestillingerResponse(eDocument.Integration.Matrikkel.Services.AdressemerkeBestillingId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findAdresserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public eDocument.Integration.Matrikkel.Services.AdressesokModel adressesokModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAdresserRequest() {
        }
        
        public findAdresserRequest(eDocument.Integration.Matrikkel.Services.AdressesokModel adressesokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.adressesokModel = adressesokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
