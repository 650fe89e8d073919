using System;
using System.Collections;
using System.Web;
using eDocument.Model;
using Solnozo.Administrator.Common;

namespace Solnozo.Administrator
{
    /// <summary>
    /// The customer-admin pages' session state, under the keys of SessionKeys: the customer chosen
    /// in User/SelectCustomer and the template, subscription and field relation being edited.
    /// </summary>
    public static partial class SessionData
    {
        private static object Get(string key)
        {
            return HttpContext.Current.Session[key];
        }

        private static void Set(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        /// <summary>Forgets the customer and everything chosen under it.</summary>
        public static void Clear()
        {
            foreach (var key in new[] { SessionKeys.CONSUMER, SessionKeys.CATEGORYNAME, SessionKeys.CATEGORYID, SessionKeys.SUBSCRIPTIONID,
                SessionKeys.TEMPLATEID, SessionKeys.TEMPLATENAME, SessionKeys.FIELDRELATIONID, SessionKeys.FIELDRELATION,
                SessionKeys.INTEGRATIONITEMS, SessionKeys.CATEGORIESTEMPLATESDATASET, SessionKeys.XMLADAPTERS, SessionKeys.USESPECIFICSORTSEQUENCE })
            {
                HttpContext.Current.Session.Remove(key);
            }
        }

        public static Customer Consumer
        {
            get { return (Customer)Get(SessionKeys.CONSUMER); }
            set { Set(SessionKeys.CONSUMER, value); }
        }

        public static Guid ConsumerID
        {
            get { return Consumer != null ? Consumer.Id : Guid.Empty; }
        }

        public static string CategoryName
        {
            get { return (string)Get(SessionKeys.CATEGORYNAME); }
            set { Set(SessionKeys.CATEGORYNAME, value); }
        }

        public static Guid SubscriptionID
        {
            get { return Get(SessionKeys.SUBSCRIPTIONID) is Guid id ? id : Guid.Empty; }
            set { Set(SessionKeys.SUBSCRIPTIONID, value); }
        }

        public static Guid eDocumentTemplateID
        {
            get { return Get(SessionKeys.TEMPLATEID) is Guid id ? id : Guid.Empty; }
            set { Set(SessionKeys.TEMPLATEID, value); }
        }

        public static string eDocumentTemplateName
        {
            get { return (string)Get(SessionKeys.TEMPLATENAME); }
            set { Set(SessionKeys.TEMPLATENAME, value); }
        }

        /// <summary>The field relation's integration items that are inserted or updated on the next save.</summary>
        public static ArrayList IntegrationItems
        {
            get { return (ArrayList)Get(SessionKeys.INTEGRATIONITEMS); }
            set { Set(SessionKeys.INTEGRATIONITEMS, value); }
        }

        /// <summary>The field relation of the template whose integration items and XML adapters are being edited.</summary>
        public static global::eDocument.Controls.FieldRelations.FieldRelation FieldRelation
        {
            get { return (global::eDocument.Controls.FieldRelations.FieldRelation)Get(SessionKeys.FIELDRELATION); }
            set { Set(SessionKeys.FIELDRELATION, value); }
        }

        /// <summary>True while the items are kept in the sequence the administrator set: the sort
        /// links are disabled and the rows show their sequence columns.</summary>
        public static bool UseSpecificSortSequence
        {
            get { return Get(SessionKeys.USESPECIFICSORTSEQUENCE) is bool use && use; }
            set { Set(SessionKeys.USESPECIFICSORTSEQUENCE, value); }
        }

        public static ArrayList XmlAdapters
        {
            get { return (ArrayList)Get(SessionKeys.XMLADAPTERS); }
            set { Set(SessionKeys.XMLADAPTERS, value); }
        }
    }
}
