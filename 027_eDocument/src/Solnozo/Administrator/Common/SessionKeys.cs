using System;

namespace Solnozo.Administrator.Common
{
    /// <summary>
    /// Utility class that contains the strings that are used by ASP.NET applications as session keys.
    /// </summary>
    sealed class SessionKeys
    {
        /// <summary>
        /// Private constructor, to prevent creation of instances of this class.
        /// </summary>
        private SessionKeys()
        {
        }

        /// <summary>
        /// Consumer.
        /// </summary>
        public const String CONSUMER = "__consumer";

        /// <summary>
        /// Index page.
        /// </summary>
        public const String INDEXPAGE = "__ixpg";

        /// <summary>
        /// Category name.
        /// </summary>
        public const String CATEGORYNAME = "__ctgnm";

        /// <summary>
        /// Category id.
        /// </summary>
        public const String CATEGORYID = "__ctgid";

        /// <summary>
        /// Subscription id.
        /// </summary>
        public const String SUBSCRIPTIONID = "__subid";

        /// <summary>
        /// Template id.
        /// </summary>
        public const String TEMPLATEID = "__tmpltid";

        /// <summary>
        /// FieldRelation id.
        /// </summary>
        public const String FIELDRELATIONID = "__fldrelid";

        /// <summary>
        /// Template name.
        /// </summary>
        public const String TEMPLATENAME = "__tmpltnm";
        
        /// <summary>
        /// Field relation.
        /// </summary>
        public const String FIELDRELATION = "__fldrel";

        /// <summary>
        /// Integration items that are to be inserted/updated in database on next save.
        /// </summary>
        public const String INTEGRATIONITEMS = "__intgitms";

        /// <summary>
        /// Dataset used in frmEditCategory page.
        /// </summary>
        public const String CATEGORIESTEMPLATESDATASET = "__cattempsds";

        /// <summary>
        /// XmlAdapters used in frmEditCategory page.
        /// </summary>
        public const String XMLADAPTERS = "__xmladpts";

        /// <summary>
        /// Whether the field relation's items keep the administrator's sequence.
        /// </summary>
        public const String USESPECIFICSORTSEQUENCE = "__usesrtseq";
    }
}
