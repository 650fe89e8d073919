namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class TeiggrenseIdTilTeigIdsMapEntry {
        
        private TeiggrenseId keyField;
        
        private TeigId[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public TeiggrenseId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1, IsNullable=true)]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerOgMatrikkelenheterForTeiggrenseResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerOgMatrikkelenheterForTeiggrenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigIdTilMatrikkelenhetIdsMapEntry[] @return;
        
        public findTeigerOgMatrikkelenheterForTeiggrenseResponse() {
        }
        
        public findTeigerOgMatrikkelenheterForTeiggrenseResponse(TeigIdTilMatrikkelenhetIdsMapEntry[] @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findGrensepunkter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findGrensepunkterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public SelectionRectangle selectionRectangle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findGrensepunkterRequest() {
        }
        
        public findGrensepunkterRequest(SelectionRectangle selectionRectangle, MatrikkelContext matrikkelContext) {
            this.selectionRectangle = selectionRectangle;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findGrensepunkterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findGrensepunkterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrensepunktId[] @return;
        
        public findGrensepunkterResponse() {
        }
        
        public findGrensepunkterResponse(TeiggrensepunktId[] @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrense", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        public TeiggrenseId teiggrenseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findTeigerForTeiggrenseRequest() {
        }
        
        public findTeigerForTeiggrenseRequest(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            this.teiggrenseId = teiggrenseId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrenseResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] @return;
        
        public findTeigerForTeiggrenseResponse() {
        }
        
        public findTeigerForTeiggrenseResponse(TeigId[] @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTeigerForTeiggrenser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", IsWrapped=true)]
    public partial class findTeigerForTeiggrenserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseId[] teiggrenseIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/teig", Order=1)]
        public MatrikkelContext matrikkelContext;
        
        public findTeigerForTeiggrenserRequest() {
        }
        
        public findTeigerForTeiggrenserRequest(TeiggrenseId[] teiggrenseIds, MatrikkelContext matrikkelContext) {
            this.teiggrenseIds = teiggrenseIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
