/*
 * Keeps the XML layout of the model in one place: element names, plus XPath strings composed from
 * them at compile time. Every XPath that starts with // is absolute and matches a Model element at
 * any depth, while the last three are relative and must be evaluated against a node already
 * selected. Renaming any value changes which elements existing XML documents match, since XML and
 * XPath names are case-sensitive.
 */
namespace eDocument.Core.Model.Common
{
    /// <summary>
    /// Constants for internal model usage.
    /// </summary>
    internal sealed class Constants
    {
        #region XML Element Names

        /// <summary>
        /// Root of each model; every absolute XPath below begins with //Model.
        /// </summary>
        public const string XMLELEMENTNAME_MODEL = "Model";
        /// <summary>
        /// Container for the META_* names below; their XPaths place each of them directly under
        /// Meta.
        /// </summary>
        public const string XMLELEMENTNAME_META = "Meta";
        public const string XMLELEMENTNAME_META_INITIALIZEDON = "InitializedOn";
        public const string XMLELEMENTNAME_META_EDOCUMENTINSTANCEID = "eDocumentInstanceID";
        public const string XMLELEMENTNAME_META_REFERENCENUMBER = "ReferenceNumber";
        public const string XMLELEMENTNAME_META_TASKID = "TaskID";
        public const string XMLELEMENTNAME_META_ISREADONLY = "IsReadOnly";
        public const string XMLELEMENTNAME_META_SOURCE = "Source";
        public const string XMLELEMENTNAME_META_TEMPLATEID = "eDocumentTemplateID";
        public const string XMLELEMENTNAME_META_TEMPLATEVERSIONID = "eDocumentTemplateVersionID";
        public const string XMLELEMENTNAME_META_CONSUMERID = "ConsumerID";
        public const string XMLELEMENTNAME_META_MODELIMPLEMENTATION = "ModelImplementation";
        public const string XMLELEMENTNAME_META_VIEWERURL = "ViewerUrl";
        public const string XMLELEMENTNAME_META_TEMPLATEREPOSITORYURL = "TemplateRepositoryUrl";
        public const string XMLELEMENTNAME_META_UNSPECIFIEDFIELDVALUE = "UnspecifiedFieldValue";
        public const string XMLELEMENTNAME_META_SUBMITTEDON = "SubmittedOn";
        public const string XMLELEMENTNAME_META_AUTOSAVEID = "AutosaveId";
        public const string XMLELEMENTNAME_META_SENTTOSIGNINGON = "SentToSigningOn";
        public const string XMLELEMENTNAME_META_TEMPLATEVERSIONNUMBER = "eDocumentTemplateVersionNumber";
        /// <summary>
        /// SubmituserUsername and SubmituserNamespace are sibling elements under Meta, with a
        /// lowercase u inside the name; documents must match this exact case.
        /// </summary>
        public const string XMLELEMENTNAME_META_SUBMITUSER_USERNAME = "SubmituserUsername";
        public const string XMLELEMENTNAME_META_SUBMITUSER_NAMESPACE = "SubmituserNamespace";
        /// <summary>
        /// The three AuthInfo names are separate elements directly under Meta and are not children
        /// of an AuthInfo element, as their XPaths show.
        /// </summary>
        public const string XMLELEMENTNAME_META_AUTHINFO_ID = "AuthInfoId";
        public const string XMLELEMENTNAME_META_AUTHINFO_SECURITYLEVEL = "AuthInfoSecurityLevel";
        public const string XMLELEMENTNAME_META_AUTHINFO_SESSIONID = "AuthInfoSessionId";
        public const string XMLELEMENTNAME_META_TEMPLATENAME = "eDocumentTemplateName";
        public const string XMLELEMENTNAME_META_FORMID = "FormID";
        public const string XMLELEMENTNAME_META_SHORTNAME = "Shortname";
        public const string XMLELEMENTNAME_META_DEVICENAME = "DeviceName";
        /// <summary>
        /// These three culture elements and the plain Culture element below each have their own
        /// XPath under Meta.
        /// </summary>
        public const string XMLELEMENTNAME_META_PREFERREDUICULTURE = "PreferredUICulture";
        public const string XMLELEMENTNAME_META_EFFECTIVEUICULTURE = "EffectiveUICulture";
        public const string XMLELEMENTNAME_META_APPLIEDUICULTURE = "AppliedUICulture";
        public const string XMLELEMENTNAME_META_CONTAINSPAYABLEFIELDS = "ContainsPayableFields";
        public const string XMLELEMENTNAME_META_INITIALCOPY = "InitialCopy";
        public const string XMLELEMENTNAME_META_CULTURE = "Culture";
        public const string XMLELEMENTNAME_META_CUSTOM = "Custom";
        /// <summary>
        /// Same text as XMLELEMENTNAME_VALUE, so both constants name an element called Value.
        /// </summary>
        public const string XMLELEMENTNAME_META_CUSTOM_VALUE = "Value";
        public const string XMLELEMENTNAME_META_ENCRYPTION = "Encryption";
        /// <summary>
        /// Encryption has an XPath below, but Mode, KeyId and Key do not, so a lookup for them has
        /// to start from a node of its own, such as the one XPATH_META_ENCRYPTION selects.
        /// </summary>
        public const string XMLELEMENTNAME_META_ENCRYPTION_MODE = "Mode";
        public const string XMLELEMENTNAME_META_ENCRYPTION_KEYID = "KeyId";
        public const string XMLELEMENTNAME_META_ENCRYPTION_KEY = "Key";
        public const string XMLELEMENTNAME_META_PERIODONSUBSCRIPTIONID = "PeriodOnSubscriptionId";
        /// <summary>
        /// Fields holds the Field entries; XPATH_FIELD selects every Field child of Fields under
        /// any Model.
        /// </summary>
        public const string XMLELEMENTNAME_FIELDS = "Fields";
        public const string XMLELEMENTNAME_FIELD = "Field";
        /// <summary>
        /// Id and OuterGuid are combined only in the relative path XPATH_OUTERGUID below.
        /// </summary>
        public const string XMLELEMENTNAME_ID = "Id";
        public const string XMLELEMENTNAME_OUTERGUID = "OuterGuid";
        public const string XMLELEMENTNAME_VALUE = "Value";
        public const string XMLELEMENTNAME_LOCK = "Lock";
        /// <summary>
        /// The element X sits directly under Model, as XPATH_ENCRYPTEDMODEL shows.
        /// </summary>
        public const string XMLELEMENTNAME_ENCRYPTEDMODEL = "X";

