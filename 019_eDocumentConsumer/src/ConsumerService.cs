/*
 * Forwards consumer-side operations to a remote consumer web service through a generated proxy.
 * Each public method of ConsumerService gets a freshly configured proxy from
 * ServiceLocator.GetService, may check its arguments, and then passes them on, returning the
 * remote dataset, row, array or byte result. ServiceLocator builds that proxy from application
 * settings: the configured server URL with a fixed service path appended, plus a timeout. The
 * facade has no fields, so calls need no set order and share nothing but the settings. Where
 * guards exist, they reject Guid.Empty identifiers and null or empty item arrays before any
 * network request is made.
 */
namespace eDocument.Consumer 
{
    using System;
    using System.Web;
    using System.Data;
    using eDocument.Consumer.Service;

    /// <summary>
    /// Summary description for ConsumerService
    /// </summary>
    public class ConsumerService
    {
        /// <summary>
        /// Henter EDocumentTemplateCategory på baggrund af EDocumentTemplateCategory
        /// </summary>
        /// <param name="categoryID"></param>
        /// <returns>EDocumentTemplateCategory</returns>
        public eDocumentDataSet GetEDocumentTemplateCategoryByEDocumentTemplateCategory(System.Guid categoryID)
        {
            // A new proxy is built on each call and dropped when the method returns, so no proxy
            // instance is shared between calls or threads by this class.
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // Unlike most later methods, categoryID is not checked here, so Guid.Empty is sent to
            // the remote service as-is.
            return consumerService.GetEDocumentTemplateCategoryByEDocumentTemplateCategory(categoryID);
        }

        /// <summary>
        /// Henter skabeloner tilgængelige for den angivne forbruger (og evt. sub-forbrugere).
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="includeChildConsumers"></param>
        /// <returns></returns>
        public eDocumentDataSet GetEDocumentTemplateCategoriesAndTemplates(Guid consumerID, bool includeChildConsumers)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The includeChildConsumers flag is only forwarded; which child consumers are included
            // is decided by the remote service.
            return consumerService.GetEDocumentTemplateCategoriesAndTemplates(consumerID, includeChildConsumers);
        }

        /// <summary>
        /// Returns true if the string is not null or empty or only contains whitespace characters.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool HasValue(string val)
        {
            // The null test runs first and short-circuits, so Trim is never called on null.
            // Trimming makes whitespace-only input count as empty: null gives false, "   " gives
            // false, and " a " gives true.
            bool hasValue = (val != null && val.Trim() != string.Empty);
            return hasValue;
        }

