namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using eDocument.Integration.Matrikkel.Services;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getObjects", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getObjectsRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleId[] ids;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public getObjectsRequest()
        {
        }

        public getObjectsRequest(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            this.ids = ids;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getObjectsResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getObjectsResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleObject[] @return;

        public getObjectsResponse()
        {
        }

        public getObjectsResponse(MatrikkelBubbleObject[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getObjectsIgnoreMissing", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getObjectsIgnoreMissingRequest
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleId[] ids;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public getObjectsIgnoreMissingRequest()
        {
        }

        public getObjectsIgnoreMissingRequest(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            this.ids = ids;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getObjectsIgnoreMissingResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getObjectsIgnoreMissingResponse
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleObject[] @return;

        public getObjectsIgnoreMissingResponse()
        {
        }

        public getObjectsIgnoreMissingResponse(MatrikkelBubbleObject[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getVersions", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getVersionsRequest
    {

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleId id;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 1)]
        public Timestamp start;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 2)]
        public Timestamp end;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 3)]
        public MatrikkelContext matrikkelContext;

        public getVersionsRequest()
        {
        }

        public getVersionsRequest(MatrikkelBubbleId id, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            this.id = id;
            this.start = start;
            this.end = end;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getVersionsResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getVersionsResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public SnapshotVersionToMatrikkelBubbleIdMapEntry[] @return;

        public getVersionsResponse()
        {
        }

        public getVersionsResponse(SnapshotVersionToMatrikkelBubbleIdMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getVersionsForList", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getVersionsForListRequest
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleId[] ids;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 1)]
        public Timestamp start;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 2)]
        public Timestamp end;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 3)]
        public MatrikkelContext matrikkelContext;

        public getVersionsForListRequest()
        {
        }

        public getVersionsForListRequest(MatrikkelBubbleId[] ids, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            this.ids = ids;
            this.start = start;
            this.end = end;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "getVersionsForListResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", IsWrapped = true)]
    public class getVersionsForListResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", Order = 0)]
        public MatrikkelBubbleIdToSnapshotBubbleIdsMapEntry[] @return;

        public getVersionsForListResponse()
        {
        }

        public getVersionsForListResponse(MatrikkelBubbleIdToSnapshotBubbleIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StoreServiceClient : System.ServiceModel.ClientBase<StoreService>, StoreService
    {

        public StoreServiceClient()
        {
        }

        public StoreServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public StoreServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public StoreServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public StoreServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getObjectsResponse StoreService.getObjects(getObjectsRequest request)
        {
            return base.Channel.getObjects(request);
        }

        public MatrikkelBubbleObject[] getObjects(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            getObjectsRequest inValue = new getObjectsRequest();
            inValue.ids = ids;
            inValue.matrikkelContext = matrikkelContext;
            getObjectsResponse retVal = ((StoreService)(this)).getObjects(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getObjectsResponse> StoreService.getObjectsAsync(getObjectsRequest request)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.getObjects(request));
        }

        public System.Threading.Tasks.Task<getObjectsResponse> getObjectsAsync(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            getObjectsRequest inValue = new getObjectsRequest();
            inValue.ids = ids;
            inValue.matrikkelContext = matrikkelContext;
            return ((StoreService)(this)).getObjectsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getObjectsIgnoreMissingResponse StoreService.getObjectsIgnoreMissing(getObjectsIgnoreMissingRequest request)
        {
            return base.Channel.getObjectsIgnoreMissing(request);
        }

        public MatrikkelBubbleObject[] getObjectsIgnoreMissing(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            getObjectsIgnoreMissingRequest inValue = new getObjectsIgnoreMissingRequest();
            inValue.ids = ids;
            inValue.matrikkelContext = matrikkelContext;
            getObjectsIgnoreMissingResponse retVal = ((StoreService)(this)).getObjectsIgnoreMissing(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getObjectsIgnoreMissingResponse> StoreService.getObjectsIgnoreMissingAsync(getObjectsIgnoreMissingRequest request)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.getObjectsIgnoreMissing(request));
        }

        public System.Threading.Tasks.Task<getObjectsIgnoreMissingResponse> getObjectsIgnoreMissingAsync(MatrikkelBubbleId[] ids, MatrikkelContext matrikkelContext)
        {
            getObjectsIgnoreMissingRequest inValue = new getObjectsIgnoreMissingRequest();
            inValue.ids = ids;
            inValue.matrikkelContext = matrikkelContext;
            return ((StoreService)(this)).getObjectsIgnoreMissingAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getVersionsResponse StoreService.getVersions(getVersionsRequest request)
        {
            return base.Channel.getVersions(request);
        }

        public SnapshotVersionToMatrikkelBubbleIdMapEntry[] getVersions(MatrikkelBubbleId id, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            getVersionsRequest inValue = new getVersionsRequest();
            inValue.id = id;
            inValue.start = start;
            inValue.end = end;
            inValue.matrikkelContext = matrikkelContext;
            getVersionsResponse retVal = ((StoreService)(this)).getVersions(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getVersionsResponse> StoreService.getVersionsAsync(getVersionsRequest request)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.getVersions(request));
        }

        public System.Threading.Tasks.Task<getVersionsResponse> getVersionsAsync(MatrikkelBubbleId id, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            getVersionsRequest inValue = new getVersionsRequest();
            inValue.id = id;
            inValue.start = start;
            inValue.end = end;
            inValue.matrikkelContext = matrikkelContext;
            return ((StoreService)(this)).getVersionsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getVersionsForListResponse StoreService.getVersionsForList(getVersionsForListRequest request)
        {
            return base.Channel.getVersionsForList(request);
        }

        public MatrikkelBubbleIdToSnapshotBubbleIdsMapEntry[] getVersionsForList(MatrikkelBubbleId[] ids, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            getVersionsForListRequest inValue = new getVersionsForListRequest();
            inValue.ids = ids;
            inValue.start = start;
            inValue.end = end;
            inValue.matrikkelContext = matrikkelContext;
            getVersionsForListResponse retVal = ((StoreService)(this)).getVersionsForList(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getVersionsForListResponse> StoreService.getVersionsForListAsync(getVersionsForListRequest request)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.getVersionsForList(request));
        }

        public System.Threading.Tasks.Task<getVersionsForListResponse> getVersionsForListAsync(MatrikkelBubbleId[] ids, Timestamp start, Timestamp end, MatrikkelContext matrikkelContext)
        {
            getVersionsForListRequest inValue = new getVersionsForListRequest();
            inValue.ids = ids;
            inValue.start = start;
            inValue.end = end;
            inValue.matrikkelContext = matrikkelContext;
            return ((StoreService)(this)).getVersionsForListAsync(inValue);
        }


        public MatrikkelBubbleObject getObject(MatrikkelBubbleId id, MatrikkelContext matrikkelContext)
        {
            return base.Channel.getObject(id, matrikkelContext);
        }

        public System.Threading.Tasks.Task<MatrikkelBubbleObject> getObjectAsync(MatrikkelBubbleId id, MatrikkelContext matrikkelContext)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.getObject(id, matrikkelContext));
        }


    }
}
