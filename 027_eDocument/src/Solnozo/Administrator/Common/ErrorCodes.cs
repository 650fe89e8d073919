using System.Linq;

namespace Solnozo.Administrator.Common {
    /// <summary>
    /// Set of error codes that resembles a specific page, code area, etc.
    /// </summary>
    sealed class ErrorCodes2
    {
        /// <summary>
        /// Private constructor keeps the class from being instantiated, since it only holds
        /// constants.
        /// </summary>
        private ErrorCodes2()
        {
            ;
        }

        /// <summary>
        /// Configuration error.
        /// </summary>
        public const string ERRORCODE2_CONFIGURATIONERROR = "[ERR2=22000]";   
        #region [Login related]
        /// <summary>
        /// Raised when a consumer login fails; the text carries the bracketed code so it can be
        /// found in logs and messages.
        /// </summary>
        public const string ERRORCODE2_LOGIN_CONSUMERLOGINFAILED = "[ERR2=22001]";      
        #endregion

        #region [Select category related]
        /// <summary>
        /// Failed to display categories.
        /// </summary>
        public const string ERRORCODE2_SELECTCATEOGYRY_FAILEDTODISPLAYCATEGORIES = "[ERR2=22002]";
        /// <summary>
        /// Raised when a click on a category in the category list fails.
        /// </summary>
        public const string ERRORCODE2_SELECTCATEOGYRY_CATEGORYCLICKEVENTERROR = "[ERR2=22003]";
        #endregion

        #region [Show category related]
        /// <summary>
        /// Failed to load category.
        /// </summary>
        public const string ERRORCODE2_SHOWCATEOGYRY_LOADERROR = "[ERR2=22004]";
        #endregion

        #region [Edit categories page related]
        /// <summary>
        /// Cannot find category.
        /// </summary>
        public const string ERRORCODE2_EDITCATEOGYRY_CANNOTFINDCATEGORY = "[ERR2=22005]";

        /// <summary>
        /// Failed to load category.
        /// </summary>
        public const string ERRORCODE2_EDITCATEOGYRY_LOADERROR = "[ERR2=22006]";

        /// <summary>
        /// Failed to reset category.
        /// </summary>
        public const string ERRORCODE2_EDITCATEOGYRY_RESETCATEGORYERROR = "[ERR2=22007]";

        /// <summary>
        /// Failed to save category.
        /// </summary>
        public const string ERRORCODE2_EDITCATEOGYRY_SAVECATEGORYERROR = "[ERR2=22008]";
        #endregion

        #region [Calling link page]
        /// <summary>
        /// Failed to load link.
        /// </summary>
        public const string ERRORCODE2_READMORE_LOADERROR = "[ERR2=22009]";

        /// <summary>
        /// Missing consumers subscription id.
        /// </summary>
        public const string ERRORCODE2_READMORE_MISSINGSUBSCRIPTIONID = "[ERR2=22010]";

        /// <summary>
        /// Failed to save calling link.
        /// </summary>
        public const string ERRORCODE2_READMORE_SAVELINKERROR = "[ERR2=22011]";

        /// <summary>
        /// Failed to update calling link.
        /// </summary>
        public const string ERRORCODE2_READMORE_UPDATELINKERROR = "[ERR2=22012]";

        /// <summary>
        /// Failed to delete calling link.
        /// </summary>
        public const string ERRORCODE2_READMORE_DELETELINKERROR = "[ERR2=22013]";
        #endregion

        #region [Select field relation]
        /// <summary>
        /// Failed to load field relations.
        /// </summary>
        public const string ERRORCODE2_SELECTFIELDRELATION_LOADERROR = "[ERR2=22014]";

        /// <summary>
        /// No field relations to load.
        /// </summary>
        public const string ERRORCODE2_SELECTFIELDRELATION_NOFIELDRELATIONS = "[ERR2=22015]";
        #endregion

        #region [Show field relation]
        /// <summary>
        /// Failed to load field relations.
        /// </summary>
        public const string ERRORCODE2_SHOWFIELDRELATION_LOADERROR = "[ERR2=22016]";

        /// <summary>
        /// No field relation with the given name found.
        /// </summary>
        public const string ERRORCODE2_SHOWFIELDRELATION_NOFIELDRELATIONWITHGIVENNAMEFOUND = "[ERR2=22017]";

        /// <summary>
        /// Field relation has no key field.
        /// </summary>
        public const string ERRORCODE2_SHOWFIELDRELATION_FIELDRELATIONHASNOKEYFIELD = "[ERR2=22018]";

        /// <summary>
        /// Dependent field collection contains nulls.
        /// </summary>
        public const string ERRORCODE2_SHOWFIELDRELATION_DEPENDENTFIELDCOLLECTIONCONTAINSNULLS = "[ERR2=22020]";

