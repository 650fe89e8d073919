namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using eDocument.Integration.Matrikkel.Services;
    
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findJordskifteKrevdForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findJordskifteKrevdForMatrikkelenhetRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId matrikkelenhetId;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findJordskifteKrevdForMatrikkelenhetRequest() {
        }
        
        public findJordskifteKrevdForMatrikkelenhetRequest(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findJordskifteKrevdForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findJordskifteKrevdForMatrikkelenhetResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public JordskifteKrevdId[] @return;
        
        public findJordskifteKrevdForMatrikkelenhetResponse() {
        }
        
        public findJordskifteKrevdForMatrikkelenhetResponse(JordskifteKrevdId[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findJordskifteKrevdForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findJordskifteKrevdForMatrikkelenheterRequest {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] matrikkelenhetIds;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findJordskifteKrevdForMatrikkelenheterRequest() {
        }
        
        public findJordskifteKrevdForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findJordskifteKrevdForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findJordskifteKrevdForMatrikkelenheterResponse {
        
        [XmlArrayItem("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] @return;
        
        public findJordskifteKrevdForMatrikkelenheterResponse() {
        }
        
        public findJordskifteKrevdForMatrikkelenheterResponse(MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findSeksjonerForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findSeksjonerForMatrikkelenhetRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId matrikkelenhetId;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public MatrikkelContext matrikkelContext;
        
        public findSeksjonerForMatrikkelenhetRequest() {
        }
        
        public findSeksjonerForMatrikkelenhetRequest(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.taMedUtgatte = taMedUtgatte;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findSeksjonerForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findSeksjonerForMatrikkelenhetResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public SeksjonId[] @return;
        
        public findSeksjonerForMatrikkelenhetResponse() {
        }
        
        public findSeksjonerForMatrikkelenhetResponse(SeksjonId[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findSeksjonerForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findSeksjonerForMatrikkelenheterRequest {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] matrikkelenhetIds;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public MatrikkelContext matrikkelContext;
        
        public findSeksjonerForMatrikkelenheterRequest() {
        }
        
        public findSeksjonerForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.taMedUtgatte = taMedUtgatte;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findSeksjonerForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findSeksjonerForMatrikkelenheterResponse {
        
        [XmlArrayItem("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetIdTilSeksjonIdsMapEntry[] @return;
        
        public findSeksjonerForMatrikkelenheterResponse() {
        }
        
        public findSeksjonerForMatrikkelenheterResponse(MatrikkelenhetIdTilSeksjonIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findFestegrunnerForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findFestegrunnerForMatrikkelenhetRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId matrikkelenhetId;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public MatrikkelContext matrikkelContext;
        
        public findFestegrunnerForMatrikkelenhetRequest() {
        }
        
        public findFestegrunnerForMatrikkelenhetRequest(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.taMedUtgatte = taMedUtgatte;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findFestegrunnerForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findFestegrunnerForMatrikkelenhetResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public FestegrunnId[] @return;
        
        public findFestegrunnerForMatrikkelenhetResponse() {
        }
        
        public findFestegrunnerForMatrikkelenhetResponse(FestegrunnId[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findFestegrunnerForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findFestegrunnerForMatrikkelenheterRequest {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] matrikkelenhetIds;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public MatrikkelContext matrikkelContext;
        
        public findFestegrunnerForMatrikkelenheterRequest() {
        }
        
        public findFestegrunnerForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.taMedUtgatte = taMedUtgatte;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findFestegrunnerForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findFestegrunnerForMatrikkelenheterResponse {
        
        [XmlArrayItem("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetIdTilFestegrunnIdsMapEntry[] @return;
        
        public findFestegrunnerForMatrikkelenheterResponse() {
        }
        
        public findFestegrunnerForMatrikkelenheterResponse(MatrikkelenhetIdTilFestegrunnIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findMatrikkelenheterRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetsokModel matrikkelenhetsokModel;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterRequest() {
        }
        
        public findMatrikkelenheterRequest(MatrikkelenhetsokModel matrikkelenhetsokModel, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetsokModel = matrikkelenhetsokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findMatrikkelenheterResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] @return;
        
        public findMatrikkelenheterResponse() {
        }
        
        public findMatrikkelenheterResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForPerson", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForPersonRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public PersonId personId;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findEideMatrikkelenheterForPersonRequest() {
        }
        
        public findEideMatrikkelenheterForPersonRequest(PersonId personId, MatrikkelContext matrikkelContext) {
            this.personId = personId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForPersonResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForPersonResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] @return;
        
        public findEideMatrikkelenheterForPersonResponse() {
        }
        
        public findEideMatrikkelenheterForPersonResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForPersoner", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForPersonerRequest {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public PersonId[] personIds;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findEideMatrikkelenheterForPersonerRequest() {
        }
        
        public findEideMatrikkelenheterForPersonerRequest(PersonId[] personIds, MatrikkelContext matrikkelContext) {
            this.personIds = personIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForPersonerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForPersonerResponse {
        
        [XmlArrayItem("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public PersonIdTilEideMatrikkelenhetIdsMapEntry[] @return;
        
        public findEideMatrikkelenheterForPersonerResponse() {
        }
        
        public findEideMatrikkelenheterForPersonerResponse(PersonIdTilEideMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForMatrikkelenhetRequest {
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId matrikkelenhetId;
        
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findEideMatrikkelenheterForMatrikkelenhetRequest() {
        }
        
        public findEideMatrikkelenheterForMatrikkelenhetRequest(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="findEideMatrikkelenheterForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    public class findEideMatrikkelenheterForMatrikkelenhetResponse {
        
        [XmlArrayItem("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [MessageBodyMember(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public MatrikkelenhetId[] @return;
        
        public findEideMatrikkelenheterForMatrikkelenhetResponse() {
        }
        
        public findEideMatrikkelenheterForMatrikkelenhetResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }
}
