/*
 * Defines the completion callbacks and typed result carriers for a service client's asynchronous
 * calls. When a call finishes, its handler receives either plain AsyncCompletedEventArgs, for
 * calls that return nothing, or a subclass of CompletedEventArgs<TResult>. That subclass keeps the
 * raw object array of results and exposes its first element cast to the declared type. Reading
 * Result first rethrows any stored error or cancellation, so handlers check Error and Cancelled
 * before reading it. Each subclass only fixes TResult and has an internal constructor, so
 * instances are created only inside this assembly.
 */
namespace eDocument.Consumer.Service {
    using System;
    using System.ComponentModel;

    // The completion delegates and event arguments of the ConsumerService client's asynchronous calls
    // (the rest of Reference.cs).
    public abstract class CompletedEventArgs<TResult> : AsyncCompletedEventArgs {
        /// <summary>
        /// Raw return values of the finished call. Only element 0 is ever read, and the array
        /// reference is stored, not copied.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// The base class exposes the exception, the flag and the token as Error, Cancelled and
        /// UserState. When exception is non-null or cancelled is true, the array is never indexed,
        /// because Result throws first.
        /// </summary>
        protected CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Typed view of the call's single return value; every derived class below inherits it
        /// unchanged and differs only in TResult.
        /// </summary>
        public TResult Result {
            get {
                // Throws InvalidOperationException if the call was cancelled, or
                // TargetInvocationException wrapping Error if it failed, so the real cause reaches
                // the reader instead of an index or cast error on the results array.
                this.RaiseExceptionIfNecessary();
                // Unboxing cast of element 0. For a reference type such as string or
                // eDocumentDataSet, a null element yields null. For a value type such as bool or
                // Guid, a null element throws NullReferenceException and a mismatched type throws
                // InvalidCastException. Example: results {true} with TResult bool returns true,
                // while an empty array throws IndexOutOfRangeException.
                return (TResult)this.results[0];
            }
        }
    }