        /// <summary>
        /// Dependent field has no field.
        /// </summary>
        public const string ERRORCODE2_SHOWFIELDRELATION_DEPENDENTFIELDHASNOFIELD = "[ERR2=22020]";
        #endregion

        #region [Field relation fetch xml]
        /// <summary>
        /// Failed to load fetch xml from integration item.
        /// </summary>
        public const string ERRORCODE2_FIELDRELATIONFETCHXML_LOADERROR = "[ERR2=22021]";

        /// <summary>
        /// Failed to create an integration item.
        /// </summary>
        public const string ERRORCODE2_CREATEITEMCONTROL_FAILEDTOCREATEINTEGRATIONITEM = "[ERR2=22022]";

        /// <summary>
        /// Failed to update an integration item.
        /// </summary>
        public const string ERRORCODE2_CREATEITEMCONTROL_FAILEDTOUPDATEINTEGRATIONITEM = "[ERR2=22023]";

        /// <summary>
        /// Failed to create data set.
        /// </summary>
        public const string ERRORCODE2_FIELDRELATIONFETCHXML_CREATEERROR = "[ERR2=22024]";
        #endregion

        #region [Return url on consumers subscription]
        /// <summary>
        /// No consumer current subscription.
        /// </summary>
        public const string ERRORCODE2_RETURNURLONSUBSCRIPTION_MISSINGSUBSCRIPTIONID = "[ERR2=22025]";

        /// <summary>
        /// Failed to load current return URL.
        /// </summary>
        public const string ERRORCODE2_RETURNURLONSUBSCRIPTION_LOADERROR = "[ERR2=22026]";

        /// <summary>
        /// Failed to save return URL on subscription.
        /// </summary>
        public const string ERRORCODE2_RETURNURLONSUBSCRIPTION_SAVERETURNURLERROR = "[ERR2=22027]";
        #endregion

        #region [Edit consumer profile]
        /// <summary>
        /// Missing consumer id.
        /// </summary>
        public const string ERRORCODE2_EDITCONSUMERPROFILE_MISSINGCONSUMERID = "[ERR2=22028]";

        /// <summary>
        /// Failed to load consumer profile.
        /// </summary>
        public const string ERRORCODE2_EDITCONSUMERPROFILE_LOADERROR = "[ERR2=22029]";

        /// <summary>
        /// Failed to save consumer profile.
        /// </summary>
        public const string ERRORCODE2_EDITCONSUMERPROFILE_SAVERETURNURLERROR = "[ERR2=22030]";
        #endregion
        

        /// <summary>
        /// Fallback code for page errors that have no specific code of their own.
        /// </summary>
        public const string ERRORCODE2_GENERIC = "[ERR2=22099]";
    }

    /// <summary>
    /// Set of error codes that resembles a specific place in a code or algorithm.
    /// </summary>
    sealed class ErrorCodes3
    {
        /// <summary>
        /// Private constructor keeps the class from being instantiated, since it only holds
        /// constants.
        /// </summary>
        private ErrorCodes3()
        {
            ;
        }

        /// <summary>
        /// General error code (no specific algorithm or code within this class).
        /// </summary>
        public const string ERRORCODE3_GENERIC = "[ERR3=33000]";

        /// <summary>
        /// GUID in wrong format.
        /// </summary>
        public const string ERRORCODE3_INVALIDGUIDFORMAT = "[ERR3=33001]";

        #region [Security class errors - 33000-34999]
        /// <summary>
        /// Serialization error.
        /// </summary>
        public const string ERRORCODE3_SERIALIZATIONERROR = "[ERR3=33002]";

        /// <summary>
        /// Invalid username/password.
        /// </summary>
        public const string ERRORCODE3_INVALIDUSERNAMEPASSWORD = "[ERR3=33003]";

        /// <summary>
        /// XPath query returned no results.
        /// </summary>
        public const string ERRORCODE3_NOITEMSFORXPATH = "[ERR3=33004]";

        /// <summary>
        /// XPath query returned no key value.
        /// </summary>
        public const string ERRORCODE3_NOKEYVALUEFORXPATH = "[ERR3=33005]";

        /// <summary>
        /// A dependent values is missing for at least one xpath.
        /// </summary>
        public const string ERRORCODE3_MISSINGSINGLEDEPENDENTVALUEFORXPATH = "[ERR3=33006]";

        /// <summary>
        /// All dependent values are missing.
        /// </summary>
        public const string ERRORCODE3_MISSINGALLDEPENDENTVALUEFORXPATH = "[ERR3=33007]";
        #endregion
    }
}
