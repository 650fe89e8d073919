/*
 * Result types for the asynchronous calls of the core service client. Each operation has a
 * subclass that fixes its response type, while the shared base stores the raw results array and
 * hands out its first element as that type. Each instance is built from the results, any
 * exception, the cancelled flag and the caller's user state. Reading Result first rethrows a
 * failure or a cancellation, so handlers that check Error and Cancelled themselves can avoid the
 * exception.
 */
namespace eDocument.Core.Services.Service {
    using System;

    // The CompletedEventArgs of the CoreService client's asynchronous calls (the rest of ServiceSoapClient.cs).
    public abstract class CompletedEventArgs<TResponse> : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the raw return values in call order. Only index 0, the operation's return value,
        /// is ever read, and only after the failure check in Result.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// The exception, cancelled flag and user state go to AsyncCompletedEventArgs, which
        /// exposes them as Error, Cancelled and UserState. The results array is stored as given,
        /// with no checks.
        /// </summary>
        protected CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Result is not cached, so every read repeats the failure check.
        /// </summary>
        public TResponse Result {
            get {
                // RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when
                // the call failed, and an InvalidOperationException when it was cancelled. The
                // cast below is therefore reached only for a completed call.
                this.RaiseExceptionIfNecessary();
                // The cast must match what the operation returned; a subclass declared with
                // another type argument fails here with an InvalidCastException on its first read.
                return (TResponse)this.results[0];
            }
        }
    }

    /// <summary>
    /// SetXslParams completes with the shared Response type rather than an operation-specific one.
    /// </summary>
    public class SetXslParamsCompletedEventArgs : CompletedEventArgs<Response> {
        /// <summary>
        /// The constructors are internal, so only code in this assembly creates these arguments,
        /// while handlers anywhere can read them.
        /// </summary>
        internal SetXslParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class SetPrefillDataCompletedEventArgs : CompletedEventArgs<SetPrefillDataResponse> {
        internal SetPrefillDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class SetExternalReferenceCompletedEventArgs : CompletedEventArgs<SetExternalReferenceResponse> {
        internal SetExternalReferenceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class SearchInstanceContentCompletedEventArgs : CompletedEventArgs<SearchInstanceContentResponse> {
        internal SearchInstanceContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class PreviewCompletedEventArgs : CompletedEventArgs<PreviewResponse> {
        internal PreviewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetXslParamsCompletedEventArgs : CompletedEventArgs<GetXslParamsResponse> {
        internal GetXslParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetTemplatesCompletedEventArgs : CompletedEventArgs<GetTemplatesResponse> {
        internal GetTemplatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetTemplatePdfCompletedEventArgs : CompletedEventArgs<GetTemplatePdfResponse> {
        internal GetTemplatePdfCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetServerVersionCompletedEventArgs : CompletedEventArgs<GetServerVersionResponse> {
        internal GetServerVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstancesCompletedEventArgs : CompletedEventArgs<GetInstancesResponse> {
        internal GetInstancesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// As with every class here, the name is the operation name plus CompletedEventArgs, and the
    /// type argument is that operation's response.
    /// </summary>
    public class GetInstanceXmlCompletedEventArgs : CompletedEventArgs<GetInstanceXmlResponse> {
        internal GetInstanceXmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceSignObjectsCompletedEventArgs : CompletedEventArgs<GetInstanceSignObjectsResponse> {
        internal GetInstanceSignObjectsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstancePdfCompletedEventArgs : CompletedEventArgs<GetInstancePdfResponse> {
        internal GetInstancePdfCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceMetaCompletedEventArgs : CompletedEventArgs<GetInstanceMetaResponse> {
        internal GetInstanceMetaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceHtmlCompletedEventArgs : CompletedEventArgs<GetInstanceHtmlResponse> {
        internal GetInstanceHtmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceFriendlyPdfCompletedEventArgs : CompletedEventArgs<GetInstanceFriendlyPdfResponse> {
        internal GetInstanceFriendlyPdfCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceCompletedEventArgs : CompletedEventArgs<GetInstanceResponse> {
        internal GetInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetInstanceAttachmentCompletedEventArgs : CompletedEventArgs<GetInstanceAttachmentResponse> {
        internal GetInstanceAttachmentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetFlowRulesCompletedEventArgs : CompletedEventArgs<GetFlowRulesResponse> {
        internal GetFlowRulesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetFlowRuleCompletedEventArgs : CompletedEventArgs<GetFlowRuleResponse> {
        internal GetFlowRuleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetFlowEndpointsByFlowProcessCompletedEventArgs : CompletedEventArgs<GetFlowEndpointsByFlowProcessResponse> {
        internal GetFlowEndpointsByFlowProcessCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetFlowEndpointCompletedEventArgs : CompletedEventArgs<GetFlowEndpointResponse> {
        internal GetFlowEndpointCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetEDocumentTemplateCompletedEventArgs : CompletedEventArgs<GetEDocumentTemplateResponse> {
        internal GetEDocumentTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetConsumerContextCompletedEventArgs : CompletedEventArgs<GetConsumerContextResponse> {
        internal GetConsumerContextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetCategoriesCompletedEventArgs : CompletedEventArgs<GetCategoriesResponse> {
        internal GetCategoriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetActiveDirectoryUserPropertiesCompletedEventArgs : CompletedEventArgs<GetActiveDirectoryUserPropertiesResponse> {
        internal GetActiveDirectoryUserPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// The EnsureForm operation completes with EnsureTemplateResponse, so a response type here must
    /// be looked up rather than derived from the operation's name.
    /// </summary>
    public class EnsureFormCompletedEventArgs : CompletedEventArgs<EnsureTemplateResponse> {
        internal EnsureFormCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class DeleteSubmitUserDataCompletedEventArgs : CompletedEventArgs<DeleteSubmitUserDataResponse> {
        internal DeleteSubmitUserDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class DeleteInstanceCompletedEventArgs : CompletedEventArgs<DeleteInstanceResponse> {
        internal DeleteInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class ChangeInstanceOwnerCompletedEventArgs : CompletedEventArgs<ChangeInstanceOwnerResponse> {
        internal ChangeInstanceOwnerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// A new operation needs one more subclass of the same shape: its name, its response type as
    /// the argument, and the four-argument internal constructor passing straight to the base.
    /// </summary>
    public class AuthenticateConsumerCompletedEventArgs : CompletedEventArgs<AuthenticateConsumerResponse> {
        internal AuthenticateConsumerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
