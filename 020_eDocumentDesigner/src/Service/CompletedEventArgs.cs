using System;
using System.ComponentModel;

namespace eDocument.Designer.Service
{
    /// <summary>The outcome of DesignerService.AuthenticateConsumerAsync.</summary>
    public class AuthenticateConsumerCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal AuthenticateConsumerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public AuthenticateConsumerResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (AuthenticateConsumerResponse)results[0];
            }
        }
    }

    /// <summary>The outcome of DesignerService.GetCustomersForUserAsync.</summary>
    public class GetCustomersForUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetCustomersForUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public GetCustomersForUserResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetCustomersForUserResponse)results[0];
            }
        }
    }

    /// <summary>The outcome of DesignerService.GetCategoriesAsync.</summary>
    public class GetCategoriesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetCategoriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public GetCategoriesResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetCategoriesResponse)results[0];
            }
        }
    }

    /// <summary>The outcome of DesignerService.GetTemplatesAsync.</summary>
    public class GetTemplatesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetTemplatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public GetTemplatesResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetTemplatesResponse)results[0];
            }
        }
    }

    /// <summary>The outcome of DesignerService.GetBoxesAsync.</summary>
    public class GetBoxesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetBoxesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public GetBoxesResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetBoxesResponse)results[0];
            }
        }
    }

    /// <summary>The outcome of DesignerService.GetServerVersionAsync.</summary>
    public class GetServerVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetServerVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>The server's answer; throws the call's error when it failed.</summary>
        public GetServerVersionResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (GetServerVersionResponse)results[0];
            }
        }
    }
}
