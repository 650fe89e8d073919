// The rest of the web reference's AdministratorService proxy: the operations the pages call, as
// the service's web methods declare them (eDocument.Api.Core.WebServices.AdministratorService), under the
// service's namespace. The second group names operations that the pages call and that the service
// gained later; ImportDataFromMimelio, ExecuteAbortedInstance, UpdateReceiveData and GetEDocumentInstancePdfResponseAsBinary it does not hold.
namespace eDocument.Server.Administrator.eDocument.Server.Services {
    
    public partial class AdministratorService {

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeletePeriodOnSubscription", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePeriodOnSubscription(System.Guid periodOnSubscriptionID) {
            // The name string is how Invoke finds this method's SOAP attribute, so it must match
            // the method name exactly; the object array goes out in order, one element per
            // parameter.
            this.Invoke("DeletePeriodOnSubscription", new object[] {periodOnSubscriptionID});
        }

        /// <summary>
        /// Works like DeletePeriodOnSubscription: the subscription Guid is the only child of the
        /// wrapped request element. Nothing is read from the reply. A call that returns normally is
        /// the only sign of success, and a SOAP fault comes back as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeleteSubscription", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSubscription(System.Guid subscriptionID) {
            this.Invoke("DeleteSubscription", new object[] {subscriptionID});
        }

        /// <summary>
        /// Takes no parameters, so Invoke gets an empty argument array and the wrapped request
        /// element has no children. The first reply value is then cast to the typed dataset, as in
        /// the other lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetAllPkiMethods", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetAllPkiMethods() {
            object[] results = this.Invoke("GetAllPkiMethods", new object[0]);
            // The return value is always at index 0 of results. The cast throws
            // InvalidCastException if the reply was read as some other type. A null reply value
            // comes back as null, so callers that read tables from it must check for that first.
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The name is sent unchanged: this proxy does no trimming, case folding or null check.
        /// Whatever an empty or odd name matches depends only on the service's own rules.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerByName", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerByName(string name) {
            object[] results = this.Invoke("GetConsumerByName", new object[] {name});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Takes the same consumer Guid as the ListItem variant after it. The two calls differ only
        /// in the operation name sent, so the two shapes of dataset are chosen purely by which
        /// method a caller invokes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerDeleteProfileByCreatedByConsumerID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerDeleteProfileByCreatedByConsumerID(System.Guid consumerID) {
            object[] results = this.Invoke("GetConsumerDeleteProfileByCreatedByConsumerID", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The ListItem form of the delete-profile lookup. The Guid goes out as the wrapped element
        /// named after the parameter, so renaming the parameter changes the request the service
        /// receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerDeleteProfileListItemByCreatedByConsumerID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerDeleteProfileListItemByCreatedByConsumerID(System.Guid consumerID) {
            // As in every method here, the first argument to Invoke repeats the method's own name.
            // Copying this block for a new operation without changing both names sends the old
            // operation.
            object[] results = this.Invoke("GetConsumerDeleteProfileListItemByCreatedByConsumerID", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Looks up by the category link's own Guid, not by a consumer. Passing a consumer ID here
        /// still sends a well-formed request, because every parameter in this class is a plain Guid
        /// and nothing tells the kinds apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID(System.Guid consumerOnEDocumentTemplateCategoryID) {
            object[] results = this.Invoke("GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID", new object[] {consumerOnEDocumentTemplateCategoryID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Takes the Guid of the consumer that created the category links, under the parameter name
        /// createdByConsumerID. That name, not consumerID, becomes the wrapped element name in the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerOnEDocumentTemplateCategory", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategory(System.Guid createdByConsumerID) {
            object[] results = this.Invoke("GetConsumerOnEDocumentTemplateCategory", new object[] {createdByConsumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The ListItem counterpart of GetConsumerOnEDocumentTemplateCategory, with the same
        /// createdByConsumerID parameter. Only the operation name decides which result shape comes
        /// back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerOnEDocumentTemplateCategoryListItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategoryListItem(System.Guid createdByConsumerID) {
            object[] results = this.Invoke("GetConsumerOnEDocumentTemplateCategoryListItem", new object[] {createdByConsumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Unlike most reads here, this returns its own response type instead of eDocumentDataSet.
        /// The cast at index 0 must therefore name ConsumerWithPostUrlResponse, or every call fails
        /// with InvalidCastException.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerWithPostUrl", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsumerWithPostUrlResponse GetConsumerWithPostUrl(System.Guid consumerID) {
            object[] results = this.Invoke("GetConsumerWithPostUrl", new object[] {consumerID});
            return ((ConsumerWithPostUrlResponse)(results[0]));
        }

        /// <summary>
        /// Filters by the creating consumer, sent as createdByConsumerID. A page that passes its
        /// own consumer's ID gets the consumers whose creator matches that ID, whatever the service
        /// takes that to mean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumers", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumers(System.Guid createdByConsumerID) {
            object[] results = this.Invoke("GetConsumers", new object[] {createdByConsumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// One of the request/response-object operations. All of its inputs travel inside the
        /// single GetCsvInstancesRequest, which goes out as one wrapped element. Adding a search
        /// field means changing that type, not this signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetCsvInstances", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCsvInstancesResponse GetCsvInstances(GetCsvInstancesRequest request) {
            object[] results = this.Invoke("GetCsvInstances", new object[] {request});
            // The reply is read as GetCsvInstancesResponse. A null request object is still placed
            // in the argument array, and how it is sent is left to the serializer.
            return ((GetCsvInstancesResponse)(results[0]));
        }

        /// <summary>
        /// A plain Guid lookup returning a dataset. The consumer ID is the only element, and the
        /// reply's first value is cast without further checks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetDestinationSystemByConsumerID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetDestinationSystemByConsumerID(System.Guid consumerID) {
            object[] results = this.Invoke("GetDestinationSystemByConsumerID", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Finds a template by the ID of one of its instances, not by the template's own ID. The
        /// next method takes the template ID instead, and the two must not be swapped, since both
        /// accept any Guid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateByEDocumentInstanceID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateByEDocumentInstanceID(System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("GetEDocumentTemplateByEDocumentInstanceID", new object[] {eDocumentInstanceID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The direct template lookup by template ID. It shares the reply handling of every dataset
        /// read in this class: the first value is cast, and a fault arrives as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetEDocumentTemplateByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists categories for one consumer. The consumer Guid is the only argument, so no paging
        /// or filtering can be asked for through this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateCategories", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateCategories(System.Guid consumerID) {
            object[] results = this.Invoke("GetEDocumentTemplateCategories", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Sends two values in order, for example a consumer Guid and true. That becomes the array
        /// {consumerID, true}, with the bool boxed, and the service gets two child elements.
        /// Swapping the order of the array breaks the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateListItems", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateListItems(System.Guid consumerID, bool includeSubTemplates) {
            object[] results = this.Invoke("GetEDocumentTemplateListItems", new object[] {consumerID, includeSubTemplates});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns the category links of a single template, found by its template ID. The reply is
        /// cast to eDocumentDataSet like the other lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Takes a consumer Guid and returns a dataset for that consumer's submitted-instance
        /// counts. Any counting happens on the service side, because this method only casts the
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateSubmittedInstanceCountListItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateSubmittedInstanceCountListItem(System.Guid consumerID) {
            object[] results = this.Invoke("GetEDocumentTemplateSubmittedInstanceCountListItem", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// One of the few calls that return a string instead of a dataset. The value at index 0 is
        /// cast to string, so a null reply gives null, not an empty string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateVersionXmlResponseExample", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEDocumentTemplateVersionXmlResponseExample(System.Guid eDocumentTemplateVersionID) {
            object[] results = this.Invoke("GetEDocumentTemplateVersionXmlResponseExample", new object[] {eDocumentTemplateVersionID});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Keyed by template ID, like GetLatestEDocumentTemplateVersion and
        /// GetCurrentEDocumentTemplateVersion further down. Each of the three sends the same single
        /// Guid and differs only in the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateVersionsByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateVersionsByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetEDocumentTemplateVersionsByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists templates for one consumer by its Guid. The reply arrives whole in one dataset;
        /// this proxy does no caching, so every call makes a new round trip.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplates", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplates(System.Guid consumerID) {
            object[] results = this.Invoke("GetEDocumentTemplates", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Looks up the executed process by instance ID. Like the other instance-keyed reads, it
        /// returns whatever dataset the service puts first in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetExecutedProcessByEDocumentInstanceID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetExecutedProcessByEDocumentInstanceID(System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("GetExecutedProcessByEDocumentInstanceID", new object[] {eDocumentInstanceID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists file system directories for a consumer. The single Guid argument and the cast at
        /// index 0 follow the same pattern as the other list calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetFileSystemDirectories", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetFileSystemDirectories(System.Guid consumerID) {
            object[] results = this.Invoke("GetFileSystemDirectories", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Fetches a single directory by its own ID. Passing a consumer ID by mistake compiles and
        /// sends a valid request, because the parameter is a plain Guid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetFileSystemDirectoryByFileSystemDirectoryID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetFileSystemDirectoryByFileSystemDirectoryID(System.Guid fileSystemDirectoryID) {
            object[] results = this.Invoke("GetFileSystemDirectoryByFileSystemDirectoryID", new object[] {fileSystemDirectoryID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns a string for the consumer, not a dataset. Any meaning of that string, such as a
        /// path, is not checked here: the cast is the only processing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetFileSystemDirectoryFolder", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFileSystemDirectoryFolder(System.Guid consumerID) {
            object[] results = this.Invoke("GetFileSystemDirectoryFolder", new object[] {consumerID});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Looks up one Blankett by its ID. The name is kept as the service declares it, because
        /// the operation name string must match exactly for the call to reach the right web method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetMimelioBlankettByMimelioBlankettID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetMimelioBlankettByMimelioBlankettID(System.Guid mimelioBlankettID) {
            object[] results = this.Invoke("GetMimelioBlankettByMimelioBlankettID", new object[] {mimelioBlankettID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists GetMimelioBlanketter entries for a consumer. The Guid is sent once and the dataset
        /// reply is cast without further checks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetMimelioBlanketter", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetMimelioBlanketter(System.Guid consumerID) {
            object[] results = this.Invoke("GetMimelioBlanketter", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The parameter is spelled subscriptionId with a lower-case d, unlike the ...ID names
        /// elsewhere. That spelling becomes the wrapped element name, so changing its case changes
        /// what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetPeriodsOnSubscriptionBySubscriptionId", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetPeriodsOnSubscriptionBySubscriptionId(System.Guid subscriptionId) {
            object[] results = this.Invoke("GetPeriodsOnSubscriptionBySubscriptionId", new object[] {subscriptionId});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Reads the PKI method links of one subscription. Together with GetAllPkiMethods, it gives
        /// pages both the full list and the subset for a subscription, each in its own dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetPkiMethodOnSubscriptionBySubscriptionID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetPkiMethodOnSubscriptionBySubscriptionID(System.Guid subscriptionID) {
            object[] results = this.Invoke("GetPkiMethodOnSubscriptionBySubscriptionID", new object[] {subscriptionID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// A single process lookup by process ID. The reply handling matches the other dataset
        /// reads: the cast is at index 0, and faults come back as exceptions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetProcessByProcessID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetProcessByProcessID(System.Guid processID) {
            object[] results = this.Invoke("GetProcessByProcessID", new object[] {processID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns the process links of a template, found by template ID. The single Guid is the
        /// only input.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetProcessOnEDocumentTemplateByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetProcessOnEDocumentTemplateByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetProcessOnEDocumentTemplateByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// The subscription-keyed counterpart of
        /// GetProcessOnEDocumentTemplateByEDocumentTemplateID. Both take one Guid and return a
        /// dataset, so only the method chosen decides which link set comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetProcessOnSubscriptionBySubscriptionID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetProcessOnSubscriptionBySubscriptionID(System.Guid subscriptionID) {
            object[] results = this.Invoke("GetProcessOnSubscriptionBySubscriptionID", new object[] {subscriptionID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists processes for a consumer. Each call is synchronous and blocks the calling page
        /// until the reply arrives or Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetProcesses", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetProcesses(System.Guid consumerID) {
            object[] results = this.Invoke("GetProcesses", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Fetches one ReadMore record by its ID and casts the first reply value to the typed
        /// dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetReadMoreByReadMoreID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetReadMoreByReadMoreID(System.Guid readMoreID) {
            object[] results = this.Invoke("GetReadMoreByReadMoreID", new object[] {readMoreID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists submitted instances for one template. Like the version list after it, it is keyed
        /// by template ID and returns a dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetSubmittedEDocumentInstanceListItemByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstanceListItemByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstanceListItemByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Lists submitted template versions for one template. The request is the same as in the
        /// method above except for the operation name sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetSubmittedEDocumentTemplateVersionListItemByEDocumentTemplateID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentTemplateVersionListItemByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetSubmittedEDocumentTemplateVersionListItemByEDocumentTemplateID", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Loads a single subscription by ID. The delete methods at the top of this class take the
        /// same kind of Guid, but they return nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetSubscriptionBySubscriptionID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscriptionBySubscriptionID(System.Guid subscriptionID) {
            object[] results = this.Invoke("GetSubscriptionBySubscriptionID", new object[] {subscriptionID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns the subscriptions a consumer created. The next method takes the same consumer
        /// Guid but sends a different operation name, so the two can yield different rows for the
        /// same ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetSubscriptionListItemsCreatedByConsumer", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscriptionListItemsCreatedByConsumer(System.Guid consumerID) {
            object[] results = this.Invoke("GetSubscriptionListItemsCreatedByConsumer", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns the subscriptions a consumer subscribes to. It is the counterpart of
        /// GetSubscriptionListItemsCreatedByConsumer, with the same single-Guid request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetSubscriptionListItemsSubscribedByConsumer", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscriptionListItemsSubscribedByConsumer(System.Guid consumerID) {
            object[] results = this.Invoke("GetSubscriptionListItemsSubscribedByConsumer", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Takes no arguments and returns a bool. The result comes back boxed in the reply array
        /// and is unboxed at index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/IsNewInstallation", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsNewInstallation() {
            object[] results = this.Invoke("IsNewInstallation", new object[0]);
            // The unboxing cast needs a boxed bool at index 0. A null there throws
            // NullReferenceException rather than reading as false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns a string for one consumer. As with the other string calls, a null reply stays
        /// null through the cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ReadResources", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReadResources(System.Guid consumerID) {
            object[] results = this.Invoke("ReadResources", new object[] {consumerID});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends a whole SearchInstanceRequest as one wrapped element and gets a
        /// SearchInstanceResult back. All filter fields live in the request type, not in this
        /// signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SearchInstance", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchInstanceResult SearchInstance(SearchInstanceRequest request) {
            object[] results = this.Invoke("SearchInstance", new object[] {request});
            return ((SearchInstanceResult)(results[0]));
        }

        /// <summary>
        /// Sends an array of search words as one parameter. The whole array travels in a single
        /// request, and the reply is cast to an array of SearchResult. An empty input array still
        /// makes a round trip.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SearchInstanceContent", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchResult[] SearchInstanceContent(SearchWord[] searchWords) {
            object[] results = this.Invoke("SearchInstanceContent", new object[] {searchWords});
            return ((SearchResult[])(results[0]));
        }

        /// <summary>
        /// Sends the whole dataset as the only argument and reads nothing back. Callers get no
        /// updated keys or result values from this method; they only learn whether it threw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/Update", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Update(eDocumentDataSet ds) {
            this.Invoke("Update", new object[] {ds});
        }

        /// <summary>
        /// The synchronous form of the zip code update. It blocks until the service replies, which
        /// is why the Begin/End pair below also exists.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/UpdateZipCodes", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateZipCodes(System.Guid consumerID) {
            this.Invoke("UpdateZipCodes", new object[] {consumerID});
        }

        /// <summary>
        /// Starts the same UpdateZipCodes operation without blocking. It has no attribute of its
        /// own: BeginInvoke uses the metadata of the UpdateZipCodes method through the shared name
        /// string. The callback runs when the reply arrives.
        /// </summary>
        public System.IAsyncResult BeginUpdateZipCodes(System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateZipCodes", new object[] {consumerID}, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult returned by BeginUpdateZipCodes. It waits if the call is
        /// still running, and it throws here any fault raised by the call, so skipping it hides
        /// failures.
        /// </summary>
        public void EndUpdateZipCodes(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Returns the latest version of a template. It sends the same template Guid as
        /// GetCurrentEDocumentTemplateVersion below, so only the operation name separates latest
        /// from current.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetLatestEDocumentTemplateVersion", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetLatestEDocumentTemplateVersion(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetLatestEDocumentTemplateVersion", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }

        /// <summary>
        /// Returns the current version by template ID. The reply handling is the same as for
        /// GetLatestEDocumentTemplateVersion.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetCurrentEDocumentTemplateVersion", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetCurrentEDocumentTemplateVersion(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetCurrentEDocumentTemplateVersion", new object[] {eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }


        // Operations of the second group.


        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ImportDataFromMimelio", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ImportDataFromMimelio() {
            // Takes no arguments and returns nothing, so the request carries only the operation
            // element. This synchronous form blocks until the service finishes.
            this.Invoke("ImportDataFromMimelio", new object[0]);
        }

        /// <summary>
        /// The non-blocking start of ImportDataFromMimelio. It passes an empty argument array and
        /// the caller's callback and state object through to BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginImportDataFromMimelio(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportDataFromMimelio", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Finishes the call that BeginImportDataFromMimelio started. It must receive that
        /// IAsyncResult, and it throws here any error that the import call produced.
        /// </summary>
        public void EndImportDataFromMimelio(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ExecuteAbortedInstance", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExecuteAbortedInstance(System.Guid abortedInstanceID) {
            // Sends the aborted instance's Guid and returns nothing. Whether the instance runs
            // again is reported only through the call completing normally or throwing.
            this.Invoke("ExecuteAbortedInstance", new object[] {abortedInstanceID});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetAbortedInstanceListItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetAbortedInstanceListItem(System.Guid eDocumentTemplateID, System.Guid consumerID, System.Guid invokerConsumerID) {
            // The three Guids go out in exactly this order: template, consumer, invoking consumer.
            // Because all three are Guid, swapping two at a call site still compiles and sends a
            // valid but different request.
            object[] results = this.Invoke("GetAbortedInstanceListItem", new object[] {eDocumentTemplateID, consumerID, invokerConsumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetAggregatedFlatXmlResponseAsString", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAggregatedFlatXmlResponseAsString(System.Guid eDocumentTemplateVersionID) {
            // Returns the flat XML as a single string for one template version. Large documents
            // arrive whole in memory; this proxy does no streaming.
            object[] results = this.Invoke("GetAggregatedFlatXmlResponseAsString", new object[] {eDocumentTemplateVersionID});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetAggregatedXSDAsString", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAggregatedXSDAsString(System.Guid eDocumentTemplateVersionID) {
            // Returns the aggregated XSD as a string, keyed by the same template-version Guid as
            // the two XML methods around it.
            object[] results = this.Invoke("GetAggregatedXSDAsString", new object[] {eDocumentTemplateVersionID});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetAggregatedXmlResponseAsString", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAggregatedXmlResponseAsString(System.Guid eDocumentTemplateVersionID) {
            // The non-flat counterpart of GetAggregatedFlatXmlResponseAsString. It sends the same
            // single version Guid and only the operation name differs.
            object[] results = this.Invoke("GetAggregatedXmlResponseAsString", new object[] {eDocumentTemplateVersionID});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumer", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumer(string username, string password) {
            // Sends the two strings in order, username first and password second, as wrapped
            // elements. The order of the array must match the parameter order.
            object[] results = this.Invoke("GetConsumer", new object[] {username, password});
            return ((eDocumentDataSet)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetConsumerByConsumerID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerByConsumerID(System.Guid consumerID) {
            // Looks up a consumer by its ID, in contrast to GetConsumer, which takes the two
            // strings. Both return an eDocumentDataSet.
            object[] results = this.Invoke("GetConsumerByConsumerID", new object[] {consumerID});
            return ((eDocumentDataSet)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetCustomerByCustomerID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetCustomerByCustomerID(System.Guid customerID) {
            // Looks up a customer, not a consumer, by its ID. The two Guid kinds cannot be told
            // apart at compile time, so passing the wrong one still sends a request.
            object[] results = this.Invoke("GetCustomerByCustomerID", new object[] {customerID});
            return ((eDocumentDataSet)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentInstancePdfResponseAsBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetEDocumentInstancePdfResponseAsBinary(System.Guid eDocumentInstanceID) {
            // The reply is cast straight to a byte array holding the PDF. The whole file is held
            // in memory, and a null reply stays null.
            object[] results = this.Invoke("GetEDocumentInstancePdfResponseAsBinary", new object[] {eDocumentInstanceID});
            return ((byte[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentInstanceFriendlyPdfResponseAsBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetEDocumentInstanceFriendlyPdfResponseAsBinary(System.Guid eDocumentInstanceID) {
            // Returns the friendly PDF as bytes for the same instance Guid. Only the operation
            // name separates it from GetEDocumentInstancePdfResponseAsBinary.
            object[] results = this.Invoke("GetEDocumentInstanceFriendlyPdfResponseAsBinary", new object[] {eDocumentInstanceID});
            return ((byte[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetInstanceXml", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceXmlResponse GetInstanceXml(GetInstanceXmlRequest request) {
            // Wraps its inputs in GetInstanceXmlRequest and reads the reply as
            // GetInstanceXmlResponse. The cast at index 0 must name that exact type.
            object[] results = this.Invoke("GetInstanceXml", new object[] {request});
            return ((GetInstanceXmlResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/UpdateReceiveData", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateReceiveDataResult[] UpdateReceiveData(System.Guid[] consumerIDs) {
            // Sends all consumer IDs in one request as a single array and returns one
            // UpdateReceiveDataResult array. How results line up with the IDs is not set by this
            // proxy.
            object[] results = this.Invoke("UpdateReceiveData", new object[] {consumerIDs});
            return ((UpdateReceiveDataResult[])(results[0]));
        }

    }
}
