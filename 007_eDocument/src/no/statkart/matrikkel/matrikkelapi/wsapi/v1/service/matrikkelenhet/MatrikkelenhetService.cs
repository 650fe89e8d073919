namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet {

    using eDocument.Integration.Matrikkel.Services;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", ConfigurationName="matrikkel.statkart.no.matrikkelapi.wsapi.v1.service.matrikkelenhet.MatrikkelenhetServi" +
        "ce")]
    public partial interface MatrikkelenhetService {

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForTeigRequest) of message findMatrikkelenheterForTeigRequest does not match the default value
        // (findMatrikkelenheterForTeig)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForTeigRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForTeigResponse findMatrikkelenheterForTeig(findMatrikkelenheterForTeigRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForTeigerRequest) of message findMatrikkelenheterForTeigerRequest does not match the default
        // value (findMatrikkelenheterForTeiger)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForTeigerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForTeigerResponse findMatrikkelenheterForTeiger(findMatrikkelenheterForTeigerRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForAnleggsprojeksjonsflateRequest) of message
        // findMatrikkelenheterForAnleggsprojeksjonsflateRequest does not match the default value
        // (findMatrikkelenheterForAnleggsprojeksjonsflate)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForAnleggsprojeksjonsflateRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForAnleggsprojeksjonsflateResponse findMatrikkelenheterForAnleggsprojeksjonsflate(findMatrikkelenheterForAnleggsprojeksjonsflateRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForAnleggsprojeksjonsflaterRequest) of message
        // findMatrikkelenheterForAnleggsprojeksjonsflaterRequest does not match the default value
        // (findMatrikkelenheterForAnleggsprojeksjonsflater)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForAnleggsprojeksjonsflaterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForAnleggsprojeksjonsflaterResponse findMatrikkelenheterForAnleggsprojeksjonsflater(findMatrikkelenheterForAnleggsprojeksjonsflaterRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenhetIdsForIdentsRequest) of message findMatrikkelenhetIdsForIdentsRequest does not match the default
        // value (findMatrikkelenhetIdsForIdents)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenhetIdsForIdentsRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenhetIdsForIdentsResponse findMatrikkelenhetIdsForIdents(findMatrikkelenhetIdsForIdentsRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForAdresseRequest) of message findMatrikkelenheterForAdresseRequest does not match the default
        // value (findMatrikkelenheterForAdresse)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForAdresseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForAdresseResponse findMatrikkelenheterForAdresse(findMatrikkelenheterForAdresseRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForAdresserRequest) of message findMatrikkelenheterForAdresserRequest does not match the default
        // value (findMatrikkelenheterForAdresser)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForAdresserRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForAdresserResponse findMatrikkelenheterForAdresser(findMatrikkelenheterForAdresserRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findMatrikkelenheterForVegRequest) of message findMatrikkelenheterForVegRequest does not match the default value
        // (findMatrikkelenheterForVeg)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/Matrikkele" +
            "nhetService/findMatrikkelenheterForVegRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findMatrikkelenheterForVegResponse findMatrikkelenheterForVeg(findMatrikkelenheterForVegRequest request);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForTeig", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForTeigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public TeigId teigId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForTeigRequest() {
        }
        
        public findMatrikkelenheterForTeigRequest(TeigId teigId, MatrikkelContext matrikkelContext) {
            this.teigId = teigId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForTeigResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForTeigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] @return;
        
        public findMatrikkelenheterForTeigResponse() {
        }
        
        public findMatrikkelenheterForTeigResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForTeiger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForTeigerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] teigIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForTeigerRequest() {
        }
        
        public findMatrikkelenheterForTeigerRequest(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            this.teigIds = teigIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForTeigerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForTeigerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigIdTilMatrikkelenhetIdsMapEntry[] @return;
        
        public findMatrikkelenheterForTeigerResponse() {
        }
        
        public findMatrikkelenheterForTeigerResponse(TeigIdTilMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAnleggsprojeksjonsflate", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAnleggsprojeksjonsflateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public AnleggsprojeksjonsflateId flateId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForAnleggsprojeksjonsflateRequest() {
        }
        
        public findMatrikkelenheterForAnleggsprojeksjonsflateRequest(AnleggsprojeksjonsflateId flateId, MatrikkelContext matrikkelContext) {
            this.flateId = flateId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAnleggsprojeksjonsflateResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAnleggsprojeksjonsflateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] @return;
        
        public findMatrikkelenheterForAnleggsprojeksjonsflateResponse() {
        }
        
        public findMatrikkelenheterForAnleggsprojeksjonsflateResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAnleggsprojeksjonsflater", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAnleggsprojeksjonsflaterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateId[] flateIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForAnleggsprojeksjonsflaterRequest() {
        }
        
        public findMatrikkelenheterForAnleggsprojeksjonsflaterRequest(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            this.flateIds = flateIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAnleggsprojeksjonsflaterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAnleggsprojeksjonsflaterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateIdTilMatrikkelenhetIdsMapEntry[] @return;
        
        public findMatrikkelenheterForAnleggsprojeksjonsflaterResponse() {
        }
        
        public findMatrikkelenheterForAnleggsprojeksjonsflaterResponse(AnleggsprojeksjonsflateIdTilMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenhetIdsForIdents", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenhetIdsForIdentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetIdent[] matrikkelenhetIdentList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenhetIdsForIdentsRequest() {
        }
        
        public findMatrikkelenhetIdsForIdentsRequest(MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIdentList = matrikkelenhetIdentList;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenhetIdsForIdentsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenhetIdsForIdentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] @return;
        
        public findMatrikkelenhetIdsForIdentsResponse() {
        }
        
        public findMatrikkelenhetIdsForIdentsResponse(MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAdresse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAdresseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public AdresseId adresseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public bool viaBruksenhet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=3)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForAdresseRequest() {
        }
        
        public findMatrikkelenheterForAdresseRequest(AdresseId adresseId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            this.adresseId = adresseId;
            this.taMedUtgatte = taMedUtgatte;
            this.viaBruksenhet = viaBruksenhet;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAdresseResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAdresseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] @return;
        
        public findMatrikkelenheterForAdresseResponse() {
        }
        
        public findMatrikkelenheterForAdresseResponse(MatrikkelenhetId[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAdresser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAdresserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public AdresseId[] adresseIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public bool viaBruksenhet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=3)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForAdresserRequest() {
        }
        
        public findMatrikkelenheterForAdresserRequest(AdresseId[] adresseIds, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            this.adresseIds = adresseIds;
            this.taMedUtgatte = taMedUtgatte;
            this.viaBruksenhet = viaBruksenhet;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForAdresserResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForAdresserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AdresseIdTilMatrikkelenhetIdsMapEntry[] @return;
        
        public findMatrikkelenheterForAdresserResponse() {
        }
        
        public findMatrikkelenheterForAdresserResponse(AdresseIdTilMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findMatrikkelenheterForVeg", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findMatrikkelenheterForVegRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=0)]
        public VegId vegId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=1)]
        public bool taMedUtgatte;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=2)]
        public bool viaBruksenhet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order=3)]
        public MatrikkelContext matrikkelContext;
        
        public findMatrikkelenheterForVegRequest() {
        }
        
        public findMatrikkelenheterForVegRequest(VegId vegId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            this.vegId = vegId;
            this.taMedUtgatte = taMedUtgatte;
            this.viaBruksenhet = viaBruksenhet;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
