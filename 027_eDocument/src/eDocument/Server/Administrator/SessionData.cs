/*
 * Typed static wrappers over the current request's ASP.NET session. Every accessor goes through
 * HttpContext.Current.Session, so they work only inside a request that has session state. When a
 * key is missing, getters return a default: null, Guid.Empty, "" or false. Reset clears only the
 * consumer, the administrator id and the consumer and Azure AD login flags.
 * IsAdministratorLoggedIn and the template, adapter, field and user ids stay in the session.
 */
using System;
using eDocument.Model;
using System.Web;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator
{
public class SessionData
{
    /// <summary>
    /// The private constructor blocks instances, since all state lives in the session.
    /// </summary>
    private SessionData() { }
    public static void Reset()
    {
        CurrentConsumer = null;
        CurrentAdministratorId = null;
        IsConsumerLoggedIn = false;
        IsAzureAdLoggedIn = false;
    }

    public static Guid? CurrentAdministratorId
    {
        get
        {
            object o = HttpContext.Current.Session[Constants.KEY_CURRENT_ADMINISTRATOR];
            // The cast unboxes the stored value, so a value of another type under this key throws
            // InvalidCastException.
            return o != null ? (Guid?) o : null;
        }
        set { HttpContext.Current.Session[Constants.KEY_CURRENT_ADMINISTRATOR] = value; }
    }

    public static Guid CurrentEDocumentTemplateID
    {
        get
        {
            object o = HttpContext.Current.Session["CurrentEDocumentTemplateID"];
            return o != null ? (Guid) o : Guid.Empty;
        }
        set { HttpContext.Current.Session["CurrentEDocumentTemplateID"] = value; }
    }

    public static Guid CurrentDataAdapterID
    {
        get
        {
            object o = HttpContext.Current.Session["CurrentDataAdapterID"];
            return o != null ? (Guid)o : Guid.Empty;
        }
        set { HttpContext.Current.Session["CurrentDataAdapterID"] = value; }
    }

    public static string CurrentFieldID
    {
        get
        {
            object o = HttpContext.Current.Session["CurrentFieldID"];
            // Returns an empty string rather than null when nothing is stored, so callers can use
            // the result without a null check.
            return o != null ? (string)o : "";
        }
        set { HttpContext.Current.Session["CurrentFieldID"] = value; }
    }
    public static Guid CurrentIntegrationFieldID
    {
        get
        {
            object o = HttpContext.Current.Session["CurrentIntegrationFieldID"];
            return o != null ? (Guid)o : Guid.Empty;
        }
        set { HttpContext.Current.Session["CurrentIntegrationFieldID"] = value; }
    }

    public static Guid CurrentUser
    {
        get
        {
            object o = HttpContext.Current.Session["CurrentUser"];
            return o != null ? (Guid)o : Guid.Empty;
        }
        set { HttpContext.Current.Session["CurrentUser"] = value; }
    }
    public static Customer CurrentConsumer
    {
        get
        {
            object o = HttpContext.Current.Session[Constants.KEY_CURRENT_CONSUMER];
            return o != null ? (Customer)o : null;
        }
        set { HttpContext.Current.Session[Constants.KEY_CURRENT_CONSUMER] = value; }
    }

    public static bool IsConsumerLoggedIn
    {
        get
        {
            object o = HttpContext.Current.Session[Constants.KEY_IS_CONSUMER_LOGGED_IN];
            // Convert.ToBoolean accepts a stored bool or a string such as "True", so either form
            // reads correctly.
            return o != null ? Convert.ToBoolean(o) : false;
        }
        set { HttpContext.Current.Session[Constants.KEY_IS_CONSUMER_LOGGED_IN] = value; }
    }

    public static bool IsAdministratorLoggedIn
    {
        get
        {
            object o = HttpContext.Current.Session[Constants.KEY_IS_ADMINISTRATOR_LOGGED_IN];
            return o != null ? Convert.ToBoolean(o) : false;
        }
        set { HttpContext.Current.Session[Constants.KEY_IS_ADMINISTRATOR_LOGGED_IN] = value; }
    }

    /// <summary>
    /// Derived rather than stored: it returns the session consumer's Id, or Guid.Empty when there
    /// is no consumer. Each reference to CurrentConsumer does a separate session lookup.
    /// </summary>
    public static Guid ConsumerID
    {
        get
        {
            Guid result = Guid.Empty;
            if (CurrentConsumer != null)
            {
                result = CurrentConsumer.Id;
            }
            return result;
        }
    }

    public static bool IsAzureAdLoggedIn
    {
        get
        {
            object o = HttpContext.Current.Session["IsAzureAdLoggedIn"];
            return o != null ? Convert.ToBoolean(o) : false;
        }
        set { HttpContext.Current.Session["IsAzureAdLoggedIn"] = value; }
    }
}
}