        /// <summary>
        /// The form object is forwarded without a null check or any field validation on this side.
        /// </summary>
        public void UpdateKommuneSkjema(KommuneSkjema skjema)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.UpdateKommuneSkjema(skjema);
        }

        /// <summary>
        /// Neither identifier is checked against Guid.Empty here; the dataset comes back exactly as
        /// the service returns it.
        /// </summary>
        public eDocumentDataSet GetKommuneSkjemaByConsumerIDAndCategoryID(Guid consumerID, Guid categoryID)
        {
            Service.ConsumerService service = ServiceLocator.GetService();
            return service.GetKommuneSkjemaByConsumerIDAndCategoryID(consumerID, categoryID);
        }

        /// <summary>
        /// Deletion is keyed only by the form's identifier, and that identifier is passed on
        /// unchecked.
        /// </summary>
        public void DeleteKommuneSkjema(Guid kommuneSkjemaID)
        {
            Service.ConsumerService service = ServiceLocator.GetService();
            service.DeleteKommuneSkjema(kommuneSkjemaID);
        }

        /// <summary>
        /// The method returns a single row, taken from the first row of the Subscription table in
        /// the returned dataset.
        /// </summary>
        public eDocumentDataSet.SubscriptionRow GetSubscription(System.Guid subscriptionId)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // If the service returns no subscription rows, indexing row 0 throws
            // IndexOutOfRangeException instead of returning null.
            return consumerService.GetSubscription(subscriptionId).Subscription[0];
        }

        public void UpdateSubscription(string username, string password, eDocumentDataSet.SubscriptionRow subscription)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The row itself is not sent. The method sends the whole eDocumentDataSet that owns
            // the row, reached through Table.DataSet, so every other table and row in that dataset
            // goes along with it. If the owning dataset is not an eDocumentDataSet, the "as" cast
            // yields null and null is forwarded.
            consumerService.UpdateSubscription(username, password, subscription.Table.DataSet as eDocumentDataSet);
        }

        /// <summary>
        /// Retrieve an eDocument for a template.
        /// </summary>
        /// <param name="eDocumentTemplateID"></param>
        /// <remarks>The consumer credentials are fetched from the ConfigurationSettings</remarks>
        /// <returns></returns>
        public byte[] GetEDocumentByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            // An empty template id is treated as missing. The one-argument ArgumentNullException
            // constructor takes a parameter name, so this whole message text ends up in ParamName.
            if (eDocumentTemplateID == Guid.Empty)
            {
                throw new ArgumentNullException("Error in eDocument.Consumer.ConsumerService.GetEDocumentByEDocumentTemplateID(): " + 
                    "Argument eDocumentTemplateID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();

            // The credentials come from application settings rather than from the caller. Every
            // caller therefore fetches the document as the same configured consumer, and the raw
            // bytes are returned unchanged.
            return consumerService.GetEDocumentByEDocumentTemplateID(
                eDocument.Core.Services.Properties.Settings.Default.ConsumerUsername,
                eDocument.Core.Services.Properties.Settings.Default.ConsumerPassword,
                eDocumentTemplateID);
        }

        /// <summary>
        /// Opretter eller opdaterer forbrugerspecifikke egenskaber på en kategori.
        /// </summary>
        /// <param name="consumerID">Forbruger</param>
        /// <param name="eDocumentTemplateCategoryID">Kategori</param>
        /// <param name="caption">Specifik titel på kategorien</param>
        /// <param name="comment">Specifik forklarende tekst</param>
        /// <param name="imageUrl">Specifik billed-URL</param>
        public void UpdateConsumerOnEDocumentTemplateCategory(Guid consumerID, Guid eDocumentTemplateCategoryID,
            string caption, string comment, string imageUrl)
        {
            // The checks run in order, so when both ids are empty the exception reports
            // consumerID. These checks run before the proxy is built, so no request is sent.
            if (consumerID == Guid.Empty)
            {
                throw new ArgumentNullException("consumerID", "Error in eDocument.Consumer.ConsumerService.GetConsumerOnEDocumentTemplateCategory(): " +
                    "Argument consumerID cannot be Guid.Empty.");
            }
            if (eDocumentTemplateCategoryID == Guid.Empty)
            {
                throw new ArgumentNullException("eDocumentTemplateCategoryID", "Error in eDocument.Consumer.ConsumerService.GetConsumerOnEDocumentTemplateCategory(): " +
                    "Argument eDocumentTemplateCategoryID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The caption, comment and imageUrl values are not validated. Null or empty strings
            // are passed through, and their meaning is left to the service.
            consumerService.UpdateConsumerOnEDocumentTemplateCategory(consumerID, eDocumentTemplateCategoryID, caption, comment, 
                imageUrl);
        }

        /// <summary>
        /// Sletter forbrugerspecifikke egenskaber på en kategori.
        /// </summary>
        /// <param name="consumerID">Forbruger</param>
        /// <param name="eDocumentTemplateCategoryID">Kategori</param>
        public void DeleteConsumerOnEDocumentTemplateCategory(Guid consumerID, Guid eDocumentTemplateCategoryID)
        {
            // These are the same two checks, in the same order, as in
            // UpdateConsumerOnEDocumentTemplateCategory, so an empty consumerID is reported before
            // an empty category id.
            if (consumerID == Guid.Empty)
            {
                throw new ArgumentNullException("consumerID", "Error in eDocument.Consumer.ConsumerService.GetConsumerOnEDocumentTemplateCategory(): " +
                    "Argument consumerID cannot be Guid.Empty.");
            }
            if (eDocumentTemplateCategoryID == Guid.Empty)
            {
                throw new ArgumentNullException("eDocumentTemplateCategoryID", "Error in eDocument.Consumer.ConsumerService.GetConsumerOnEDocumentTemplateCategory(): " +
                    "Argument eDocumentTemplateCategoryID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.DeleteConsumerOnEDocumentTemplateCategory(consumerID, eDocumentTemplateCategoryID);
        }

        public eDocumentDataSet GetReadMoreOnSubscriptionListItemBySubscriptionID(System.Guid subscriptionID)
        {
            // An empty subscription id is rejected locally instead of producing a remote call that
            // is bound to fail.
            if (subscriptionID == Guid.Empty)
            {
                throw new ArgumentNullException("subscriptionID", "Error in eDocument.Consumer.ConsumerService.GetReadMoreOnSubscriptionListItemBySubscriptionID(): " +
                    "Argument subscriptionID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetReadMoreOnSubscriptionListItemBySubscriptionID(subscriptionID);
        }

        public void AddReadMoreLink(System.Guid subscriptionID, System.Guid createdByConsumerID, string caption, string url, int sequence)
        {
            // Both the subscription id and the creating consumer id must be non-empty. Caption,
            // url and sequence are passed unchecked, and sequence may be any int, including zero
            // or a negative value.
            if (subscriptionID == Guid.Empty)
            {
                throw new ArgumentNullException("subscriptionID", "Error in eDocument.Consumer.ConsumerService.AddReadMoreLink(): " +
                    "Argument subscriptionID cannot be Guid.Empty.");
            }
            if (createdByConsumerID == Guid.Empty)
            {
                throw new ArgumentNullException("createdByConsumerID", "Error in eDocument.Consumer.ConsumerService.AddReadMoreLink(): " +
                    "Argument createdByConsumerID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The call maps onto the service operation that adds the link keyed by subscription
            // id.
            consumerService.AddReadMoreLinkBySubscriptionID(subscriptionID, createdByConsumerID, caption, url, sequence);
        }

        public void UpdateReadMoreLink(System.Guid readMoreID, System.Guid subscriptionID, string caption, string url, int sequence)
        {
            // Only readMoreID is checked. subscriptionID may be Guid.Empty and is still forwarded
            // to the service.
            if (readMoreID == Guid.Empty)
            {
                throw new ArgumentNullException("readMoreID", "Error in eDocument.Consumer.ConsumerService.UpdateReadMoreLink(): " +
                    "Argument readMoreID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The link to change is chosen by readMoreID. The subscription id, caption, url and
            // sequence are sent as its new values for the service to apply.
            consumerService.UpdateReadMoreLinkByReadMoreID(readMoreID, subscriptionID, caption, url, sequence);
        }

        public void DeleteReadMoreLink(System.Guid readMoreID, System.Guid subscriptionID)
        {
            // As in the update, only readMoreID is required here, and subscriptionID is forwarded
            // unchecked.
            if (readMoreID == Guid.Empty)
            {
                throw new ArgumentNullException("readMoreID", "Error in eDocument.Consumer.ConsumerService.UpdateReadMoreLink(): " +
                    "Argument readMoreID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.DeleteReadMoreLinkByReadMoreID(readMoreID, subscriptionID);
        }

        public eDocumentDataSet GetReturnUrlOnSubscriptionBySubscriptionID(System.Guid subscriptionID)
        {
            // The guard runs before the proxy is created, so an empty id never causes a network
            // request.
            if (subscriptionID == Guid.Empty)
            {
                throw new ArgumentNullException("subscriptionID", "Error in eDocument.Consumer.ConsumerService.GetReturnUrlOnSubscriptionBySubscriptionID(): " +
                    "Argument subscriptionID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetReturnUrlOnSubscriptionBySubscriptionID(subscriptionID);
        }

        public void UpdateReturnUrlOnSubscription(System.Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl)
        {
            // Only the id is checked. sendUrl, abortUrl and saveUrl may be null or empty, and they
            // are passed on as they are.
            if (subscriptionID == Guid.Empty)
            {
                throw new ArgumentNullException("subscriptionID", "Error in eDocument.Consumer.ConsumerService.UpdateReturnUrlOnSubscription(): " +
                    "Argument subscriptionID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.UpdateReturnUrlOnSubscription(subscriptionID, sendUrl, abortUrl, saveUrl);
        }

        public eDocumentDataSet GetReturnUrlOnConsumerByConsumerID(System.Guid consumerID)
        {
            // This is the consumer-level counterpart of the subscription return-URL lookup, with
            // the same empty-id guard.
            if (consumerID == Guid.Empty)
            {
                throw new ArgumentNullException("consumerID", "Error in eDocument.Consumer.ConsumerService.GetReturnUrlOnConsumerByConsumerID(): " +
                    "Argument consumerID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetReturnUrlOnConsumerByConsumerID(consumerID);
        }

        public void UpdateReturnUrlOnConsumer(System.Guid consumerID, string sendUrl, string abortUrl, string saveUrl)
        {
            // The consumer id must be non-empty, while the three URLs are forwarded without
            // checks.
            if (consumerID == Guid.Empty)
            {
                throw new ArgumentNullException("consumerID", "Error in eDocument.Consumer.ConsumerService.UpdateReturnUrlOnConsumer(): " +
                    "Argument consumerID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.UpdateReturnUrlOnConsumer(consumerID, sendUrl, abortUrl, saveUrl);
        }

        public eDocumentDataSet GetFieldRelations(System.Guid eDocumentTemplateID)
        {
            // An empty template id is rejected before the lookup is sent.
            if (eDocumentTemplateID == Guid.Empty)
            {
                throw new ArgumentNullException("eDocumentTemplateID", "Error in eDocument.Consumer.ConsumerService.GetFieldRelations(): " +
                    "Argument eDocumentTemplateID cannot be Guid.Empty.");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            // The method maps onto the service operation keyed by template id, and the returned
            // dataset is passed back as-is.
            return consumerService.GetFieldRelationsByEDocumentTemplateID(eDocumentTemplateID);
        }

        public void DuplicateFieldValues(DuplicateFieldValuesRequest request)
        {
            // Only a null request is rejected. Unlike the integration-item methods, its contents
            // are not inspected here.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.DuplicateFieldValues(request);
        }

        public void CreateIntegrationItem(CreateIntegrationItemRequest request)
        {
            // There are three checks in sequence: a null request, a null IntegrationItem array,
            // and an empty array. For example, a request whose IntegrationItem is a zero-length
            // array passes the first two checks and fails the third with ArgumentException, whose
            // ParamName is "request". Null elements inside a non-empty array are not checked.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            if (request.IntegrationItem == null)
            {
                throw new ArgumentException("request.IntegrationItem cannot be null.", "request");
            }
            if (request.IntegrationItem.Length == 0)
            {
                throw new ArgumentException("request.IntegrationItem contains no items.", "request");
            }
            // The proxy is created only after all three checks pass.
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.CreateIntegrationItem(request);
        }

        public void UpdateIntegrationItem(UpdateIntegrationItemRequest request)
        {
            // These are the same three guards, in the same order, as in CreateIntegrationItem. An
            // update therefore needs at least one item.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            if (request.IntegrationItem == null)
            {
                throw new ArgumentException("request.IntegrationItem cannot be null.", "request");
            }
            if (request.IntegrationItem.Length == 0)
            {
                throw new ArgumentException("request.IntegrationItem contains no items.", "request");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.UpdateIntegrationItem(request);
        }

        /// <summary>
        /// No guards apply here, so a null request reaches the proxy call.
        /// </summary>
        public void UpdateXmlAdapter(UpdateXmlAdapterRequest request)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.UpdateXmlAdapter(request);
        }

        public void DeleteIntegrationItem(DeleteIntegrationItemRequest request)
        {
            // These are the same three guards as for create and update, so a delete must name at
            // least one item.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            if (request.IntegrationItem == null)
            {
                throw new ArgumentException("request.IntegrationItem cannot be null.", "request");
            }
            if (request.IntegrationItem.Length == 0)
            {
                throw new ArgumentException("request.IntegrationItem contains no items.", "request");
            }
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.DeleteIntegrationItem(request);
        }

        /// <summary>
        /// No guards apply here either, so the request is forwarded exactly as given.
        /// </summary>
        public void DeleteXmlAdapter(DeleteXmlAdapterRequest request)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.DeleteXmlAdapter(request);
        }

        /// <summary>
        /// The dataset is forwarded whole. Whatever tables and rows it holds are sent to the
        /// service.
        /// </summary>
        public void CreateXmlIntegrationAdapter(eDocumentDataSet ds)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            consumerService.CreateXmlIntegrationAdapter(ds);
        }

        /// <summary>
        /// Neither argument is checked. An empty id or a null name goes to the service unchanged.
        /// </summary>
        public IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetIntegrationItemsBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName);
        }

        /// <summary>
        /// This overload calls a different remote operation, which also filters by parent key value
        /// id. Passing Guid.Empty as the parent id is not blocked here.
        /// </summary>
        public IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(subscriptionID, fieldRelationName, parentKeyValueID);
        }

        /// <summary>
        /// This method returns the adapter array from the service directly and applies no guards.
        /// </summary>
        public XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName)
        {
            Service.ConsumerService consumerService = ServiceLocator.GetService();
            return consumerService.GetXmlAdaptersBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName);
        }
    }

    /// <summary>
    /// Build WebService-object based on configuration data.
    /// </summary>
    internal class ServiceLocator
    {
        /// <summary>
        /// The factory should not be constructed!
        /// </summary>
        private ServiceLocator() { }

        /// <summary>
        /// Construct a WebService-object.
        /// </summary>
        /// <returns>Object configured to send document</returns>
        public static Service.ConsumerService GetService()
        {
            // A new proxy object is created on every call. Settings are read at that moment, and
            // the instance is configured before it is returned.
            Service.ConsumerService consumerService = new Service.ConsumerService();
            // The fixed path is appended to the configured base, so a base of "base" yields
            // "base/Services/ConsumerService.asmx". A base ending in a slash would produce a
            // double slash in the path.
            consumerService.Url = eDocument.Core.Services.Properties.Settings.Default.eDocumentServerUrl + "/Services/ConsumerService.asmx";
            // The timeout value is read as milliseconds and applies to each request made through
            // this proxy instance.
            consumerService.Timeout = eDocument.Core.Services.Properties.Settings.Default.eDocumentServerTimeoutMilliseconds;

            return consumerService;
        }
    }
}
