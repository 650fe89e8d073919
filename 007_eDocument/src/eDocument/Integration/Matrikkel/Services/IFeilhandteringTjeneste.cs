namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrenserResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrenserResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseIdTilTeigIdsMapEntry[] @return;
        
        /// <remarks/>
        public findTeigerForTeiggrenserResponse() {
        }
        
        /// <remarks/>
        public findTeigerForTeiggrenserResponse(TeiggrenseIdTilTeigIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public eDocument.Integration.Matrikkel.Services.SelectionRectangle selectionRectangle;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeiggrenserRequest() {
        }
        
        /// <remarks/>
        public findTeiggrenserRequest(eDocument.Integration.Matrikkel.Services.SelectionRectangle selectionRectangle, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.selectionRectangle = selectionRectangle;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenserResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseId[] @return;
        
        /// <remarks/>
        public findTeiggrenserResponse() {
        }
        
        /// <remarks/>
        public findTeiggrenserResponse(TeiggrenseId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrensepunkter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrensepunkterRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public eDocument.Integration.Matrikkel.Services.Multipolygon multiPolygon;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeiggrensepunkterRequest() {
        }
        
        /// <remarks/>
        public findTeiggrensepunkterRequest(eDocument.Integration.Matrikkel.Services.Multipolygon multiPolygon, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.multiPolygon = multiPolygon;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrensepunkterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrensepunkterResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrensepunktId[] @return;
        
        /// <remarks/>
        public findTeiggrensepunkterResponse() {
        }
        
        /// <remarks/>
        public findTeiggrensepunkterResponse(TeiggrensepunktId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenserForGrensepunkt", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserForGrensepunktRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public TeiggrensepunktId teiggrensepunktId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeiggrenserForGrensepunktRequest() {
        }
        
        /// <remarks/>
        public findTeiggrenserForGrensepunktRequest(TeiggrensepunktId teiggrensepunktId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.teiggrensepunktId = teiggrensepunktId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenserForGrensepunktResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserForGrensepunktResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseId[] @return;
        
        /// <remarks/>
        public findTeiggrenserForGrensepunktResponse() {
        }
        
        /// <remarks/>
        public findTeiggrenserForGrensepunktResponse(TeiggrenseId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenserMedTeiger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserMedTeigerRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public TeiggrensepunktId teiggrensepunktId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeiggrenserMedTeigerRequest() {
        }
        
        /// <remarks/>
        public findTeiggrenserMedTeigerRequest(TeiggrensepunktId teiggrensepunktId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.teiggrensepunktId = teiggrensepunktId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeiggrenserMedTeigerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeiggrenserMedTeigerResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseIdTilTeigIdsMapEntry[] @return;
        
        /// <remarks/>
        public findTeiggrenserMedTeigerResponse() {
        }
        
        /// <remarks/>
        public findTeiggrenserMedTeigerResponse(TeiggrenseIdTilTeigIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerOgMatrikkelenheterForTeiggrenser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerOgMatrikkelenheterForTeiggrenserRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseId[] teiggrenseIds;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeigerOgMatrikkelenheterForTeiggrenserRequest() {
        }
        
        /// <remarks/>
        public findTeigerOgMatrikkelenheterForTeiggrenserRequest(TeiggrenseId[] teiggrenseIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.teiggrenseIds = teiggrenseIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerOgMatrikkelenheterForTeiggrenserResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerOgMatrikkelenheterForTeiggrenserResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigIdTilMatrikkelenhetIdsMapEntry[] @return;
        
        /// <remarks/>
        public findTeigerOgMatrikkelenheterForTeiggrenserResponse() {
        }
        
        /// <remarks/>
        public findTeigerOgMatrikkelenheterForTeiggrenserResponse(TeigIdTilMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrensepunkt", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrensepunktRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public TeiggrensepunktId teiggrensepunktId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeigerForTeiggrensepunktRequest() {
        }
        
        /// <remarks/>
        public findTeigerForTeiggrensepunktRequest(TeiggrensepunktId teiggrensepunktId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.teiggrensepunktId = teiggrensepunktId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrensepunktResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrensepunktResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] @return;
        
        /// <remarks/>
        public findTeigerForTeiggrensepunktResponse() {
        }
        
        /// <remarks/>
        public findTeigerForTeiggrensepunktResponse(TeigId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForPunkt", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForPunktRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public eDocument.Integration.Matrikkel.Services.Point punkt;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeigerForPunktRequest() {
        }
        
        /// <remarks/>
        public findTeigerForPunktRequest(eDocument.Integration.Matrikkel.Services.Point punkt, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.punkt = punkt;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForPunktResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForPunktResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] @return;
        
        /// <remarks/>
        public findTeigerForPunktResponse() {
        }
        
        /// <remarks/>
        public findTeigerForPunktResponse(TeigId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest() {
        }
        
        /// <remarks/>
        public findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateId[] @return;
        
        /// <remarks/>
        public findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse() {
        }
        
        /// <remarks/>
        public findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse(AnleggsprojeksjonsflateId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForEnvelope", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForEnvelopeRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public eDocument.Integration.Matrikkel.Services.Envelope envelope;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeigerForEnvelopeRequest() {
        }
        
        /// <remarks/>
        public findTeigerForEnvelopeRequest(eDocument.Integration.Matrikkel.Services.Envelope envelope, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.envelope = envelope;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForEnvelopeResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForEnvelopeResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] @return;
        
        /// <remarks/>
        public findTeigerForEnvelopeResponse() {
        }
        
        /// <remarks/>
        public findTeigerForEnvelopeResponse(TeigId[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findEnvelopesForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findEnvelopesForMatrikkelenheterRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findEnvelopesForMatrikkelenheterRequest() {
        }
        
        /// <remarks/>
        public findEnvelopesForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findEnvelopesForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findEnvelopesForMatrikkelenheterResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.Envelope[] @return;
        
        /// <remarks/>
        public findEnvelopesForMatrikkelenheterResponse() {
        }
        
        /// <remarks/>
        public findEnvelopesForMatrikkelenheterResponse(Envelope[] @return) {
            this.@return = @return;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class AnleggsprojeksjonsFlateIdTilPolygonMapEntry {
        
        private AnleggsprojeksjonsflateId keyField;
        
        private Polygon valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public AnleggsprojeksjonsflateId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Polygon value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class AnleggsprojeksjonsflateIdTilTeigIdsMapEntry {
        
        private AnleggsprojeksjonsflateId keyField;
        
        private TeigId[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public AnleggsprojeksjonsflateId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public TeigId[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForAnleggsprojeksjonsflater", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForAnleggsprojeksjonsflaterRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsFlateIdTilPolygonMapEntry[] flater;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        /// <remarks/>
        public findTeigerForAnleggsprojeksjonsflaterRequest() {
        }
        
        /// <remarks/>
        public findTeigerForAnleggsprojeksjonsflaterRequest(AnleggsprojeksjonsFlateIdTilPolygonMapEntry[] flater, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.flater = flater;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForAnleggsprojeksjonsflaterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForAnleggsprojeksjonsflaterResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateIdTilTeigIdsMapEntry[] @return;
        
        /// <remarks/>
        public findTeigerForAnleggsprojeksjonsflaterResponse() {
        }
        
        /// <remarks/>
        public findTeigerForAnleggsprojeksjonsflaterResponse(AnleggsprojeksjonsflateIdTilTeigIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }
}
