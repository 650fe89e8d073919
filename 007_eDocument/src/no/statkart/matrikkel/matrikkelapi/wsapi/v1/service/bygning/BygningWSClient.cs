namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggEnkel", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggEnkelRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.EnkelByggSokModel enkelByggSokModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggEnkelRequest()
        {
        }
        
        public findByggEnkelRequest(eDocument.Integration.Matrikkel.Services.EnkelByggSokModel enkelByggSokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.enkelByggSokModel = enkelByggSokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggEnkelResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggEnkelResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggEnkelResponse()
        {
        }
        
        public findByggEnkelResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAlleBygningstypeKoder", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findAlleBygningstypeKoderRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findAlleBygningstypeKoderRequest()
        {
        }
        
        public findAlleBygningstypeKoderRequest(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findAlleBygningstypeKoderResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findAlleBygningstypeKoderResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning/koder", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BygningstypeKodeId[] @return;
        
        public findAlleBygningstypeKoderResponse()
        {
        }
        
        public findAlleBygningstypeKoderResponse(eDocument.Integration.Matrikkel.Services.BygningstypeKodeId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForKommune", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForKommuneRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.KommuneId kommuneId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForKommuneRequest()
        {
        }
        
        public findByggForKommuneRequest(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForKommuneResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForKommuneResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggForKommuneResponse()
        {
        }
        
        public findByggForKommuneResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggIdsForIdents", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggIdsForIdentsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggIdent[] byggIdentList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggIdsForIdentsRequest()
        {
        }
        
        public findByggIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.ByggIdent[] byggIdentList, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggIdentList = byggIdentList;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggIdsForIdentsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggIdsForIdentsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggIdentTilByggIdMapEntry[] @return;
        
        public findByggIdsForIdentsResponse()
        {
        }
        
        public findByggIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.ByggIdentTilByggIdMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForMatrikkelenhetRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForMatrikkelenhetRequest()
        {
        }
        
        public findByggForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForMatrikkelenhetResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggForMatrikkelenhetResponse()
        {
        }
        
        public findByggForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForMatrikkelenheterRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIdList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForMatrikkelenheterRequest()
        {
        }
        
        public findByggForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIdList, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIdList = matrikkelenhetIdList;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForMatrikkelenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForMatrikkelenheterResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilByggIdsMapEntry[] @return;
        
        public findByggForMatrikkelenheterResponse()
        {
        }
        
        public findByggForMatrikkelenheterResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilByggIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForAdresse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForAdresseRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.AdresseId adresseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForAdresseRequest()
        {
        }
        
        public findByggForAdresseRequest(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.adresseId = adresseId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForAdresseResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForAdresseResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggForAdresseResponse()
        {
        }
        
        public findByggForAdresseResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForAdresser", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForAdresserRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIdList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForAdresserRequest()
        {
        }
        
        public findByggForAdresserRequest(eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIdList, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.adresseIdList = adresseIdList;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForAdresserResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForAdresserResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.AdresseIdTilByggIdsMapEntry[] @return;
        
        public findByggForAdresserResponse()
        {
        }
        
        public findByggForAdresserResponse(eDocument.Integration.Matrikkel.Services.AdresseIdTilByggIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBygg", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.ByggsokModel byggsokModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggRequest()
        {
        }
        
        public findByggRequest(eDocument.Integration.Matrikkel.Services.ByggsokModel byggsokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggsokModel = byggsokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggResponse()
        {
        }
        
        public findByggResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBygningInfoObjekter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findBygningInfoObjekterRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.ByggsokModel model;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findBygningInfoObjekterRequest()
        {
        }
        
        public findBygningInfoObjekterRequest(eDocument.Integration.Matrikkel.Services.ByggsokModel model, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.model = model;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBygningInfoObjekterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findBygningInfoObjekterResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BygningBokInfo[] @return;
        
        public findBygningInfoObjekterResponse()
        {
        }
        
        public findBygningInfoObjekterResponse(eDocument.Integration.Matrikkel.Services.BygningBokInfo[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBygningsendringerForBygning", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findBygningsendringerForBygningRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.BygningId bygningId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findBygningsendringerForBygningRequest()
        {
        }
        
        public findBygningsendringerForBygningRequest(eDocument.Integration.Matrikkel.Services.BygningId bygningId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.bygningId = bygningId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBygningsendringerForBygningResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findBygningsendringerForBygningResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BygningsendringId[] @return;
        
        public findBygningsendringerForBygningResponse()
        {
        }
        
        public findBygningsendringerForBygningResponse(eDocument.Integration.Matrikkel.Services.BygningsendringId[] @return)
        {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForSelectionPolygon", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForSelectionPolygonRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.SelectionPolygon selectionPolygon;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findByggForSelectionPolygonRequest()
        {
        }
        
        public findByggForSelectionPolygonRequest(eDocument.Integration.Matrikkel.Services.SelectionPolygon selectionPolygon, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.selectionPolygon = selectionPolygon;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findByggForSelectionPolygonResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning" +
        "", IsWrapped=true)]
    public partial class findByggForSelectionPolygonResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] @return;
        
        public findByggForSelectionPolygonResponse()
        {
        }
        
        public findByggForSelectionPolygonResponse(eDocument.Integration.Matrikkel.Services.ByggId[] @return)
        {
            this.@return = @return;
        }
    }
}