    /// <summary>
    /// Calls that return nothing use plain AsyncCompletedEventArgs, so the handler only learns
    /// whether the call failed or was cancelled and which UserState started it.
    /// </summary>
    public delegate void UpdatevlaRenInstanceStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Each saved-instance query variant gets its own delegate and args type, so a handler written
    /// for the username lookup cannot be attached to the namespace lookup.
    /// </summary>
    public delegate void GetSavedEDocumentInstancesByUsernameCompletedEventHandler(object sender, GetSavedEDocumentInstancesByUsernameCompletedEventArgs e);
    public delegate void GetSavedEDocumentInstancesByNamespaceCompletedEventHandler(object sender, GetSavedEDocumentInstancesByNamespaceCompletedEventArgs e);
    public delegate void GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventHandler(object sender, GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs e);
    public delegate void GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventHandler(object sender, GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs e);
    public delegate void GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventHandler(object sender, GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs e);
    /// <summary>
    /// Like the submitted-instance delete, and unlike the other deletes further down, this one
    /// carries a bool result read through the args class below.
    /// </summary>
    public delegate void DeleteSavedEDocumentInstanceCompletedEventHandler(object sender, DeleteSavedEDocumentInstanceCompletedEventArgs e);
    /// <summary>
    /// The same five query variants as the saved-instance group, but for submitted instances: by
    /// username, by namespace, by both, by either, or by both plus consumer ID.
    /// </summary>
    public delegate void GetSubmittedEDocumentInstancesByUsernameCompletedEventHandler(object sender, GetSubmittedEDocumentInstancesByUsernameCompletedEventArgs e);
    public delegate void GetSubmittedEDocumentInstancesByNamespaceCompletedEventHandler(object sender, GetSubmittedEDocumentInstancesByNamespaceCompletedEventArgs e);
    public delegate void GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventHandler(object sender, GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs e);
    public delegate void GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventHandler(object sender, GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs e);
    public delegate void GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventHandler(object sender, GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs e);
    public delegate void DeleteSubmittedEDocumentInstanceCompletedEventHandler(object sender, DeleteSubmittedEDocumentInstanceCompletedEventArgs e);
    /// <summary>
    /// Looks up one instance by its reference number; the reference-number lookup further down goes
    /// the opposite way.
    /// </summary>
    public delegate void GetEdocumentInstanceByReferenceNumberCompletedEventHandler(object sender, GetEdocumentInstanceByReferenceNumberCompletedEventArgs e);
    /// <summary>
    /// These three lookups all start from an instance ID. Their args classes below return a string
    /// name, a Guid template ID and a string reference number.
    /// </summary>
    public delegate void GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventHandler(object sender, GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventArgs e);
    public delegate void GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventHandler(object sender, GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventArgs e);
    public delegate void GetReferenceNumberByEdocumentInstanceIDCompletedEventHandler(object sender, GetReferenceNumberByEdocumentInstanceIDCompletedEventArgs e);
    /// <summary>
    /// The three published-template queries differ only in filter: none, category ID or category
    /// code. All return eDocumentDataSet.
    /// </summary>
    public delegate void GetPublishedEDocumentTemplatesCompletedEventHandler(object sender, GetPublishedEDocumentTemplatesCompletedEventArgs e);
    public delegate void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventHandler(object sender, GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventArgs e);
    public delegate void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventHandler(object sender, GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventArgs e);
    /// <summary>
    /// Read and write pair: the read returns a dataset, while the update returns nothing and uses
    /// plain AsyncCompletedEventArgs.
    /// </summary>
    public delegate void GetSubscriptionCompletedEventHandler(object sender, GetSubscriptionCompletedEventArgs e);
    public delegate void UpdateSubscriptionCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Subscribed-template queries narrow step by step: unfiltered, then by consumer ID, then by
    /// consumer ID plus category ID.
    /// </summary>
    public delegate void GetSubscribedEDocumentTemplatesCompletedEventHandler(object sender, GetSubscribedEDocumentTemplatesCompletedEventArgs e);
    public delegate void GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventHandler(object sender, GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventArgs e);
    public delegate void GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventHandler(object sender, GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventArgs e);
    /// <summary>
    /// All five category and list-item queries return eDocumentDataSet, so handlers read tables
    /// rather than a typed array.
    /// </summary>
    public delegate void GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventHandler(object sender, GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventArgs e);
    public delegate void GetEDocumentTemplateCategoriesCompletedEventHandler(object sender, GetEDocumentTemplateCategoriesCompletedEventArgs e);
    public delegate void GetEDocumentTemplateCategoriesAndTemplatesCompletedEventHandler(object sender, GetEDocumentTemplateCategoriesAndTemplatesCompletedEventArgs e);
    public delegate void GetEDocumentTemplateCategoriesByConsumerIDCompletedEventHandler(object sender, GetEDocumentTemplateCategoriesByConsumerIDCompletedEventArgs e);
    public delegate void GetEDocumentTemplateListItemsCompletedEventHandler(object sender, GetEDocumentTemplateListItemsCompletedEventArgs e);
    /// <summary>
    /// Of this update, the get and the delete, only the get returns data.
    /// </summary>
    public delegate void UpdateKommuneSkjemaCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventHandler(object sender, GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventArgs e);
    public delegate void DeleteKommuneSkjemaCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// The only callback here whose result is a raw byte array.
    /// </summary>
    public delegate void GetEDocumentByEDocumentTemplateIDCompletedEventHandler(object sender, GetEDocumentByEDocumentTemplateIDCompletedEventArgs e);
    public delegate void GetProcessByConsumerIDCompletedEventHandler(object sender, GetProcessByConsumerIDCompletedEventArgs e);
    /// <summary>
    /// Read, update and delete for one consumer-category link; only the read carries a result.
    /// </summary>
    public delegate void GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventHandler(object sender, GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventArgs e);
    public delegate void UpdateConsumerOnEDocumentTemplateCategoryCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DeleteConsumerOnEDocumentTemplateCategoryCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Read-more links: the read and the add are keyed by subscription ID, while update and delete
    /// are keyed by read-more ID; only the read returns data.
    /// </summary>
    public delegate void GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventHandler(object sender, GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventArgs e);
    public delegate void AddReadMoreLinkBySubscriptionIDCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateReadMoreLinkByReadMoreIDCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DeleteReadMoreLinkByReadMoreIDCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Return URLs exist at two levels, per subscription and per consumer, each with a dataset read
    /// and an update that returns nothing.
    /// </summary>
    public delegate void GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventHandler(object sender, GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventArgs e);
    public delegate void UpdateReturnUrlOnSubscriptionCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetReturnUrlOnConsumerByConsumerIDCompletedEventHandler(object sender, GetReturnUrlOnConsumerByConsumerIDCompletedEventArgs e);
    public delegate void UpdateReturnUrlOnConsumerCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetFieldRelationsByEDocumentTemplateIDCompletedEventHandler(object sender, GetFieldRelationsByEDocumentTemplateIDCompletedEventArgs e);
    /// <summary>
    /// Duplicating field values reports only completion, error or cancellation.
    /// </summary>
    public delegate void DuplicateFieldValuesCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// All six write operations on integration items and XML adapters return nothing, so their
    /// handlers share the plain AsyncCompletedEventArgs signature.
    /// </summary>
    public delegate void CreateIntegrationItemCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateIntegrationItemCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateXmlAdapterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DeleteIntegrationItemCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DeleteXmlAdapterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CreateXmlIntegrationAdapterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// The matching reads return typed arrays rather than a dataset: IntegrationItem[] for both
    /// item queries, the second narrowed by a parent key value ID, and XmlAdapter[] for adapters.
    /// </summary>
    public delegate void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventHandler(object sender, GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventArgs e);
    public delegate void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventHandler(object sender, GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventArgs e);
    public delegate void GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventHandler(object sender, GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventArgs e);
    /// <summary>
    /// The submit-user read returns a dataset; its create and delete return nothing.
    /// </summary>
    public delegate void GetSubmitUserCompletedEventHandler(object sender, GetSubmitUserCompletedEventArgs e);
    public delegate void CreateSubmitUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DeleteSubmituserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <summary>
    /// Result unboxes a bool, so a successful call with a missing or null first element throws
    /// instead of giving false.
    /// </summary>
    public class DeleteSavedEDocumentInstanceCompletedEventArgs : CompletedEventArgs<bool> {
        internal DeleteSavedEDocumentInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class DeleteSubmittedEDocumentInstanceCompletedEventArgs : CompletedEventArgs<bool> {
        internal DeleteSubmittedEDocumentInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Returns the consumer-category link as an eDocumentDataSet; a null first element gives a null
    /// Result.
    /// </summary>
    public class GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Result is the received byte array itself, so a change made by one handler is seen by every
    /// other handler reading the same args.
    /// </summary>
    public class GetEDocumentByEDocumentTemplateIDCompletedEventArgs : CompletedEventArgs<byte[]> {
        internal GetEDocumentByEDocumentTemplateIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// This class and the next four differ only in name; each fixes TResult to eDocumentDataSet for
    /// one category or list-item query.
    /// </summary>
    public class GetEDocumentTemplateCategoriesCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetEDocumentTemplateCategoriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetEDocumentTemplateCategoriesAndTemplatesCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetEDocumentTemplateCategoriesAndTemplatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetEDocumentTemplateCategoriesByConsumerIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetEDocumentTemplateCategoriesByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetEDocumentTemplateListItemsCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetEDocumentTemplateListItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Guid is a value type, so a null first element throws on read instead of yielding Guid.Empty.
    /// </summary>
    public class GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventArgs : CompletedEventArgs<System.Guid> {
        internal GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// String result; a null element passes through as null.
    /// </summary>
    public class GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventArgs : CompletedEventArgs<string> {
        internal GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetFieldRelationsByEDocumentTemplateIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetFieldRelationsByEDocumentTemplateIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// An empty array is a valid result, while a null first element gives null, so handlers check
    /// both.
    /// </summary>
    public class GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventArgs : CompletedEventArgs<IntegrationItem[]> {
        internal GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventArgs : CompletedEventArgs<IntegrationItem[]> {
        internal GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetProcessByConsumerIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetProcessByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// This class and the next two have the same shape; they exist so each published-template
    /// delegate has its own parameter type.
    /// </summary>
    public class GetPublishedEDocumentTemplatesCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetPublishedEDocumentTemplatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Returns the reference number as a string; null passes through unchanged.
    /// </summary>
    public class GetReferenceNumberByEdocumentInstanceIDCompletedEventArgs : CompletedEventArgs<string> {
        internal GetReferenceNumberByEdocumentInstanceIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetReturnUrlOnConsumerByConsumerIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetReturnUrlOnConsumerByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// The submit user arrives as a dataset, not a typed object.
    /// </summary>
    public class GetSubmitUserCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetSubmitUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSubscribedEDocumentTemplatesCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetSubscribedEDocumentTemplatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSubscriptionCompletedEventArgs : CompletedEventArgs<eDocumentDataSet> {
        internal GetSubscriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Returns the XmlAdapter array as received, with the same empty-versus-null distinction as the
    /// integration-item results.
    /// </summary>
    public class GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventArgs : CompletedEventArgs<XmlAdapter[]> {
        internal GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
