/*
 * Exposes an ASMX SOAP service through which consuming clients read and change document instances,
 * templates, categories, subscriptions, links, return URLs and integration data. Each web method
 * builds or resolves a BLL or DAL object, calls it once or a few times, and sends the resulting
 * dataset, value or array back. Many methods first check their string arguments with VerifyInput.
 * Some also authenticate the consumer by username and password before the data call, while others
 * take IDs only. Most wrap the work in a try/catch that logs the error under the operation's name
 * and rethrows, so the failure still reaches the SOAP client. Several update methods follow a
 * fetch-or-create pattern: they load a row, build it in a new dataset with constraints off if it
 * is missing, set its fields, and save it through the row's own dataset.
 */
using System;
using System.Web.Services;

using eDocument.Server.Model;

namespace eDocument.Server {
    /// <summary>
    /// Marks the class as an ASMX web service. Every method tagged WebMethod becomes a SOAP
    /// operation, and the namespace given here qualifies the XML names in its messages and service
    /// description.
    /// </summary>
    [WebService(Namespace="http://forms.example/")]
    public class ConsumerService : System.Web.Services.WebService {
        /// <summary>
        /// One logger is shared by all instances and named after the class's full type name. The
        /// catch blocks below write to it, with the failing operation's name and the exception,
        /// before rethrowing.
        /// </summary>
        static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger( typeof(ConsumerService).FullName );

        /// <summary>
        /// Designer container that Dispose releases, but only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ASMX creates a service instance for each request, so this constructor and
        /// InitializeComponent run once per call.
        /// </summary>
        public ConsumerService() {
            InitializeComponent();
        }

        private void InitializeComponent() {
        }

        /// <summary>
        /// Releases the container only when called through Dispose() with disposing true and a
        /// container exists. base.Dispose must run in both cases so that the WebService base can
        /// finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Update belbeVexInstance.StatusID

		/// <summary>
		/// Sets the saved and submitted flags of one instance after authenticating the consumer.
		/// The returned customer serves only as a gate, and any failure, including a rejected
		/// login, is logged and rethrown to the caller.
		/// </summary>
		[WebMethod]
        public void UpdatevlaRenInstanceStatus(string consumerUsername, string consumerPassword, Guid eDocumentInstanceID, bool isSubmitted, bool isSaved) {
			try {
                // Null, empty or whitespace-only credentials fail here with an ArgumentException
                // before any lookup is made.
                VerifyInput( "ConsumerService.UpdatevlaRenInstanceStatus()", "consumerUsername", consumerUsername, false );
                VerifyInput( "ConsumerService.UpdatevlaRenInstanceStatus()", "consumerPassword", consumerPassword, false );

                BLL.Consumer consumer = new BLL.Consumer();
                // A null result means the username and password pair matched no consumer.
                eDocument.Model.Customer customer = consumer.Get( consumerUsername, consumerPassword );

				if (customer == null) {
                    // This is a plain Exception rather than an ArgumentException, so the catch
                    // below logs it like any other failure before rethrowing it.
                    throw new System.Exception( "Consumer was not authenticated." );
				}

                BLL.eDocumentInstance documentInstance = new BLL.eDocumentInstance();
				documentInstance.UpdatevlaRenInstanceStatus(eDocumentInstanceID, isSaved, isSubmitted);
			}
			catch ( System.Exception ex ) {
                log.Error( "Error in UpdatevlaRenInstanceStatus(): " + ex.Message, ex );
				// A bare throw rethrows the same exception with its original stack trace intact.
				throw;
			}
		}
		
		#endregion



        #region Saved belbeVexInstance

		/// <summary>
        /// Returns a dataset containing all belbeVex instances that are saved, but not yet submitted, for an belbeVex Server consumer by username.
		/// </summary>
        /// <param name="consumerUsername">belbeVex Server consumerUsername</param>
        /// <param name="consumerPassword">belbeVex Server consumerPassword</param>
        /// <param name="submitUserUsername">belbeVex Server submit user's username</param>
        /// <returns>Dataset containing record(s) of saved belbeVex instance(s)</returns>
		[WebMethod]
        public Model.eDocumentDataSet GetSavedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
			// All three strings must be non-blank. The credentials are not checked against a
			// consumer here; they are forwarded, with the submit user's username, to the BLL,
			// which builds the returned dataset.
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );

