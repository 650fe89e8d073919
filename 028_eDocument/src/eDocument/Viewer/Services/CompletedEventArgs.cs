/*
 * Hands the outcome of each asynchronous service call to its completion handler. A generic base
 * keeps the raw result array beside the error, cancellation flag and caller state that
 * AsyncCompletedEventArgs stores, and each subclass only fixes the response type of one operation.
 * Handlers read Result, which first rethrows a failure or cancellation and only then casts the
 * first array element to that response type.
 */
namespace eDocument.Viewer.Services {
    using System;

    // The CompletedEventArgs of the ViewerService client's asynchronous calls (the rest of Reference.cs).
    public abstract class CompletedEventArgs<TResponse> : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the raw call results; only index 0 is ever read, and only by Result.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// Error, cancellation and user state go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState; only the result array is kept here.
        /// </summary>
        protected CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public TResponse Result {
            get {
                // Throws before the array is touched: TargetInvocationException wrapping Error
                // when the call failed, or InvalidOperationException when it was cancelled, so a
                // handler must check Error and Cancelled first or catch these.
                this.RaiseExceptionIfNecessary();
                // The cast is checked only at run time: a first element of another type throws
                // InvalidCastException, and a null element gives a null response.
                return (TResponse)this.results[0];
            }
        }
    }

    /// <summary>
    /// Each subclass binds one operation to its response type; the internal constructors mean only
    /// code in this assembly creates them.
    /// </summary>
    public class SaveInstanceCompletedEventArgs : CompletedEventArgs<SavevlaRenInstanceResponse> {
        internal SaveInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class CopyInstanceCompletedEventArgs : CompletedEventArgs<CopyInstanceResponse> {
        internal CopyInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetConsumerContextCompletedEventArgs : CompletedEventArgs<GetConsumerContextResponse> {
        internal GetConsumerContextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetTemplateCompletedEventArgs : CompletedEventArgs<GetEDocumentTemplateResponse> {
        internal GetTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetPrefillDataCompletedEventArgs : CompletedEventArgs<GetPrefillDataResponse> {
        internal GetPrefillDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class ResumeInstanceCompletedEventArgs : CompletedEventArgs<ResumevlaRenInstanceResponse> {
        internal ResumeInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class SubmitInstanceCompletedEventArgs : CompletedEventArgs<SubmitEDocumentInstanceResponse> {
        internal SubmitInstanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class SaveAttachmentCompletedEventArgs : CompletedEventArgs<SaveAttachmentResponse> {
        internal SaveAttachmentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetZipCodesCompletedEventArgs : CompletedEventArgs<GetZipCodesResponse> {
        internal GetZipCodesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSubscriptionContextCompletedEventArgs : CompletedEventArgs<GetSubscriptionContextResponse> {
        internal GetSubscriptionContextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class PreviewTemplateCompletedEventArgs : CompletedEventArgs<PreviewEDocumentTemplateResponse> {
        internal PreviewTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetDevicesForTemplateCompletedEventArgs : CompletedEventArgs<GetDevicesForTemplateResponse> {
        internal GetDevicesForTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
