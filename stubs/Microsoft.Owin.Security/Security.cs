// Stand-in for Microsoft.Owin.Security: options and notifications of the authentication
// middleware, and the application's default sign-in type.
using System;
using Microsoft.Owin;
using Microsoft.Owin.Security.Provider;
using Owin;

namespace Microsoft.Owin.Security
{
    public abstract class AuthenticationOptions
    {
        protected AuthenticationOptions(string authenticationType)
        {
            AuthenticationType = authenticationType;
        }

        public string AuthenticationType { get; set; }
    }
}

namespace Microsoft.Owin.Security.Provider
{
    public abstract class BaseContext<TOptions>
    {
        protected BaseContext(IOwinContext context, TOptions options)
        {
            OwinContext = context;
            Options = options;
        }

        public IOwinContext OwinContext { get; }
        public IOwinRequest Request => OwinContext.Request;
        public IOwinResponse Response => OwinContext.Response;
        public TOptions Options { get; }
    }
}

namespace Microsoft.Owin.Security.Notifications
{
    public class BaseNotification<TOptions> : BaseContext<TOptions>
    {
        protected BaseNotification(IOwinContext context, TOptions options) : base(context, options)
        {
        }

        /// <summary>
        /// True once a handler has answered the request itself.
        /// </summary>
        public bool HandledResponse { get; private set; }

        public void HandleResponse()
        {
            HandledResponse = true;
        }
    }

    public class AuthenticationFailedNotification<TMessage, TOptions> : BaseNotification<TOptions>
    {
        public AuthenticationFailedNotification(IOwinContext context, TOptions options) : base(context, options)
        {
        }

        public Exception Exception { get; set; }
        public TMessage ProtocolMessage { get; set; }
    }
}

namespace Owin
{
    public static class AppBuilderSecurityExtensions
    {
        private const string DefaultSignInAsAuthenticationTypeKey = "SecurityConstants.DefaultSignInAsAuthenticationType";

        public static void SetDefaultSignInAsAuthenticationType(this IAppBuilder app, string authenticationType)
        {
            app.Properties[DefaultSignInAsAuthenticationTypeKey] = authenticationType;
        }

        public static string GetDefaultSignInAsAuthenticationType(this IAppBuilder app)
        {
            // An unset or non-string value gives null here; Katana's version throws
            // InvalidOperationException when no default sign-in type has been set.
            return app.Properties.TryGetValue(DefaultSignInAsAuthenticationTypeKey, out var value) ? value as string : null;
        }
    }
}