				// The local variable named BLL shadows the BLL namespace for the rest of this
				// block, so the next line's BLL.GetByUsername calls this object. The same naming
				// pattern repeats in many methods below.
				BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
				return BLL.GetByUsername( consumerUsername, consumerPassword, submitUserUsername );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsername(): " + ex.Message, ex );
				throw;
			}
		}

		/// <summary>
		/// ObsoleteAttribute with error set to true makes any compiled C# reference to this method
		/// a build error. The body still requires all three strings and forwards them to the
		/// namespace lookup.
		/// </summary>
		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSavedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
				return BLL.GetByNamespace( consumerUsername, consumerPassword, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		/// <summary>
		/// Requires both the submit user's username and namespace to be non-blank and passes them
		/// to the BLL's And lookup. The Or variant below runs the same checks and differs only in
		/// the BLL method it calls.
		/// </summary>
		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSavedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
				return BLL.GetByUsernameAndNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsernameAndNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSavedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace){
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
				return BLL.GetByUsernameOrNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsernameOrNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		/// <summary>
		/// Unlike its siblings, this method has no try/catch, so failures reach the caller without
		/// a log entry. It is also not marked Obsolete, and the consumer ID goes to the BLL as
		/// given.
		/// </summary>
		[WebMethod]
        public Model.eDocumentDataSet GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID) {
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "consumerPassword", consumerPassword, false );
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "submitUserUsername", submitUserUsername, false );
            // allowEmptyString is true here, so "" and "   " pass for the namespace; null still
            // throws.
            VerifyInput("ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "submitUserNamespace", submitUserNamespace, true);

			BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
			return BLL.GetByUsernameAndNamespaceAndConsumerID( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, consumerID );
		}

        /// <summary>
        /// Deletes the saved belbeVex instance.
        /// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
        /// <param name="belbeVexInstanceID">The e document instance ID.</param>
        /// <returns></returns>
		[WebMethod]
        [Obsolete("Use CoreService.DeleteInstance()", true)]
        public bool DeleteSavedEDocumentInstance(string consumerUsername, string consumerPassword, Guid eDocumentInstanceID) {
			// Deletes through the saved-instance BLL, passing the credentials along with the
			// instance ID, and returns the BLL's bool unchanged.
			try {
				VerifyInput( "ConsumerService.DeleteSavedBelbeVexInstance()", "consumerUsername", consumerUsername, false);
				VerifyInput( "ConsumerService.DeleteSavedBelbeVexInstance()", "consumerPassword", consumerPassword, false);

				BLL.SavedEDocumentInstance BLL = new BLL.SavedEDocumentInstance();
				return BLL.Delete( consumerUsername, consumerPassword, eDocumentInstanceID );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in DeleteSavedBelbeVexInstance(): " + ex.Message, ex );
				throw;
			}
		}

        #endregion


        #region Submitted belbeVexInstance

		/// <summary>
        /// Returns a dataset containing all submitted belbeVex Instances for an belbeVex Server consumer by username. Submit user username and namespaces are optional parameters.
		/// </summary>
        /// <param name="consumerUsername">belbeVex Server consumer username</param>
        /// <param name="consumerPassword">belbeVex Server consumer password</param>
        /// <param name="submitUserUsername">belbeVex Server submit user's username</param>
        /// <returns>Dataset containing record(s) of submitted belbeVex instance(s)</returns>
		[WebMethod]
        public Model.eDocumentDataSet GetSubmittedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
            // Here the submit user's username may be empty or whitespace, because allowEmptyString
            // is true below, whereas the saved-instance lookup by username refuses that. An empty
            // value reaches the BLL unchanged.
            try {
		        VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
                VerifyInput("ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, true);

                BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.GetByUsername( consumerUsername, consumerPassword, submitUserUsername );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsername(): " + ex.Message, ex );
				throw;
			}
		}

        /// <summary>
        /// Returns a dataset containing all submitted belbeVex Instances for an belbeVex Server consumer by namespace
		/// Deprecated. Use GetSubmittedBelbeVexInstancesByUsername()
        /// </summary>
		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSubmittedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
			// Refuses a blank namespace and forwards it, with the credentials, to the
			// submitted-instance namespace lookup.
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.GetByNamespace( consumerUsername, consumerPassword, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.GetByUsernameAndNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsernameAndNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.GetByUsernameOrNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsernameOrNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID) {
			// Only the namespace may be blank here. Unlike the saved-instance method with the same
			// parameters, this variant is Obsolete and logs its failures.
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, true );

				BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.GetByUsernameAndNamespaceAndConsumerID( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, consumerID );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsernameAndNamespaceAndConsumerID(): " + ex.Message, ex );
				throw;
			}
		}


        /// <summary>
        /// Deletes the submitted belbeVex instance.
        /// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
        /// <param name="belbeVexInstanceID">The e document instance ID.</param>
        /// <returns></returns>
		[WebMethod]
        [Obsolete("Use CoreService.DeleteInstance()", true)]
        public bool DeleteSubmittedEDocumentInstance(string consumerUsername, string consumerPassword, Guid eDocumentInstanceID) {
			// Same flow as the saved-instance delete, but through the submitted-instance BLL.
			try {
				VerifyInput( "ConsumerService.DeleteSubmittedBelbeVexInstance()", "consumerUsername", consumerUsername, false);
				VerifyInput( "ConsumerService.DeleteSubmittedBelbeVexInstance()", "consumerPassword", consumerPassword, false);

				BLL.SubmittedEDocumentInstance BLL = new BLL.SubmittedEDocumentInstance();
				return BLL.Delete( consumerUsername, consumerPassword, eDocumentInstanceID );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in DeleteSubmittedBelbeVexInstance(): " + ex.Message, ex );
				throw;
			}
		}
        #endregion


        #region belbeVexInstance

		/// <summary>
		/// Gets the belbevex instance by reference number.
		/// </summary>
		/// <param name="referenceNumber">The reference number.</param>
		[WebMethod]
        public Model.eDocumentDataSet GetEdocumentInstanceByReferenceNumber(string referenceNumber) {

            // Copies the row found by reference number into the eDocumentInstance table of a new
            // dataset using ImportRow, which keeps the row's values and row state. Only that one
            // table of the returned dataset is filled.
            try
            {
                // A null, empty or whitespace reference number is rejected before any lookup.
                VerifyInput("ConsumerService.GetByReferenceNumber()", "referenceNumber", referenceNumber, false);
                BLL.eDocumentInstance BLL = new BLL.eDocumentInstance();
                eDocumentDataSet retVal = new Model.eDocumentDataSet();
                retVal.eDocumentInstance.ImportRow(BLL.GetByReferenceNumber(referenceNumber));
                return retVal;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in GetBelbevexInstanceByReferenceNumber(): " + ex.Message, ex);
                throw;
            }
		}
		#endregion


        #region + GetBelbevexTemplateNameByBelbevexInstanceID

        /// <summary>
        /// Gets the name of the BelbeVexTemplate matching the BelbeVexInstance.ID.
        /// </summary>
        /// <param name="belbeVexInstanceID">The e document instance ID.</param>
        /// <returns></returns>
		[WebMethod]
		public string GetEdocumentTemplateNameByEdocumentInstanceID(Guid eDocumentInstanceID) {
			try {
				// The check passes for any Guid, Guid.Empty included, because a Guid's string form
				// is never empty. The method then returns only the Name of the template linked to
				// the instance.
				VerifyInput( "ConsumerService.GetBelbevexTemplateNameByBelbevexInstanceID()", "belbeVexInstanceID", eDocumentInstanceID.ToString(), false );
				
				BLL.eDocumentTemplate BLL = new BLL.eDocumentTemplate();
				return BLL.GetByEDocumentInstanceID(eDocumentInstanceID).Name;
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetBelbevexTemplateNameByBelbevexInstanceID(): " + ex.Message, ex );
				throw;
			}
		}
		#endregion


        #region + GetBelbevexTemplateIDByBelbevexInstanceID

        /// <summary>
        /// Gets the BelbeVexTemplateID matching the BelbeVexInstance.ID.
        /// </summary>
        /// <param name="belbeVexInstanceID">The e document instance ID.</param>
        /// <returns></returns>
		[WebMethod]
		public Guid GetEdocumentTemplateIDByEdocumentInstanceID(Guid eDocumentInstanceID) {
			// Performs the same lookup as the name method but returns the template's ID. It has no
			// try/catch, so errors are not logged here.
			VerifyInput( "ConsumerService.GetBelbevexTemplateNameByBelbevexInstanceID()", "belbeVexInstanceID", eDocumentInstanceID.ToString(), false );
				
			BLL.eDocumentTemplate template = new BLL.eDocumentTemplate();
			return template.GetByEDocumentInstanceID(eDocumentInstanceID).eDocumentTemplateID;
		}
		#endregion


        #region + GetReferenceNumberByBelbevexInstanceID

		/// <summary>
		/// Returns Reference number for a given instanceID
		/// </summary>
		/// <param name="belbeVexInstanceID"></param>
		/// <returns></returns>
		[WebMethod]
		public string GetReferenceNumberByEdocumentInstanceID(Guid eDocumentInstanceID) {
			// Loads the instance row by ID and returns its ReferenceNumber column. Without a
			// try/catch, lookup errors go straight to the caller.
			VerifyInput("ConsumerService.GetReferenceNumberByBelbevexInstanceID()", "belbeVexInstanceID", eDocumentInstanceID.ToString(), false);

			BLL.eDocumentInstance eDocumentInstanceBLL = new BLL.eDocumentInstance();
			Model.eDocumentDataSet.eDocumentInstanceRow eDocumentInstance = eDocumentInstanceBLL.GetByEDocumentInstanceID(eDocumentInstanceID);
			return eDocumentInstance.ReferenceNumber;
		}
		#endregion


        #region Subscriptions & Templates

		/// <summary>
        /// Gets all the subscribed belbeVex templates for a consumer.
		/// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
		[WebMethod]
        public Model.eDocumentDataSet GetPublishedEDocumentTemplates(string consumerUsername, string consumerPassword) {
            try
            {
                 // Both credentials must be non-blank. The pair is then forwarded to the BLL,
                 // which returns the templates published for that consumer.
                 VerifyInput("ConsumerService.GetPublishedBelbeVexTemplates()", "consumerUsername", consumerUsername, false);
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplates()", "consumerPassword", consumerPassword, false);

                BLL.PublishedEDocumentTemplate consumerOnSubscribedEDocumentTemplateBLL = new BLL.PublishedEDocumentTemplate();
                return consumerOnSubscribedEDocumentTemplateBLL.GetByConsumerUsernameAndPassword(consumerUsername, consumerPassword);
            }
            catch (System.Exception ex)
            {
                log.Error("Error in GetPublishedBelbeVexTemplates(): " + ex.Message, ex);
                throw;
            }
		}

        /// <summary>
        /// Gets the subscribed BelbeVex Templates in BelbeVex Template Category.
        /// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
        /// <param name="belbeVexTemplateCategoryID">The e document template category ID.</param>
        /// <returns></returns>
        [WebMethod]
        public Model.eDocumentDataSet GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID(string consumerUsername, string consumerPassword, Guid eDocumentTemplateCategoryID) {
            try
            {
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID()", "consumerUsername", consumerUsername, false);
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID()", "consumerPassword", consumerPassword, false);

                BLL.PublishedEDocumentTemplate consumerOnSubscribedEDocumentTemplateBLL = new BLL.PublishedEDocumentTemplate();
                // The category Guid is not validated, so Guid.Empty is forwarded as is, alongside
                // the credentials.
                return consumerOnSubscribedEDocumentTemplateBLL.GetByConsumerUsernameAndPasswordAndEDocumentTemplateCategoryID(consumerUsername, consumerPassword, eDocumentTemplateCategoryID);
            }
            catch (System.Exception ex)
            {
                log.Error("Error in GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID(): " + ex.Message, ex);
                throw;
            }
		}


        /// <summary>
        /// Gets the subscribed BelbeVex Templates in BelbeVex Template Category.
        /// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
        /// <param name="belbeVexTemplateCategoryCode">The e document template category code.</param>
		/// <returns></returns>
		[WebMethod]
        public Model.eDocumentDataSet GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode) {
			VerifyInput( "ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryCode()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryCode()", "consumerPassword", consumerPassword, false );

			BLL.PublishedEDocumentTemplate consumerOnSubscribedEDocumentTemplateBLL = new BLL.PublishedEDocumentTemplate();
            // The category code is neither null-checked nor trimmed before it reaches the BLL, and
            // this variant has no logging wrapper.
            return consumerOnSubscribedEDocumentTemplateBLL.GetByConsumerUsernameAndPasswordAndEDocumentTemplateCategoryCode(consumerUsername, consumerPassword,eDocumentTemplateCategoryCode );
		}

        /// <summary>
        /// Returns the subscription matching the subscription id.
        /// </summary>
        /// <param name="subscriptionId">The subscription id.</param>
        /// <returns></returns>
        [WebMethod]
        public Model.eDocumentDataSet GetSubscription(Guid subscriptionId) {
            // Returns the whole DataSet that holds the fetched subscription row, so any other rows
            // loaded into that dataset come back too. The as cast yields null if the dataset is of
            // another type.
            return new BLL.Subscription().GetBySubscriptionID(subscriptionId).Table.DataSet as Model.eDocumentDataSet;
        }

        /// <summary>
        /// Used to update a subscription. Only publish date and un-publish date can be updated.
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="dataset">Dataset containing subscription. Only the row for "Store Data" is modifiable at this point.</param>
        [WebMethod]
        public void UpdateSubscription(string username, string password, Model.eDocumentDataSet dataset) {
            // The checks run in this order: credentials present, consumer found by username,
            // password matches, exactly one Subscription row in the request, stored subscription
            // owned by this consumer. Only after all of them pass is the whole incoming dataset
            // saved.
            if (username == null) throw new ArgumentNullException("username");
            if (password == null) throw new ArgumentNullException("password");

            // Looks the consumer up by username alone and compares the password on the next lines,
            // rather than calling Get with both values as other methods do.
            eDocument.Model.Customer consumer = new BLL.Consumer().GetByUsername(username);

            if (consumer == null) throw new ArgumentException("no consumer with given username");
            if (string.Compare(consumer.Password, password, true, System.Globalization.CultureInfo.InvariantCulture) != 0) throw new ArgumentException("wrong password");

            // A dataset with zero Subscription rows, or with two or more, is refused. For example,
            // two rows give Count 2 and an ArgumentException.
            if (dataset.Subscription.Count != 1) throw new ArgumentException("can only update 1 subscription at a time");

            // Ownership is judged from the stored row fetched by the incoming row's ID, not from
            // the SubscribedByConsumerID value carried in the incoming row.
            Model.eDocumentDataSet.SubscriptionRow subscriptionToUpdate = new BLL.Subscription().GetBySubscriptionID(dataset.Subscription[0].SubscriptionID);
  
            if (subscriptionToUpdate.SubscribedByConsumerID != consumer.ConsumerID) throw new ArgumentException("consumer not authorized");

            // The full incoming dataset goes to Update; which of its tables and columns get
            // written is decided in the BLL.
            new BLL.Subscription().Update(dataset);
        }

        [WebMethod]
        public Model.eDocumentDataSet GetSubscribedEDocumentTemplates(string consumerUsername, string consumerPassword, bool includeChildConsumers) {
            // Both credentials must be non-blank. includeChildConsumers is passed to the BLL
            // unchanged.
            VerifyInput( "ConsumerService.GetSubscribedBelbeVexTemplates()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetSubscribedBelbeVexTemplates()", "consumerPassword", consumerPassword, false );

            BLL.SubscribedEDocumentTemplate BLL = new BLL.SubscribedEDocumentTemplate();
            return BLL.GetBySubscribedByConsumerUsernameAndPassword(consumerUsername, consumerPassword, includeChildConsumers);
		}


        [WebMethod]
        public Model.eDocumentDataSet GetSubscribedEDocumentTemplatesByConsumerID(Guid consumerID, bool includeChildConsumers) {
            // Passes Guid.Empty as the category argument. The category variant below calls the
            // same BLL method with a real category ID.
            BLL.SubscribedEDocumentTemplate BLL = new BLL.SubscribedEDocumentTemplate();
			return BLL.GetBySubscribedByConsumerID(consumerID, includeChildConsumers, Guid.Empty);
		}

        /// <summary>
        /// Methods returns BelbeVexTemplates matching the BelbeVexTemplate
        /// </summary>
        /// <param name="consumerID">ID of the consumer</param>
        /// <param name="belbeVexTemplateCategoryID">ID of the BelbeVexTemplateCategory</param>
        [WebMethod]
        public Model.eDocumentDataSet GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID(Guid consumerID, Guid eDocumentTemplateCategoryID, bool includeChildConsumers) {
            BLL.SubscribedEDocumentTemplate BLL = new BLL.SubscribedEDocumentTemplate();
            return BLL.GetBySubscribedByConsumerID(consumerID, includeChildConsumers, eDocumentTemplateCategoryID);
		}

        [WebMethod]
        public Model.eDocumentDataSet GetEDocumentTemplateCategoryByEDocumentTemplateCategory(Guid categoryID) {
            try
            {
                // Stays null when no category row matches, so the response then carries no dataset
                // rather than an empty one.
                eDocumentDataSet retVal = null;
                Model.eDocumentDataSet.eDocumentTemplateCategoryRow row = new BLL.eDocumentTemplateCategory().GetByEDocumentTemplateCategoryID(categoryID);
                if (row != null)
                {
                    // Returns the row's owning DataSet whole, using a direct cast, which throws
                    // InvalidCastException for any other dataset type; the as cast in
                    // GetSubscription yields null instead.
                    retVal = (eDocumentDataSet)row.Table.DataSet;
                }
                return retVal;
            } catch (System.Exception ex) {
                log.Error("Error in GetBelbeVexTemplateCategoryByBelbeVexTemplateCategory(Guid): "+ex.Message, ex);
                throw;
            }
        }

		/// <summary>
        /// Gets the belbeVexTemplateCategory by consumer's username and password.
		/// </summary>
        /// <param name="consumerUsername">The consumer's username.</param>
        /// <param name="consumerPassword">The consumer's password.</param>
		[WebMethod]
        public Model.eDocumentDataSet GetEDocumentTemplateCategories(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers) {
			// Authenticates with Get before loading categories, then queries by the authenticated
			// consumer's ID rather than by the credentials.
			VerifyInput("ConsumerService.GetBelbeVexTemplateCategories()", "consumerUsername", consumerUsername, false);
			VerifyInput("ConsumerService.GetBelbeVexTemplateCategories()", "consumerPassword", consumerPassword, false);

            BLL.Consumer consumerBLL = new BLL.Consumer();
            eDocument.Model.Customer consumer = consumerBLL.Get(consumerUsername, consumerPassword);

            if (consumer == null) {
                throw new System.Exception("Consumer was not authenticated.");
            }

            BLL.eDocumentTemplateCategory BLL = new BLL.eDocumentTemplateCategory();
            return BLL.GetAvailableCategories(consumer.ConsumerID, includeChildConsumers);
		}

        [WebMethod]
        public Model.eDocumentDataSet GetEDocumentTemplateCategoriesAndTemplates(Guid consumerID, bool includeChildConsumers) {
            try
            {
                // Calls the sibling web method directly as an ordinary method, not through SOAP,
                // to fetch the categories available to the consumer. includeChildConsumers affects
                // only this step, because the per-category template lookup below receives only the
                // consumer and category IDs.
                eDocumentDataSet categoryResultSet = GetEDocumentTemplateCategoriesByConsumerID(consumerID, includeChildConsumers);

                eDocumentDataSet templateResultSet = new eDocumentDataSet();
                templateResultSet.EnforceConstraints = false;

                // A null result, or a category table with no rows, skips the loop and returns
                // categoryResultSet as is, which may be null.
                if (categoryResultSet!=null && categoryResultSet.eDocumentTemplateCategory != null && categoryResultSet.eDocumentTemplateCategory.Count != 0)
                {
                    BLL.SubscribedEDocumentTemplate templateResultSetBLL = new BLL.SubscribedEDocumentTemplate();
                    for (int i = 0; i < categoryResultSet.eDocumentTemplateCategory.Count; i++)
                    {
                        log.Debug("Retrieving templates for category = " + categoryResultSet.eDocumentTemplateCategory[i].Name);
                        // Each pass asks for the consumer's templates in one category, and the
                        // result replaces templateResultSet, so nothing carries over between
                        // passes.
                        templateResultSet = templateResultSetBLL.GetBySubscribedByConsumerIDAndEDocumentTemplateCategoryIDFast(consumerID, categoryResultSet.eDocumentTemplateCategory[i].eDocumentTemplateCategoryID);
                        log.Debug("Found " + templateResultSet.SubscribedEDocumentTemplate.Count.ToString() + " templates");
                        if (templateResultSet.SubscribedEDocumentTemplate.Count != 0)
                        {
                            // DataSet.Merge adds the template rows into the category dataset,
                            // matching rows by primary key. For example, categories with 2, 0 and
                            // 5 templates give two merges and 7 template rows if their keys
                            // differ; the empty category is skipped by the Count check.
                            categoryResultSet.Merge(templateResultSet);
                        }
                    }
                }

                return categoryResultSet;
            }
            catch (System.Exception ex)
            {
                log.Error( "Error in GetBelbeVexTemplateCategoriesAndTemplates(Guid, bool): " + ex.Message, ex );
                throw;
            }
        }

        [WebMethod]
        public Model.eDocumentDataSet GetEDocumentTemplateCategoriesByConsumerID(Guid consumerID, bool includeChildConsumers) {
			// Returns the categories available to the consumer by ID alone, with no credentials,
			// unlike GetEDocumentTemplateCategories.
			BLL.eDocumentTemplateCategory BLL = new BLL.eDocumentTemplateCategory();
			return BLL.GetAvailableCategories(consumerID, includeChildConsumers);
		}

        /// <summary>
        /// Checks if the specified input is empty or a null reference, and throws an ArgumentException with an appropriate message if this is the case.
        /// </summary>
        /// <param name="methodName">The name of the method performing the check.</param>
        /// <param name="inputName">The name of the input variable.</param>
        /// <param name="input">The actual input.</param>
        /// <param name="allowEmptyString">Whether empty strings are allowed.</param>
        private void VerifyInput(string methodName, string inputName, string input, bool allowEmptyString) {
            // A null input throws whatever allowEmptyString says. For any other input, that flag
            // decides whether text that is empty after trimming is refused.
            if (input == null) {
                throw new ArgumentException(methodName + " requires parameter " + inputName + ". The received value for this parameter was NULL.");
            } else if (!allowEmptyString) {
                // Trim makes whitespace-only text count as empty. For example, "   " with
                // allowEmptyString false throws the string.Empty message, and with true it passes;
                // " a " passes either way.
                if (input.Trim().Length == 0) {
                    throw new ArgumentException(methodName + " requires parameter " + inputName + ". The received value for this parameter was string.Empty.");
                }
            }
        }

        #endregion



        #region Consumer's Templates

        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateListItems(Guid consumerID) {
            // Reads straight from the DAL, with no BLL layer, passing false as the second argument
            // of GetByUploadedByConsumerID.
            DAL.eDocumentTemplateListItem dal = new eDocument.Server.DAL.eDocumentTemplateListItem();
            return dal.GetByUploadedByConsumerID(consumerID, false);
        }
        #endregion



        #region KommuneSkjema

        [WebMethod]
        public void UpdateKommuneSkjema(eDocument.Server.Model.KommuneSkjema skjema) {
            Server.DAL.KommuneSkjema DAL = new eDocument.Server.DAL.KommuneSkjema();
            // Edits the stored row when the ID exists; otherwise it hands the whole model object
            // to the DAL's Update overload that takes a KommuneSkjema.
            eDocument.Server.Model.eDocumentDataSet.KommuneSkjemaRow row = DAL.GetByKommuneSkjemaID(skjema.KommuneSkjemaID);

            if (row != null) {
                // A null string field means the stored value is kept. OpenInNewWindow has no such
                // guard and is always copied from the model.
                if (skjema.Comment != null) row.Comment = skjema.Comment;
                if (skjema.Name != null) row.Name = skjema.Name;
                row.OpenInNewWindow = skjema.OpenInNewWindow;
                if (skjema.URL != null) row.Url = skjema.URL;
                if (skjema.FileType != null) row.FileType = skjema.FileType;

                // The edited row is saved by passing its owning dataset back to the DAL.
                DAL.Update((eDocumentDataSet)row.Table.DataSet);
            } else {
                // With no stored row, the model object itself goes to the DAL, null fields
                // included.
                DAL.Update(skjema);
            }
        }

        [WebMethod]
        public eDocumentDataSet GetKommuneSkjemaByConsumerIDAndCategoryID(Guid consumerID, Guid categoryID) {
            Server.DAL.KommuneSkjema DAL = new eDocument.Server.DAL.KommuneSkjema();
            return DAL.GetByConsumerIDAndCategoryID(consumerID, categoryID);
        }

        [WebMethod]
        public void DeleteKommuneSkjema(Guid kommuneSkjemaID) {
            Server.DAL.KommuneSkjema DAL = new eDocument.Server.DAL.KommuneSkjema();
            // Deletes by ID directly through the DAL, with no lookup or check first.
            DAL.Delete(kommuneSkjemaID);
        }
        #endregion


        #region belbeVexTemplate

		[WebMethod]
		public byte[] GetEDocumentByEDocumentTemplateID(string username, string password, Guid eDocumentTemplateID){
			// Requires non-blank credentials and a matching consumer, then returns the bytes of
			// the template's current version from the BLL. There is no try/catch, so errors are
			// not logged here.
			VerifyInput("ConsumerService.GetEDocumentByEDocumentTemplateID()", "username", username, false);
			VerifyInput("ConsumerService.GetEDocumentByEDocumentTemplateID()", "password", password, false);

			if (new BLL.Consumer().Get(username, password) == null) {
				throw new System.Exception("Consumer was not authenticated.");
			}

			BLL.eDocumentTemplate BLL = new BLL.eDocumentTemplate();
			return BLL.ConsumerService_GetCurrentEDocumentTemplateVersion(eDocumentTemplateID);
		}
		#endregion


		#region Process

        [WebMethod]
        public eDocumentDataSet GetProcessByConsumerID(Guid consumerID) {
            BLL.Process BLL = new BLL.Process();
            // Passes the consumer ID through to the process BLL and returns its dataset unchanged.
            return BLL.GetByConsumerID( consumerID );
        }
        #endregion


        #region ConsumerOnBelbeVexTemplateCategory

        [WebMethod]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID(Guid consumerID, Guid eDocumentTemplateCategoryID) {
            // Stays null when no link row exists for the consumer and category pair; otherwise the
            // row's whole dataset is returned.
            eDocumentDataSet resultSet = null;
            DAL.ConsumerOnEDocumentTemplateCategory BLL = new DAL.ConsumerOnEDocumentTemplateCategory();
            eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow row = BLL.GetByConsumerIDAndEDocumentTemplateCategoryID(consumerID, eDocumentTemplateCategoryID);
            if (row != null) {
                resultSet = (eDocumentDataSet)row.Table.DataSet;
            }
            return resultSet;
        }

        [WebMethod]
        public void UpdateConsumerOnEDocumentTemplateCategory(Guid consumerID, Guid eDocumentTemplateCategoryID, string caption, string comment, string imageUrl) {
            // Fetch-or-create: a missing row is built in a new dataset, while an existing one is
            // edited in place. In both cases, the row's own dataset is what the DAL saves.
            Server.DAL.ConsumerOnEDocumentTemplateCategory DAL = new eDocument.Server.DAL.ConsumerOnEDocumentTemplateCategory();
            eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow row = DAL.GetByConsumerIDAndEDocumentTemplateCategoryID(consumerID, eDocumentTemplateCategoryID);
            eDocumentDataSet dataset = null;

            if (row == null) {
                dataset = new eDocument.Server.Model.eDocumentDataSet();
                // With EnforceConstraints off, the new row can be added before related tables are
                // loaded or all non-null columns are set, without a ConstraintException in the
                // local dataset.
                dataset.EnforceConstraints = false;
                row = dataset.ConsumerOnEDocumentTemplateCategory.NewConsumerOnEDocumentTemplateCategoryRow();
                row.ConsumerID = consumerID;
                row.CreatedByConsumerID = consumerID;
                // CreatedOn takes local server time from DateTime.Now, not UTC.
                row.CreatedOn = DateTime.Now;
                row.ConsumerOnEDocumentTemplateCategoryID = Guid.NewGuid();
                row.eDocumentTemplateCategoryID = eDocumentTemplateCategoryID;
                dataset.ConsumerOnEDocumentTemplateCategory.AddConsumerOnEDocumentTemplateCategoryRow( row );
            }

            // These three values are written on both paths and overwrite stored ones even when
            // null or empty, unlike UpdateKommuneSkjema, which keeps the stored value for a null
            // field.
            row.Caption = caption;
            row.Comment = comment;
            row.ImageUrl = imageUrl;

            // For a new row, the owning dataset is the one built above; for a fetched row, it is
            // the dataset the DAL returned.
            DAL.Update((eDocumentDataSet)row.Table.DataSet);
        }

        [WebMethod]
        public void DeleteConsumerOnEDocumentTemplateCategory(Guid consumerID, Guid eDocumentTemplateCategoryID) {
            Server.DAL.ConsumerOnEDocumentTemplateCategory DAL = new eDocument.Server.DAL.ConsumerOnEDocumentTemplateCategory();
            eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow row = DAL.GetByConsumerIDAndEDocumentTemplateCategoryID(consumerID, eDocumentTemplateCategoryID);

            if (row != null) {
                // Delete marks the row as deleted and Update then sends the delete. When no row
                // matches, the method does nothing.
                row.Delete();
                DAL.Update((eDocumentDataSet)row.Table.DataSet);
            }
        }
        #endregion


        #region ReadMoreOnSubscription
        [WebMethod]
        public eDocumentDataSet GetReadMoreOnSubscriptionListItemBySubscriptionID(Guid subscriptionID) {
            Server.DAL.ReadMoreOnSubscriptionListItem BLL = new eDocument.Server.DAL.ReadMoreOnSubscriptionListItem();
            // Reads the link list for a subscription straight from the DAL.
            return BLL.GetBySubscriptionID(subscriptionID);
        }

        [WebMethod]
        public void AddReadMoreLinkBySubscriptionID(Guid subscriptionID, Guid createdByConsumerID, string caption, string url, int sequence) {
            // Builds a ReadMore row and a link row to the subscription in one new dataset and
            // saves them in that order, because the link row takes the ReadMore row's generated
            // ID.
            eDocumentDataSet dataset = new eDocumentDataSet();
            dataset.EnforceConstraints = false;

            eDocumentDataSet.ReadMoreRow readMoreRow = dataset.ReadMore.NewReadMoreRow();
            // The row is added before its fields are set, which the constraint setting above
            // allows.
            dataset.ReadMore.AddReadMoreRow( readMoreRow );

            readMoreRow.ReadMoreID = Guid.NewGuid();
            readMoreRow.Caption = caption;
            // Fixed display defaults: no image, no window name, zero window size and position, and
            // every window feature flag off. Only the caption, URL, creator and IDs come from the
            // caller.
            readMoreRow.ImageUrl = string.Empty;
            readMoreRow.HrefTarget = "_target";
            readMoreRow.JavaScriptWindowName = string.Empty;
            readMoreRow.JavaScriptWindowWidth = 0;
            readMoreRow.JavaScriptWindowHeight = 0;
            readMoreRow.JavaScriptWindowPositionFromLeft = 0;
            readMoreRow.JavaScriptWindowPositionFromTop = 0;
            readMoreRow.JavaScriptResizableWindow = false;
            readMoreRow.JavaScriptShowScrollBars = false;
            readMoreRow.JavaScriptShowFileMenuBar = false;
            readMoreRow.JavaScriptShowToolBar = false;
            readMoreRow.JavaScriptShowAddressBar = false;
            readMoreRow.JavaScriptShowLinkBar = false;
            readMoreRow.JavaScriptShowStatusBar = false;
            readMoreRow.CreatedByConsumerID = createdByConsumerID;
            readMoreRow.ReadMoreItemMode = 1;
            readMoreRow.Url = url;
            
            Server.DAL.ReadMore readMoreDAL = new eDocument.Server.DAL.ReadMore();
            // The first save runs while the dataset holds only the ReadMore row.
            readMoreDAL.Update(dataset);

            eDocumentDataSet.ReadMoreOnSusbscriptionRow readMoreOnSusbscriptionRow = dataset.ReadMoreOnSusbscription.NewReadMoreOnSusbscriptionRow();
            // The link row joins the same dataset, so the second DAL also receives the ReadMore
            // row; which rows each DAL writes is decided inside that DAL.
            dataset.ReadMoreOnSusbscription.AddReadMoreOnSusbscriptionRow(readMoreOnSusbscriptionRow);

            readMoreOnSusbscriptionRow.ReadMoreOnSusbscriptionID = Guid.NewGuid();
            readMoreOnSusbscriptionRow.ReadMoreID = readMoreRow.ReadMoreID;
            readMoreOnSusbscriptionRow.SubscriptionID = subscriptionID;
            // sequence is stored as given, with no range check.
            readMoreOnSusbscriptionRow.Sequence = sequence;

            Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new eDocument.Server.DAL.ReadMoreOnSubscription();
            readMoreOnSubscriptionDAL.Update(dataset);
        }

        [WebMethod]
        public void UpdateReadMoreLinkByReadMoreID(Guid readMoreID, Guid subscriptionID, string caption, string url, int sequence) {
            Server.DAL.ReadMore readMoreDAL = new eDocument.Server.DAL.ReadMore();
            // When readMoreID matches no row, nothing is changed at all, the sequence included.
            eDocumentDataSet.ReadMoreRow readMoreRow = readMoreDAL.GetByReadMoreID(readMoreID);

            if (readMoreRow != null) {
                // A null or empty caption or URL leaves the stored value alone; only non-empty
                // values replace it.
                if (caption != null && caption.Length!=0) {
                    readMoreRow.Caption = caption;
                }
                if (url != null && url.Length!=0) {
                    readMoreRow.Url = url;
                }

                // The ReadMore row is saved even when neither the caption nor the URL changed.
                readMoreDAL.Update((eDocumentDataSet)readMoreRow.Table.DataSet);

                // -1 means the order is left as it is. Any other value, including 0 and other
                // negatives, is written to every link row found for this subscription and ReadMore
                // pair; for example, sequence 3 with two matching rows sets both to 3.
                if (sequence != -1) {
                    Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new eDocument.Server.DAL.ReadMoreOnSubscription();
                    eDocumentDataSet readMoreOnSubscriptionDataset = readMoreOnSubscriptionDAL.GetByReadMoreAndSubscriptionID(subscriptionID, readMoreID);

                    if (readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count != 0) {
                        for (int i = 0; i < readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count; i++) {
                            readMoreOnSubscriptionDataset.ReadMoreOnSusbscription[i].Sequence = sequence;
                        }
                        readMoreOnSubscriptionDAL.Update(readMoreOnSubscriptionDataset);
                    }
                }
            }
        }

        [WebMethod]
        public void DeleteReadMoreLinkByReadMoreID(Guid readMoreID, Guid subscriptionID) {
            // Errors are logged and not rethrown, so the SOAP caller sees a normal return even
            // when a delete fails.
            try {
                Server.DAL.ReadMore readMoreDAL = new eDocument.Server.DAL.ReadMore();
                eDocument.Server.Model.eDocumentDataSet.ReadMoreRow readMoreRow = readMoreDAL.GetByReadMoreID(readMoreID);

                if (readMoreRow != null) {
                    // Link rows are deleted and saved before the ReadMore row they point to.
                    Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new eDocument.Server.DAL.ReadMoreOnSubscription();
                    eDocumentDataSet readMoreOnSubscriptionDataset = readMoreOnSubscriptionDAL.GetByReadMoreAndSubscriptionID(subscriptionID, readMoreID);

                    if (readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count != 0) {
                        for (int i = 0; i < readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count; i++) {
                            // Each link row for the pair is marked for deletion, then one Update
                            // sends them all.
                            readMoreOnSubscriptionDataset.ReadMoreOnSusbscription[i].Delete();
                        }
                        readMoreOnSubscriptionDAL.Update(readMoreOnSubscriptionDataset);
                    }

                    // The ReadMore row itself is deleted after its links, even when no link rows
                    // were found for this subscription.
                    readMoreRow.Delete();
                    readMoreDAL.Update((eDocumentDataSet)readMoreRow.Table.DataSet);
                }
            } catch (Exception ex) {
                log.Error( ex.Message, ex );
            }
        }
        #endregion

        #region ReturnUrlOnSubscription
        [WebMethod]
        public eDocumentDataSet GetReturnUrlOnSubscriptionBySubscriptionID(Guid subscriptionID) {
            // Stays null when the subscription has no return-URL row.
            eDocumentDataSet resultSet = null;
            Server.DAL.ReturnUrlOnSubscription BLL = new eDocument.Server.DAL.ReturnUrlOnSubscription();
            eDocumentDataSet.ReturnUrlOnSubscriptionRow validationRow = BLL.GetBySubscriptionID(subscriptionID);
            if (validationRow != null) {
                resultSet = (eDocumentDataSet)validationRow.Table.DataSet;
            }
            return resultSet;
        }

        [WebMethod]
        public void UpdateReturnUrlOnSubscription(Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl) {
            Server.DAL.ReturnUrlOnSubscription DAL = new eDocument.Server.DAL.ReturnUrlOnSubscription();
            // Same fetch-or-create pattern as UpdateConsumerOnEDocumentTemplateCategory, keyed by
            // subscription. A new row gets only its SubscriptionID before the three URLs are set.
            eDocumentDataSet.ReturnUrlOnSubscriptionRow validationRow = DAL.GetBySubscriptionID(subscriptionID);
            eDocumentDataSet dataset = null;

            if (validationRow == null) {
                dataset = new eDocument.Server.Model.eDocumentDataSet();
                dataset.EnforceConstraints = false;
                validationRow = dataset.ReturnUrlOnSubscription.NewReturnUrlOnSubscriptionRow();
                validationRow.SubscriptionID = subscriptionID;
                dataset.ReturnUrlOnSubscription.AddReturnUrlOnSubscriptionRow( validationRow );
            }

            // All three URLs are written on both paths and replace stored values even when null or
            // empty.
            validationRow.SendUrl = sendUrl;
            validationRow.AbortUrl = abortUrl;
            validationRow.SaveUrl = saveUrl;
            DAL.Update((eDocumentDataSet)validationRow.Table.DataSet);
        }
        #endregion


        #region ReturnUrlOnConsumer

        [WebMethod]
        public eDocumentDataSet GetReturnUrlOnConsumerByConsumerID(System.Guid consumerID) {
            eDocumentDataSet resultSet = null;
            Server.DAL.ReturnUrlOnConsumer BLL = new eDocument.Server.DAL.ReturnUrlOnConsumer();
            eDocumentDataSet.ReturnUrlOnConsumerRow row = BLL.GetByConsumerID(consumerID);
            if (row != null) {
                resultSet = (eDocumentDataSet)row.Table.DataSet;
            }
            return resultSet;
        }


        [WebMethod]
        public void UpdateReturnUrlOnConsumer(Guid consumerID, string sendUrl, string abortUrl, string saveUrl) {
            Server.DAL.ReturnUrlOnConsumer DAL = new eDocument.Server.DAL.ReturnUrlOnConsumer();
            // Same fetch-or-create pattern, keyed by consumer ID. A new row gets only its
            // ConsumerID before the URLs are set.
            eDocumentDataSet.ReturnUrlOnConsumerRow row = DAL.GetByConsumerID(consumerID);
            eDocumentDataSet dataset = null;

            if (row == null) {
                dataset = new eDocument.Server.Model.eDocumentDataSet();
                dataset.EnforceConstraints = false;
                row = dataset.ReturnUrlOnConsumer.NewReturnUrlOnConsumerRow();
                row.ConsumerID = consumerID;
                dataset.ReturnUrlOnConsumer.AddReturnUrlOnConsumerRow( row );
            }

            row.SendUrl = sendUrl;
            row.AbortUrl = abortUrl;
            row.SaveUrl = saveUrl;

            DAL.Update((eDocumentDataSet)row.Table.DataSet);
        }
        #endregion


        #region FieldRelation
        [WebMethod]
        public eDocumentDataSet GetFieldRelationsByEDocumentTemplateID(Guid eDocumentTemplateID) {
            Server.DAL.FieldRelation fieldRelationDAL = new eDocument.Server.DAL.FieldRelation();
            // Passes the template ID straight to the DAL with no checks.
            return fieldRelationDAL.GetByEDocumentTemplateID(eDocumentTemplateID);
        }
        #endregion


        #region Components

        /// <summary>
        /// Duplicate FieldValue's matching the values in FindFieldValue
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void DuplicateFieldValues(eDocument.Server.Model.Requests.DuplicateFieldValuesRequest request) {
            try {
                // The IntegrationItem BLL is resolved from the service locator here and in the
                // other IntegrationItem methods, whereas the XmlAdapter BLL is constructed with
                // new.
                BLL.Components.IntegrationItem BLL = Services.ServiceUtil.ServiceLocator.Resolve<eDocument.Server.BLL.Components.IntegrationItem>();
                // The whole request goes to Duplicate, which decides what to copy.
                BLL.Duplicate(request);
            } catch (Exception ex) {
                log.Error( "Error in DuplicateFieldValues(): " + ex.Message, ex );
                throw ex;
            }
        }

        /// <summary>
        /// Create new IntegrationItem
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void CreateIntegrationItem(eDocument.Server.Model.Requests.CreateIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = Services.ServiceUtil.ServiceLocator.Resolve<eDocument.Server.BLL.Components.IntegrationItem>();
                // A null or empty array does nothing. Null entries are skipped, and the rest are
                // inserted one at a time in array order.
                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0) {
                    for (int i = 0; i < request.IntegrationItem.Length; i++) {
                        if (request.IntegrationItem[i] != null) {
                            BLL.Insert(request.IntegrationItem[i]);
                        }
                    }
                }
            } catch (Exception ex) {
                log.Error( "Error in CreateIntegrationItem(): " + ex.Message, ex );
                throw ex;
            }
        }

        /// <summary>
        /// Updates an array of IntegrationItems
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void UpdateIntegrationItem(eDocument.Server.Model.Requests.UpdateIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = Services.ServiceUtil.ServiceLocator.Resolve<eDocument.Server.BLL.Components.IntegrationItem>();
                // Same loop as CreateIntegrationItem, calling Update for each non-null entry.
                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0) {
                    for (int i = 0; i < request.IntegrationItem.Length; i++) {
                        if (request.IntegrationItem[i] != null) {
                            BLL.Update(request.IntegrationItem[i]);
                        }
                    }
                }
            } catch (Exception ex) {
                log.Error("Error in UpdateIntegrationItem(): " + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Updates a XmlAdapter
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void UpdateXmlAdapter( eDocument.Server.Model.Requests.UpdateXmlAdapterRequest request ) {
            try {
                BLL.Components.XmlAdapter BLL = new eDocument.Server.BLL.Components.XmlAdapter();
                // The adapter taken from the request goes to Update with no null check here.
                BLL.Update( request.XmlAdapter );
            } catch ( Exception ex ) {
                log.Error( "Error in UpdateXmlAdapter(): " + ex.Message, ex );
                throw ex;
            }
        }

        /// <summary>
        /// Deletes IntegrationItem
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void DeleteIntegrationItem(eDocument.Server.Model.Requests.DeleteIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = Services.ServiceUtil.ServiceLocator.Resolve<eDocument.Server.BLL.Components.IntegrationItem>();
                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0) {
                    for (int i = 0; i < request.IntegrationItem.Length; i++) {
                        // An item is deleted by its KeyValue's KeyValueID, so items without a
                        // KeyValue are skipped.
                        if (request.IntegrationItem[i] != null && request.IntegrationItem[i].KeyValue!=null) {
                            BLL.DeleteKeyValue(request.IntegrationItem[i].KeyValue.KeyValueID);
                        }
                    }
                }
            } catch (Exception ex) {
                log.Error("Error in DeleteIntegrationItem(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes an XmlAdapter
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void DeleteXmlAdapter(eDocument.Server.Model.Requests.DeleteXmlAdapterRequest request) {
            try {
                BLL.Components.XmlAdapter BLL = new eDocument.Server.BLL.Components.XmlAdapter();
                // Guid.Empty means no adapter is named, and the call returns without error.
                if (request.XmlIntegrationDataAdapterID != Guid.Empty) {
                    BLL.Delete(request.XmlIntegrationDataAdapterID);
                }
            } catch (Exception ex) {
                log.Error("Error in DeleteXmlAdapter(): " + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Create XmlIntegrationDataAdapter with dependent items
        /// </summary>
        /// <param name="ds"></param>
        [WebMethod]
        public void CreateXmlIntegrationAdapter(eDocument.Server.Model.eDocumentDataSet ds) {
            try {
                // Adapter rows are saved before the dependent field values, and both are read from
                // the same dataset.
                new BLL.Integration.XmlIntegrationDataApdater().Update(ds);
                new BLL.Integration.XmlIntegrationDependentFieldValue().Update(ds);
            } catch (Exception ex) {
                log.Error("Error in CreateXmlIntegrationAdapter(): " + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get IntegrationItems
        /// </summary>
        /// <param name="subscriptionID"></param>
        /// <param name="fieldRelationName"></param>
        [WebMethod]
        public eDocument.Controls.FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName) {
            // Delegates to the three-argument overload, passing Guid.Empty as the parent key value
            // ID.
            return GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(subscriptionID, fieldRelationName, Guid.Empty);
        }

        /// <summary>
        /// Get IntegrationItems
        /// </summary>
        /// <param name="subscriptionID"></param>
        /// <param name="fieldRelationName"></param>
        /// <param name="parentKeyValueID"></param>
        [WebMethod]
        public eDocument.Controls.FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueID) {
            try {
                BLL.Components.IntegrationItem BLL = Services.ServiceUtil.ServiceLocator.Resolve<eDocument.Server.BLL.Components.IntegrationItem>();
                return BLL.GetIntegrationItemsBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName, parentKeyValueID);
            } catch (Exception ex) {
                log.Error("Error in GetIntegrationItemsBySubscriptionIDAndFieldRelationName(): " + ex.Message, ex);
                throw ex;
            }
        }

        [WebMethod]
        public eDocument.Server.Model.XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName) {
            try {
                BLL.Components.XmlAdapter BLL = new eDocument.Server.BLL.Components.XmlAdapter();
                return BLL.GetXmlAdaptersBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName);
            } catch (Exception ex) {
                log.Error("Error in GetXmlAdaptersBySubscriptionIDAndFieldRelationName(): " + ex.Message, ex);
                throw ex;
            }
        }
        #endregion



        [WebMethod]
        [Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
        public eDocumentDataSet GetSubmitUser(string username, string _namespace) {
            BLL.SubmitUser BLL = new eDocument.Server.BLL.SubmitUser();
            eDocumentDataSet ds = BLL.GetByUsernameAndNamespace( username, _namespace );
            // Returns null instead of an empty dataset when no SubmitUser row matches.
            if (ds != null && ds.SubmitUser != null && ds.SubmitUser.Count != 0) {
                return ds;
            } else {
                return null;
            }
        }

        [WebMethod]
        public void CreateSubmitUser(string username, string _namespace, Guid consumerID) {
            // Builds one SubmitUser row with a new ID and a local-time CreatedOn, then saves it
            // through the BLL; the strings are not validated here.
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.SubmitUserRow row = ds.SubmitUser.NewSubmitUserRow();
            row.Username = username;
            row.Namespace = _namespace;
            row.ConsumerID = consumerID;
            row.SubmitUserID = Guid.NewGuid();
            row.CreatedOn = DateTime.Now;
            ds.SubmitUser.AddSubmitUserRow(row);

            BLL.SubmitUser BLL = new eDocument.Server.BLL.SubmitUser();
            BLL.Update(ds);
        }

        [WebMethod]
        [Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
        public void DeleteSubmituser(string username, string _namespace) {
            try {
                BLL.SubmitUser BLL = new eDocument.Server.BLL.SubmitUser();
                eDocumentDataSet ds = BLL.GetByUsernameAndNamespace(username, _namespace);
                if (ds != null && ds.SubmitUser != null && ds.SubmitUser.Count != 0) {
                    // When several rows match, only the first one is deleted.
                    ds.SubmitUser[0].Delete();
                    BLL.Update( ds );
                }
            } catch (Exception ex) {
                log.Error("Error in DeleteSubmituser(): " + ex.Message, ex);
                throw ex;
            }
        }
    }
}
