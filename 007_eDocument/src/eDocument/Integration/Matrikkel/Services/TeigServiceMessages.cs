namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public class MatrikkelBubbleIdTilPointsMapEntry {
        
        private MatrikkelBubbleId keyField;
        
        private Point[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelBubbleId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Point[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="transformerGeometri", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class transformerGeometriRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] geometriForTransformering;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public KoordinatsystemKodeId koordinatsystemKodeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=2)]
        public MatrikkelContext matrikkelContext;
        
        public transformerGeometriRequest() {
        }
        
        public transformerGeometriRequest(MatrikkelBubbleObject[] geometriForTransformering, KoordinatsystemKodeId koordinatsystemKodeId, MatrikkelContext matrikkelContext) {
            this.geometriForTransformering = geometriForTransformering;
            this.koordinatsystemKodeId = koordinatsystemKodeId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="transformerGeometriResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class transformerGeometriResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri", IsNullable=false)]
        public MatrikkelBubbleIdTilPointsMapEntry[] @return;
        
        public transformerGeometriResponse() {
        }
        
        public transformerGeometriResponse(MatrikkelBubbleIdTilPointsMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForTeiger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class findAdresserForTeigerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] teigIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findAdresserForTeigerRequest() {
        }
        
        public findAdresserForTeigerRequest(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            this.teigIds = teigIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForTeigerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class findAdresserForTeigerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public AdresseId[] @return;
        
        public findAdresserForTeigerResponse() {
        }
        
        public findAdresserForTeigerResponse(AdresseId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAdresserForAnleggsprojeksjonsflater", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class findAdresserForAnleggsprojeksjonsflaterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateId[] flateIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findAdresserForAnleggsprojeksjonsflaterRequest() {
        }
        
        public findAdresserForAnleggsprojeksjonsflaterRequest(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            this.flateIds = flateIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForTeiger", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class findByggForTeigerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] teigIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findByggForTeigerRequest() {
        }
        
        public findByggForTeigerRequest(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            this.teigIds = teigIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForAnleggsprojeksjonsflater", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public class findByggForAnleggsprojeksjonsflaterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateId[] flateIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findByggForAnleggsprojeksjonsflaterRequest() {
        }
        
        public findByggForAnleggsprojeksjonsflaterRequest(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            this.flateIds = flateIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