        #endregion XML Element Names

        #region XML XPATHs

        /// <summary>
        /// Built by constant folding: "//" + "Model" + "/" + "X" gives //Model/X. Because every
        /// piece is a const, the result is a compile-time constant that can be used in attributes
        /// and switch labels.
        /// </summary>
        public const string XPATH_ENCRYPTEDMODEL = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_ENCRYPTEDMODEL;
        /// <summary>
        /// Resolves to //Model/Fields/Field and returns one node per Field element; a document with
        /// two Model elements would return the fields of both.
        /// </summary>
        public const string XPATH_FIELD = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_FIELDS + "/" + XMLELEMENTNAME_FIELD;
        /// <summary>
        /// Selects the Fields container itself rather than its Field children.
        /// </summary>
        public const string XPATH_FIELDS = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_FIELDS;
        /// <summary>
        /// Each META path follows the pattern //Model/Meta/&lt;name&gt;, for example
        /// //Model/Meta/InitializedOn here. A missing element gives an empty node set, not an
        /// error.
        /// </summary>
        public const string XPATH_META_INITIALIZEDON = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_INITIALIZEDON;
        public const string XPATH_META_EDOCUMENTINSTANCEID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_EDOCUMENTINSTANCEID;
        /// <summary>
        /// These paths follow a different order from the element names above, which has no effect
        /// because each one is used by name.
        /// </summary>
        public const string XPATH_META_AUTOSAVEID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_AUTOSAVEID;
        public const string XPATH_META_REFERENCENUMBER = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_REFERENCENUMBER;
        public const string XPATH_META_CONTAINSPAYABLEFIELDS = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_CONTAINSPAYABLEFIELDS;
        public const string XPATH_META_INITIALCOPY = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_INITIALCOPY;
        public const string XPATH_META_TASKID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TASKID;
        public const string XPATH_META_ISREADONLY = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_ISREADONLY;
        public const string XPATH_META_SOURCE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SOURCE;
        public const string XPATH_META_TEMPLATEID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TEMPLATEID;
        public const string XPATH_META_TEMPLATEVERSIONID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TEMPLATEVERSIONID;
        public const string XPATH_META_CONSUMERID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_CONSUMERID;
        public const string XPATH_META_VIEWERURL = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_VIEWERURL;
        public const string XPATH_META_TEMPLATEREPOSITORYURL = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TEMPLATEREPOSITORYURL;
        public const string XPATH_META_UNSPECIFIEDFIELDVALUE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_UNSPECIFIEDFIELDVALUE;
        public const string XPATH_META_SUBMITTEDON = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SUBMITTEDON;
        public const string XPATH_META_SENTTOSIGNINGON = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SENTTOSIGNINGON;
        public const string XPATH_META_TEMPLATEVERSIONNUMBER = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TEMPLATEVERSIONNUMBER;
        public const string XPATH_META_SUBMITUSER_USERNAME = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SUBMITUSER_USERNAME;
        public const string XPATH_META_SUBMITUSER_NAMESPACE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SUBMITUSER_NAMESPACE;
        public const string XPATH_META_AUTHINFO_ID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_AUTHINFO_ID;
        public const string XPATH_META_AUTHINFO_SECURITYLEVEL = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_AUTHINFO_SECURITYLEVEL;
        public const string XPATH_META_AUTHINFO_SESSIONID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_AUTHINFO_SESSIONID;
        public const string XPATH_META_TEMPLATENAME = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_TEMPLATENAME;
        public const string XPATH_META_FORMID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_FORMID;
        public const string XPATH_META_SHORTNAME = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_SHORTNAME;
        public const string XPATH_META_DEVICENAME = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_DEVICENAME;
        public const string XPATH_META_PREFERREDUICULTURE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_PREFERREDUICULTURE;
        public const string XPATH_META_EFFECTIVEUICULTURE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_EFFECTIVEUICULTURE;
        public const string XPATH_META_APPLIEDUICULTURE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_APPLIEDUICULTURE;
        public const string XPATH_META_CULTURE = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_CULTURE;
        /// <summary>
        /// Selects the Custom element; XMLELEMENTNAME_META_CUSTOM_VALUE is not part of this path.
        /// </summary>
        public const string XPATH_META_CUSTOM = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_CUSTOM;
        public const string XPATH_META_ENCRYPTION = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_ENCRYPTION;
        public const string XPATH_META_PERIODONSUBSCRIPTIONID = "//" + XMLELEMENTNAME_MODEL + "/" + XMLELEMENTNAME_META + "/" + XMLELEMENTNAME_META_PERIODONSUBSCRIPTIONID;
        /// <summary>
        /// Relative path Id/OuterGuid with no leading slash: against a context node it selects the
        /// OuterGuid child of that node's Id child, and against the document it matches only if the
        /// root element is Id.
        /// </summary>
        public const string XPATH_OUTERGUID = XMLELEMENTNAME_ID + "/" + XMLELEMENTNAME_OUTERGUID;
        /// <summary>
        /// Only the element name, so it selects Value children of the context node and not Value
        /// elements deeper down.
        /// </summary>
        public const string XPATH_VALUE = XMLELEMENTNAME_VALUE;
        /// <summary>
        /// Likewise selects only the direct Lock children of the context node.
        /// </summary>
        public const string XPATH_LOCK = XMLELEMENTNAME_LOCK;

        #endregion XML XPATHs

        /// <summary>
        /// The private constructor and the sealed modifier stop the class from being instantiated
        /// or derived from, so members are read as Constants.NAME.
        /// </summary>
        private Constants()
        {
        }
    }
}
