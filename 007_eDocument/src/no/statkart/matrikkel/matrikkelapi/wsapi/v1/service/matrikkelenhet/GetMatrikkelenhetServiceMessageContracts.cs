namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForVegResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForVegResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return;

        public findMatrikkelenheterForVegResponse()
        {
        }

        public findMatrikkelenheterForVegResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForVeger", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForVegerRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.VegId[] vegIds;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public bool taMedUtgatte;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
        public bool viaBruksenhet;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 3)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findMatrikkelenheterForVegerRequest()
        {
        }

        public findMatrikkelenheterForVegerRequest(eDocument.Integration.Matrikkel.Services.VegId[] vegIds, bool taMedUtgatte, bool viaBruksenhet, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.vegIds = vegIds;
            this.taMedUtgatte = taMedUtgatte;
            this.viaBruksenhet = viaBruksenhet;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForVegerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForVegerResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.VegIdTilMatrikkelenhetIdsMapEntry[] @return;

        public findMatrikkelenheterForVegerResponse()
        {
        }

        public findMatrikkelenheterForVegerResponse(eDocument.Integration.Matrikkel.Services.VegIdTilMatrikkelenhetIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findNaboer", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findNaboerRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.EnkelNaboSokModel enkelNaboSokModel;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findNaboerRequest()
        {
        }

        public findNaboerRequest(eDocument.Integration.Matrikkel.Services.EnkelNaboSokModel enkelNaboSokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.enkelNaboSokModel = enkelNaboSokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findNaboerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findNaboerResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return;

        public findNaboerResponse()
        {
        }

        public findNaboerResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForBygg", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForByggRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.ByggId byggId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findMatrikkelenheterForByggRequest()
        {
        }

        public findMatrikkelenheterForByggRequest(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggId = byggId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForByggResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForByggResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return;

        public findMatrikkelenheterForByggResponse()
        {
        }

        public findMatrikkelenheterForByggResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForByggList", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForByggListRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] byggIds;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findMatrikkelenheterForByggListRequest()
        {
        }

        public findMatrikkelenheterForByggListRequest(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggIds = byggIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findMatrikkelenheterForByggListResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findMatrikkelenheterForByggListResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.ByggIdTilMatrikkelenhetIdsMapEntry[] @return;

        public findMatrikkelenheterForByggListResponse()
        {
        }

        public findMatrikkelenheterForByggListResponse(eDocument.Integration.Matrikkel.Services.ByggIdTilMatrikkelenhetIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSamlaFastEiendomForMatrikkelenhet", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findSamlaFastEiendomForMatrikkelenhetRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSamlaFastEiendomForMatrikkelenhetRequest()
        {
        }

        public findSamlaFastEiendomForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSamlaFastEiendomForMatrikkelenhetResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findSamlaFastEiendomForMatrikkelenhetResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.SamlaFastEiendomId[] @return;

        public findSamlaFastEiendomForMatrikkelenhetResponse()
        {
        }

        public findSamlaFastEiendomForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.SamlaFastEiendomId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSamlaFastEiendomForMatrikkelenheter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findSamlaFastEiendomForMatrikkelenheterRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSamlaFastEiendomForMatrikkelenheterRequest()
        {
        }

        public findSamlaFastEiendomForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSamlaFastEiendomForMatrikkelenheterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findSamlaFastEiendomForMatrikkelenheterResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] @return;

        public findSamlaFastEiendomForMatrikkelenheterResponse()
        {
        }

        public findSamlaFastEiendomForMatrikkelenheterResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findKlagerForMatrikkelenhet", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findKlagerForMatrikkelenhetRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findKlagerForMatrikkelenhetRequest()
        {
        }

        public findKlagerForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findKlagerForMatrikkelenhetResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findKlagerForMatrikkelenhetResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KlageId[] @return;

        public findKlagerForMatrikkelenhetResponse()
        {
        }

        public findKlagerForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.KlageId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findKlagerForMatrikkelenheter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findKlagerForMatrikkelenheterRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findKlagerForMatrikkelenheterRequest()
        {
        }

        public findKlagerForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findKlagerForMatrikkelenheterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findKlagerForMatrikkelenheterResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilKlageIdsMapEntry[] @return;

        public findKlagerForMatrikkelenheterResponse()
        {
        }

        public findKlagerForMatrikkelenheterResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilKlageIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findGrunnervervForMatrikkelenhet", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findGrunnervervForMatrikkelenhetRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findGrunnervervForMatrikkelenhetRequest()
        {
        }

        public findGrunnervervForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findGrunnervervForMatrikkelenhetResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findGrunnervervForMatrikkelenhetResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.GrunnervervId[] @return;

        public findGrunnervervForMatrikkelenhetResponse()
        {
        }

        public findGrunnervervForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.GrunnervervId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findGrunnervervForMatrikkelenheter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findGrunnervervForMatrikkelenheterRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findGrunnervervForMatrikkelenheterRequest()
        {
        }

        public findGrunnervervForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findGrunnervervForMatrikkelenheterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public partial class findGrunnervervForMatrikkelenheterResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilGrunnervervIdsMapEntry[] @return;

        public findGrunnervervForMatrikkelenheterResponse()
        {
        }

        public findGrunnervervForMatrikkelenheterResponse(eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilGrunnervervIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }
}
