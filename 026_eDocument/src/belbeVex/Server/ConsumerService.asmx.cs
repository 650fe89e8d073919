using System;
using System.Web.Services;

using belbeVex.Server.Model;

namespace belbeVex.Server {
    [WebService(Namespace="http://forms.example/")]
    public class ConsumerService : System.Web.Services.WebService {
        static Common.Logging.ILog log = Common.Logging.LogManager.GetLogger( typeof(ConsumerService).FullName );

        private System.ComponentModel.IContainer components = null;

        public ConsumerService() {
            InitializeComponent();
        }

        private void InitializeComponent() {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Update belbeVexInstance.StatusID

		[WebMethod]
        public void UpdatevlaRenInstanceStatus(string consumerUsername, string consumerPassword, Guid belbeVexInstanceID, bool isSubmitted, bool isSaved) {
			try {
                VerifyInput( "ConsumerService.UpdatevlaRenInstanceStatus()", "consumerUsername", consumerUsername, false );
                VerifyInput( "ConsumerService.UpdatevlaRenInstanceStatus()", "consumerPassword", consumerPassword, false );

                BLL.Consumer consumer = new BLL.Consumer();
                belbeVex.Model.Customer customer = consumer.Get( consumerUsername, consumerPassword );

				if (customer == null) {
                    throw new System.Exception( "Consumer was not authenticated." );
				}

                BLL.belbeVexInstance documentInstance = new BLL.belbeVexInstance();
				documentInstance.UpdatevlaRenInstanceStatus(belbeVexInstanceID, isSaved, isSubmitted);
			}
			catch ( System.Exception ex ) {
                log.Error( "Error in UpdatevlaRenInstanceStatus(): " + ex.Message, ex );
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
        public Model.belbeVexDataSet GetSavedBelbeVexInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );

				BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
				return BLL.GetByUsername( consumerUsername, consumerPassword, submitUserUsername );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsername(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSavedBelbeVexInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
				return BLL.GetByNamespace( consumerUsername, consumerPassword, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSavedBelbeVexInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
				return BLL.GetByUsernameAndNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsernameAndNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSavedBelbeVexInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace){
			try {
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSavedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
				return BLL.GetByUsernameOrNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSavedBelbeVexInstancesByUsernameOrNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
        public Model.belbeVexDataSet GetSavedBelbeVexInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID) {
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "consumerPassword", consumerPassword, false );
			VerifyInput( "ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "submitUserUsername", submitUserUsername, false );
            VerifyInput("ConsumerService.GetSavedBelbeVexInstancesForSubmitUserByConsumerID()", "submitUserNamespace", submitUserNamespace, true);

			BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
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
        public bool DeleteSavedBelbeVexInstance(string consumerUsername, string consumerPassword, Guid belbeVexInstanceID) {
			try {
				VerifyInput( "ConsumerService.DeleteSavedBelbeVexInstance()", "consumerUsername", consumerUsername, false);
				VerifyInput( "ConsumerService.DeleteSavedBelbeVexInstance()", "consumerPassword", consumerPassword, false);

				BLL.SavedBelbeVexInstance BLL = new BLL.SavedBelbeVexInstance();
				return BLL.Delete( consumerUsername, consumerPassword, belbeVexInstanceID );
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
        public Model.belbeVexDataSet GetSubmittedBelbeVexInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
            try {
		        VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
                VerifyInput("ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, true);

                BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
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
        public Model.belbeVexDataSet GetSubmittedBelbeVexInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
				return BLL.GetByNamespace( consumerUsername, consumerPassword, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSubmittedBelbeVexInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
				return BLL.GetByUsernameAndNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsernameAndNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSubmittedBelbeVexInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, false );

				BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
				return BLL.GetByUsernameOrNamespace( consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace );
			}
			catch ( System.Exception ex ) {
				log.Error( "Error in GetSubmittedBelbeVexInstancesByUsernameOrNamespace(): " + ex.Message, ex );
				throw;
			}
		}

		[WebMethod]
		[Obsolete( "From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true )]
        public Model.belbeVexDataSet GetSubmittedBelbeVexInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID) {
			try {
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerUsername", consumerUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "consumerPassword", consumerPassword, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserUsername", submitUserUsername, false );
				VerifyInput( "ConsumerService.GetSubmittedBelbeVexInstances()", "submitUserNamespace", submitUserNamespace, true );

				BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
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
        public bool DeleteSubmittedBelbeVexInstance(string consumerUsername, string consumerPassword, Guid belbeVexInstanceID) {
			try {
				VerifyInput( "ConsumerService.DeleteSubmittedBelbeVexInstance()", "consumerUsername", consumerUsername, false);
				VerifyInput( "ConsumerService.DeleteSubmittedBelbeVexInstance()", "consumerPassword", consumerPassword, false);

				BLL.SubmittedBelbeVexInstance BLL = new BLL.SubmittedBelbeVexInstance();
				return BLL.Delete( consumerUsername, consumerPassword, belbeVexInstanceID );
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
        public Model.belbeVexDataSet GetBelbevexInstanceByReferenceNumber(string referenceNumber) {

            try
            {
                VerifyInput("ConsumerService.GetByReferenceNumber()", "referenceNumber", referenceNumber, false);
                BLL.belbeVexInstance BLL = new BLL.belbeVexInstance();
                belbeVexDataSet retVal = new Model.belbeVexDataSet();
                retVal.belbeVexInstance.ImportRow(BLL.GetByReferenceNumber(referenceNumber));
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
		public string GetBelbevexTemplateNameByBelbevexInstanceID(Guid belbeVexInstanceID) {
			try {
				VerifyInput( "ConsumerService.GetBelbevexTemplateNameByBelbevexInstanceID()", "belbeVexInstanceID", belbeVexInstanceID.ToString(), false );
				
				BLL.belbeVexTemplate BLL = new BLL.belbeVexTemplate();
				return BLL.GetByBelbeVexInstanceID(belbeVexInstanceID).Name;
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
		public Guid GetBelbevexTemplateIDByBelbevexInstanceID(Guid belbeVexInstanceID) {
			VerifyInput( "ConsumerService.GetBelbevexTemplateNameByBelbevexInstanceID()", "belbeVexInstanceID", belbeVexInstanceID.ToString(), false );
				
			BLL.belbeVexTemplate template = new BLL.belbeVexTemplate();
			return template.GetByBelbeVexInstanceID(belbeVexInstanceID).belbeVexTemplateID;
		}
		#endregion


        #region + GetReferenceNumberByBelbevexInstanceID

		/// <summary>
		/// Returns Reference number for a given instanceID
		/// </summary>
		/// <param name="belbeVexInstanceID"></param>
		/// <returns></returns>
		[WebMethod]
		public string GetReferenceNumberByBelbevexInstanceID(Guid belbeVexInstanceID) {
			VerifyInput("ConsumerService.GetReferenceNumberByBelbevexInstanceID()", "belbeVexInstanceID", belbeVexInstanceID.ToString(), false);

			BLL.belbeVexInstance belbeVexInstanceBLL = new BLL.belbeVexInstance();
			Model.belbeVexDataSet.belbeVexInstanceRow belbeVexInstance = belbeVexInstanceBLL.GetByBelbeVexInstanceID(belbeVexInstanceID);
			return belbeVexInstance.ReferenceNumber;
		}
		#endregion


        #region Subscriptions & Templates

		/// <summary>
        /// Gets all the subscribed belbeVex templates for a consumer.
		/// </summary>
        /// <param name="consumerUsername">The consumer username.</param>
        /// <param name="consumerPassword">The consumer password.</param>
		[WebMethod]
        public Model.belbeVexDataSet GetPublishedBelbeVexTemplates(string consumerUsername, string consumerPassword) {
            try
            {
                 VerifyInput("ConsumerService.GetPublishedBelbeVexTemplates()", "consumerUsername", consumerUsername, false);
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplates()", "consumerPassword", consumerPassword, false);

                BLL.PublishedBelbeVexTemplate consumerOnSubscribedBelbeVexTemplateBLL = new BLL.PublishedBelbeVexTemplate();
                return consumerOnSubscribedBelbeVexTemplateBLL.GetByConsumerUsernameAndPassword(consumerUsername, consumerPassword);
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
        public Model.belbeVexDataSet GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID(string consumerUsername, string consumerPassword, Guid belbeVexTemplateCategoryID) {
            try
            {
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID()", "consumerUsername", consumerUsername, false);
                VerifyInput("ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryID()", "consumerPassword", consumerPassword, false);

                BLL.PublishedBelbeVexTemplate consumerOnSubscribedBelbeVexTemplateBLL = new BLL.PublishedBelbeVexTemplate();
                return consumerOnSubscribedBelbeVexTemplateBLL.GetByConsumerUsernameAndPasswordAndBelbeVexTemplateCategoryID(consumerUsername, consumerPassword, belbeVexTemplateCategoryID);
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
        public Model.belbeVexDataSet GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryCode(string consumerUsername, string consumerPassword, string belbeVexTemplateCategoryCode) {
			VerifyInput( "ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryCode()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetPublishedBelbeVexTemplatesInBelbeVexTemplateCategoryByBelbeVexTemplateCategoryCode()", "consumerPassword", consumerPassword, false );

			BLL.PublishedBelbeVexTemplate consumerOnSubscribedBelbeVexTemplateBLL = new BLL.PublishedBelbeVexTemplate();
            return consumerOnSubscribedBelbeVexTemplateBLL.GetByConsumerUsernameAndPasswordAndBelbeVexTemplateCategoryCode(consumerUsername, consumerPassword,belbeVexTemplateCategoryCode );
		}

        /// <summary>
        /// Returns the subscription matching the subscription id.
        /// </summary>
        /// <param name="subscriptionId">The subscription id.</param>
        /// <returns></returns>
        [WebMethod]
        public Model.belbeVexDataSet GetSubscription(Guid subscriptionId) {
            return new BLL.Subscription().GetBySubscriptionID(subscriptionId).Table.DataSet as Model.belbeVexDataSet;
        }

        /// <summary>
        /// Used to update a subscription. Only publish date and un-publish date can be updated.
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="dataset">Dataset containing subscription. Only the row for "Store Data" is modifiable at this point.</param>
        [WebMethod]
        public void UpdateSubscription(string username, string password, Model.belbeVexDataSet dataset) {
            if (username == null) throw new ArgumentNullException("username");
            if (password == null) throw new ArgumentNullException("password");

            belbeVex.Model.Customer consumer = new BLL.Consumer().GetByUsername(username);

            if (consumer == null) throw new ArgumentException("no consumer with given username");
            if (string.Compare(consumer.Password, password, true, System.Globalization.CultureInfo.InvariantCulture) != 0) throw new ArgumentException("wrong password");

            if (dataset.Subscription.Count != 1) throw new ArgumentException("can only update 1 subscription at a time");

            Model.belbeVexDataSet.SubscriptionRow subscriptionToUpdate = new BLL.Subscription().GetBySubscriptionID(dataset.Subscription[0].SubscriptionID);
  
            if (subscriptionToUpdate.SubscribedByConsumerID != consumer.ConsumerID) throw new ArgumentException("consumer not authorized");

            new BLL.Subscription().Update(dataset);
        }

        [WebMethod]
        public Model.belbeVexDataSet GetSubscribedBelbeVexTemplates(string consumerUsername, string consumerPassword, bool includeChildConsumers) {
            VerifyInput( "ConsumerService.GetSubscribedBelbeVexTemplates()", "consumerUsername", consumerUsername, false );
			VerifyInput( "ConsumerService.GetSubscribedBelbeVexTemplates()", "consumerPassword", consumerPassword, false );

            BLL.SubscribedBelbeVexTemplate BLL = new BLL.SubscribedBelbeVexTemplate();
            return BLL.GetBySubscribedByConsumerUsernameAndPassword(consumerUsername, consumerPassword, includeChildConsumers);
		}


        [WebMethod]
        public Model.belbeVexDataSet GetSubscribedBelbeVexTemplatesByConsumerID(Guid consumerID, bool includeChildConsumers) {
            BLL.SubscribedBelbeVexTemplate BLL = new BLL.SubscribedBelbeVexTemplate();
			return BLL.GetBySubscribedByConsumerID(consumerID, includeChildConsumers, Guid.Empty);
		}

        /// <summary>
        /// Methods returns BelbeVexTemplates matching the BelbeVexTemplate
        /// </summary>
        /// <param name="consumerID">ID of the consumer</param>
        /// <param name="belbeVexTemplateCategoryID">ID of the BelbeVexTemplateCategory</param>
        [WebMethod]
        public Model.belbeVexDataSet GetSubscribedBelbeVexTemplatesInBelbeVexTemplateCategoryByConsumerIDBelbeVexTemplateCategoryID(Guid consumerID, Guid belbeVexTemplateCategoryID, bool includeChildConsumers) {
            BLL.SubscribedBelbeVexTemplate BLL = new BLL.SubscribedBelbeVexTemplate();
            return BLL.GetBySubscribedByConsumerID(consumerID, includeChildConsumers, belbeVexTemplateCategoryID);
		}

        [WebMethod]
        public Model.belbeVexDataSet GetBelbeVexTemplateCategoryByBelbeVexTemplateCategory(Guid categoryID) {
            try
            {
                belbeVexDataSet retVal = null;
                Model.belbeVexDataSet.belbeVexTemplateCategoryRow row = new BLL.belbeVexTemplateCategory().GetByBelbeVexTemplateCategoryID(categoryID);
                if (row != null)
                {
                    retVal = (belbeVexDataSet)row.Table.DataSet;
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
        public Model.belbeVexDataSet GetBelbeVexTemplateCategories(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers) {
			VerifyInput("ConsumerService.GetBelbeVexTemplateCategories()", "consumerUsername", consumerUsername, false);
			VerifyInput("ConsumerService.GetBelbeVexTemplateCategories()", "consumerPassword", consumerPassword, false);

            BLL.Consumer consumerBLL = new BLL.Consumer();
            belbeVex.Model.Customer consumer = consumerBLL.Get(consumerUsername, consumerPassword);

            if (consumer == null) {
                throw new System.Exception("Consumer was not authenticated.");
            }

            BLL.belbeVexTemplateCategory BLL = new BLL.belbeVexTemplateCategory();
            return BLL.GetAvailableCategories(consumer.ConsumerID, includeChildConsumers);
		}

        [WebMethod]
        public Model.belbeVexDataSet GetBelbeVexTemplateCategoriesAndTemplates(Guid consumerID, bool includeChildConsumers) {
            try
            {
                belbeVexDataSet categoryResultSet = GetBelbeVexTemplateCategoriesByConsumerID(consumerID, includeChildConsumers);

                belbeVexDataSet templateResultSet = new belbeVexDataSet();
                templateResultSet.EnforceConstraints = false;

                if (categoryResultSet!=null && categoryResultSet.belbeVexTemplateCategory != null && categoryResultSet.belbeVexTemplateCategory.Count != 0)
                {
                    BLL.SubscribedBelbeVexTemplate templateResultSetBLL = new BLL.SubscribedBelbeVexTemplate();
                    for (int i = 0; i < categoryResultSet.belbeVexTemplateCategory.Count; i++)
                    {
                        log.Debug("Retrieving templates for category = " + categoryResultSet.belbeVexTemplateCategory[i].Name);
                        templateResultSet = templateResultSetBLL.GetBySubscribedByConsumerIDAndBelbeVexTemplateCategoryIDFast(consumerID, categoryResultSet.belbeVexTemplateCategory[i].belbeVexTemplateCategoryID);
                        log.Debug("Found " + templateResultSet.SubscribedBelbeVexTemplate.Count.ToString() + " templates");
                        if (templateResultSet.SubscribedBelbeVexTemplate.Count != 0)
                        {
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
        public Model.belbeVexDataSet GetBelbeVexTemplateCategoriesByConsumerID(Guid consumerID, bool includeChildConsumers) {
			BLL.belbeVexTemplateCategory BLL = new BLL.belbeVexTemplateCategory();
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
            if (input == null) {
                throw new ArgumentException(methodName + " requires parameter " + inputName + ". The received value for this parameter was NULL.");
            } else if (!allowEmptyString) {
                if (input.Trim().Length == 0) {
                    throw new ArgumentException(methodName + " requires parameter " + inputName + ". The received value for this parameter was string.Empty.");
                }
            }
        }

        #endregion



        #region Consumer's Templates

        [WebMethod]
        public belbeVexDataSet GetBelbeVexTemplateListItems(Guid consumerID) {
            DAL.belbeVexTemplateListItem dal = new belbeVex.Server.DAL.belbeVexTemplateListItem();
            return dal.GetByUploadedByConsumerID(consumerID, false);
        }
        #endregion



        #region KommuneSkjema

        [WebMethod]
        public void UpdateKommuneSkjema(belbeVex.Server.Model.KommuneSkjema skjema) {
            Server.DAL.KommuneSkjema DAL = new belbeVex.Server.DAL.KommuneSkjema();
            belbeVex.Server.Model.belbeVexDataSet.KommuneSkjemaRow row = DAL.GetByKommuneSkjemaID(skjema.KommuneSkjemaID);

            if (row != null) {
                if (skjema.Comment != null) row.Comment = skjema.Comment;
                if (skjema.Name != null) row.Name = skjema.Name;
                row.OpenInNewWindow = skjema.OpenInNewWindow;
                if (skjema.URL != null) row.Url = skjema.URL;
                if (skjema.FileType != null) row.FileType = skjema.FileType;

                DAL.Update((belbeVexDataSet)row.Table.DataSet);
            } else {
                DAL.Update(skjema);
            }
        }

        [WebMethod]
        public belbeVexDataSet GetKommuneSkjemaByConsumerIDAndCategoryID(Guid consumerID, Guid categoryID) {
            Server.DAL.KommuneSkjema DAL = new belbeVex.Server.DAL.KommuneSkjema();
            return DAL.GetByConsumerIDAndCategoryID(consumerID, categoryID);
        }

        [WebMethod]
        public void DeleteKommuneSkjema(Guid kommuneSkjemaID) {
            Server.DAL.KommuneSkjema DAL = new belbeVex.Server.DAL.KommuneSkjema();
            DAL.Delete(kommuneSkjemaID);
        }
        #endregion


        #region belbeVexTemplate

		[WebMethod]
		public byte[] GetBelbeVexByBelbeVexTemplateID(string username, string password, Guid belbeVexTemplateID){
			BLL.belbeVexTemplate BLL = new BLL.belbeVexTemplate();
			return BLL.ConsumerService_GetCurrentBelbeVexTemplateVersion(belbeVexTemplateID);
		}
		#endregion


		#region Process

        [WebMethod]
        public belbeVexDataSet GetProcessByConsumerID(Guid consumerID) {
            BLL.Process BLL = new BLL.Process();
            return BLL.GetByConsumerID( consumerID );
        }
        #endregion


        #region ConsumerOnBelbeVexTemplateCategory

        [WebMethod]
        public belbeVexDataSet GetConsumerOnBelbeVexTemplateCategoryByConsumerIDAndBelbeVexTemplateCategoryID(Guid consumerID, Guid belbeVexTemplateCategoryID) {
            belbeVexDataSet resultSet = null;
            DAL.ConsumerOnBelbeVexTemplateCategory BLL = new DAL.ConsumerOnBelbeVexTemplateCategory();
            belbeVexDataSet.ConsumerOnBelbeVexTemplateCategoryRow row = BLL.GetByConsumerIDAndBelbeVexTemplateCategoryID(consumerID, belbeVexTemplateCategoryID);
            if (row != null) {
                resultSet = (belbeVexDataSet)row.Table.DataSet;
            }
            return resultSet;
        }

        [WebMethod]
        public void UpdateConsumerOnBelbeVexTemplateCategory(Guid consumerID, Guid belbeVexTemplateCategoryID, string caption, string comment, string imageUrl) {
            Server.DAL.ConsumerOnBelbeVexTemplateCategory DAL = new belbeVex.Server.DAL.ConsumerOnBelbeVexTemplateCategory();
            belbeVexDataSet.ConsumerOnBelbeVexTemplateCategoryRow row = DAL.GetByConsumerIDAndBelbeVexTemplateCategoryID(consumerID, belbeVexTemplateCategoryID);
            belbeVexDataSet dataset = null;

            if (row == null) {
                dataset = new belbeVex.Server.Model.belbeVexDataSet();
                dataset.EnforceConstraints = false;
                row = dataset.ConsumerOnBelbeVexTemplateCategory.NewConsumerOnBelbeVexTemplateCategoryRow();
                row.ConsumerID = consumerID;
                row.CreatedByConsumerID = consumerID;
                row.CreatedOn = DateTime.Now;
                row.ConsumerOnBelbeVexTemplateCategoryID = Guid.NewGuid();
                row.belbeVexTemplateCategoryID = belbeVexTemplateCategoryID;
                dataset.ConsumerOnBelbeVexTemplateCategory.AddConsumerOnBelbeVexTemplateCategoryRow( row );
            }

            row.Caption = caption;
            row.Comment = comment;
            row.ImageUrl = imageUrl;

            DAL.Update((belbeVexDataSet)row.Table.DataSet);
        }

        [WebMethod]
        public void DeleteConsumerOnBelbeVexTemplateCategory(Guid consumerID, Guid belbeVexTemplateCategoryID) {
            Server.DAL.ConsumerOnBelbeVexTemplateCategory DAL = new belbeVex.Server.DAL.ConsumerOnBelbeVexTemplateCategory();
            belbeVexDataSet.ConsumerOnBelbeVexTemplateCategoryRow row = DAL.GetByConsumerIDAndBelbeVexTemplateCategoryID(consumerID, belbeVexTemplateCategoryID);

            if (row != null) {
                row.Delete();
                DAL.Update((belbeVexDataSet)row.Table.DataSet);
            }
        }
        #endregion


        #region ReadMoreOnSubscription
        [WebMethod]
        public belbeVexDataSet GetReadMoreOnSubscriptionListItemBySubscriptionID(Guid subscriptionID) {
            Server.DAL.ReadMoreOnSubscriptionListItem BLL = new belbeVex.Server.DAL.ReadMoreOnSubscriptionListItem();
            return BLL.GetBySubscriptionID(subscriptionID);
        }

        [WebMethod]
        public void AddReadMoreLinkBySubscriptionID(Guid subscriptionID, Guid createdByConsumerID, string caption, string url, int sequence) {
            belbeVexDataSet dataset = new belbeVexDataSet();
            dataset.EnforceConstraints = false;

            belbeVexDataSet.ReadMoreRow readMoreRow = dataset.ReadMore.NewReadMoreRow();
            dataset.ReadMore.AddReadMoreRow( readMoreRow );

            readMoreRow.ReadMoreID = Guid.NewGuid();
            readMoreRow.Caption = caption;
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
            
            Server.DAL.ReadMore readMoreDAL = new belbeVex.Server.DAL.ReadMore();
            readMoreDAL.Update(dataset);

            belbeVexDataSet.ReadMoreOnSusbscriptionRow readMoreOnSusbscriptionRow = dataset.ReadMoreOnSusbscription.NewReadMoreOnSusbscriptionRow();
            dataset.ReadMoreOnSusbscription.AddReadMoreOnSusbscriptionRow(readMoreOnSusbscriptionRow);

            readMoreOnSusbscriptionRow.ReadMoreOnSusbscriptionID = Guid.NewGuid();
            readMoreOnSusbscriptionRow.ReadMoreID = readMoreRow.ReadMoreID;
            readMoreOnSusbscriptionRow.SubscriptionID = subscriptionID;
            readMoreOnSusbscriptionRow.Sequence = sequence;

            Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new belbeVex.Server.DAL.ReadMoreOnSubscription();
            readMoreOnSubscriptionDAL.Update(dataset);
        }

        [WebMethod]
        public void UpdateReadMoreLinkByReadMoreID(Guid readMoreID, Guid subscriptionID, string caption, string url, int sequence) {
            Server.DAL.ReadMore readMoreDAL = new belbeVex.Server.DAL.ReadMore();
            belbeVexDataSet.ReadMoreRow readMoreRow = readMoreDAL.GetByReadMoreID(readMoreID);

            if (readMoreRow != null) {
                if (caption != null && caption.Length!=0) {
                    readMoreRow.Caption = caption;
                }
                if (url != null && url.Length!=0) {
                    readMoreRow.Url = url;
                }

                readMoreDAL.Update((belbeVexDataSet)readMoreRow.Table.DataSet);

                if (sequence != -1) {
                    Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new belbeVex.Server.DAL.ReadMoreOnSubscription();
                    belbeVexDataSet readMoreOnSubscriptionDataset = readMoreOnSubscriptionDAL.GetByReadMoreAndSubscriptionID(subscriptionID, readMoreID);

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
            try {
                Server.DAL.ReadMore readMoreDAL = new belbeVex.Server.DAL.ReadMore();
                belbeVex.Server.Model.belbeVexDataSet.ReadMoreRow readMoreRow = readMoreDAL.GetByReadMoreID(readMoreID);

                if (readMoreRow != null) {
                    Server.DAL.ReadMoreOnSubscription readMoreOnSubscriptionDAL = new belbeVex.Server.DAL.ReadMoreOnSubscription();
                    belbeVexDataSet readMoreOnSubscriptionDataset = readMoreOnSubscriptionDAL.GetByReadMoreAndSubscriptionID(subscriptionID, readMoreID);

                    if (readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count != 0) {
                        for (int i = 0; i < readMoreOnSubscriptionDataset.ReadMoreOnSusbscription.Count; i++) {
                            readMoreOnSubscriptionDataset.ReadMoreOnSusbscription[i].Delete();
                        }
                        readMoreOnSubscriptionDAL.Update(readMoreOnSubscriptionDataset);
                    }

                    readMoreRow.Delete();
                    readMoreDAL.Update((belbeVexDataSet)readMoreRow.Table.DataSet);
                }
            } catch (Exception ex) {
                log.Error( ex.Message, ex );
            }
        }
        #endregion

        #region ReturnUrlOnSubscription
        [WebMethod]
        public belbeVexDataSet GetReturnUrlOnSubscriptionBySubscriptionID(Guid subscriptionID) {
            belbeVexDataSet resultSet = null;
            Server.DAL.ReturnUrlOnSubscription BLL = new belbeVex.Server.DAL.ReturnUrlOnSubscription();
            belbeVexDataSet.ReturnUrlOnSubscriptionRow validationRow = BLL.GetBySubscriptionID(subscriptionID);
            if (validationRow != null) {
                resultSet = (belbeVexDataSet)validationRow.Table.DataSet;
            }
            return resultSet;
        }

        [WebMethod]
        public void UpdateReturnUrlOnSubscription(Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl) {
            Server.DAL.ReturnUrlOnSubscription DAL = new belbeVex.Server.DAL.ReturnUrlOnSubscription();
            belbeVexDataSet.ReturnUrlOnSubscriptionRow validationRow = DAL.GetBySubscriptionID(subscriptionID);
            belbeVexDataSet dataset = null;

            if (validationRow == null) {
                dataset = new belbeVex.Server.Model.belbeVexDataSet();
                dataset.EnforceConstraints = false;
                validationRow = dataset.ReturnUrlOnSubscription.NewReturnUrlOnSubscriptionRow();
                validationRow.SubscriptionID = subscriptionID;
                dataset.ReturnUrlOnSubscription.AddReturnUrlOnSubscriptionRow( validationRow );
            }

            validationRow.SendUrl = sendUrl;
            validationRow.AbortUrl = abortUrl;
            validationRow.SaveUrl = saveUrl;
            DAL.Update((belbeVexDataSet)validationRow.Table.DataSet);
        }
        #endregion


        #region ReturnUrlOnConsumer

        [WebMethod]
        public belbeVexDataSet GetReturnUrlOnConsumerByConsumerID(System.Guid consumerID) {
            belbeVexDataSet resultSet = null;
            Server.DAL.ReturnUrlOnConsumer BLL = new belbeVex.Server.DAL.ReturnUrlOnConsumer();
            belbeVexDataSet.ReturnUrlOnConsumerRow row = BLL.GetByConsumerID(consumerID);
            if (row != null) {
                resultSet = (belbeVexDataSet)row.Table.DataSet;
            }
            return resultSet;
        }


        [WebMethod]
        public void UpdateReturnUrlOnConsumer(Guid consumerID, string sendUrl, string abortUrl, string saveUrl) {
            Server.DAL.ReturnUrlOnConsumer DAL = new belbeVex.Server.DAL.ReturnUrlOnConsumer();
            belbeVexDataSet.ReturnUrlOnConsumerRow row = DAL.GetByConsumerID(consumerID);
            belbeVexDataSet dataset = null;

            if (row == null) {
                dataset = new belbeVex.Server.Model.belbeVexDataSet();
                dataset.EnforceConstraints = false;
                row = dataset.ReturnUrlOnConsumer.NewReturnUrlOnConsumerRow();
                row.ConsumerID = consumerID;
                dataset.ReturnUrlOnConsumer.AddReturnUrlOnConsumerRow( row );
            }

            row.SendUrl = sendUrl;
            row.AbortUrl = abortUrl;
            row.SaveUrl = saveUrl;

            DAL.Update((belbeVexDataSet)row.Table.DataSet);
        }
        #endregion


        #region FieldRelation
        [WebMethod]
        public belbeVexDataSet GetFieldRelationsByBelbeVexTemplateID(Guid belbeVexTemplateID) {
            Server.DAL.FieldRelation fieldRelationDAL = new belbeVex.Server.DAL.FieldRelation();
            return fieldRelationDAL.GetByBelbeVexTemplateID(belbeVexTemplateID);
        }
        #endregion


        #region Components

        /// <summary>
        /// Duplicate FieldValue's matching the values in FindFieldValue
        /// </summary>
        /// <param name="request"></param>
        [WebMethod]
        public void DuplicateFieldValues(belbeVex.Server.Model.Requests.DuplicateFieldValuesRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = new belbeVex.Server.BLL.Components.IntegrationItem();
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
        public void CreateIntegrationItem(belbeVex.Server.Model.Requests.CreateIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = new belbeVex.Server.BLL.Components.IntegrationItem();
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
        public void UpdateIntegrationItem(belbeVex.Server.Model.Requests.UpdateIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = new belbeVex.Server.BLL.Components.IntegrationItem();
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
        public void UpdateXmlAdapter( belbeVex.Server.Model.Requests.UpdateXmlAdapterRequest request ) {
            try {
                BLL.Components.XmlAdapter BLL = new belbeVex.Server.BLL.Components.XmlAdapter();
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
        public void DeleteIntegrationItem(belbeVex.Server.Model.Requests.DeleteIntegrationItemRequest request) {
            try {
                BLL.Components.IntegrationItem BLL = new belbeVex.Server.BLL.Components.IntegrationItem();
                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0) {
                    for (int i = 0; i < request.IntegrationItem.Length; i++) {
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
        public void DeleteXmlAdapter(belbeVex.Server.Model.Requests.DeleteXmlAdapterRequest request) {
            try {
                BLL.Components.XmlAdapter BLL = new belbeVex.Server.BLL.Components.XmlAdapter();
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
        public void CreateXmlIntegrationAdapter(belbeVex.Server.Model.belbeVexDataSet ds) {
            try {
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
        public belbeVex.Controls.FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName) {
            return GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(subscriptionID, fieldRelationName, Guid.Empty);
        }

        /// <summary>
        /// Get IntegrationItems
        /// </summary>
        /// <param name="subscriptionID"></param>
        /// <param name="fieldRelationName"></param>
        /// <param name="parentKeyValueID"></param>
        [WebMethod]
        public belbeVex.Controls.FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueID) {
            try {
                BLL.Components.IntegrationItem BLL = new belbeVex.Server.BLL.Components.IntegrationItem();
                return BLL.GetIntegrationItemsBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName, parentKeyValueID);
            } catch (Exception ex) {
                log.Error("Error in GetIntegrationItemsBySubscriptionIDAndFieldRelationName(): " + ex.Message, ex);
                throw ex;
            }
        }

        [WebMethod]
        public belbeVex.Server.Model.XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName) {
            try {
                BLL.Components.XmlAdapter BLL = new belbeVex.Server.BLL.Components.XmlAdapter();
                return BLL.GetXmlAdaptersBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName);
            } catch (Exception ex) {
                log.Error("Error in GetXmlAdaptersBySubscriptionIDAndFieldRelationName(): " + ex.Message, ex);
                throw ex;
            }
        }
        #endregion



        [WebMethod]
        [Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
        public belbeVexDataSet GetSubmitUser(string username, string _namespace) {
            BLL.SubmitUser BLL = new belbeVex.Server.BLL.SubmitUser();
            belbeVexDataSet ds = BLL.GetByUsernameAndNamespace( username, _namespace );
            if (ds != null && ds.SubmitUser != null && ds.SubmitUser.Count != 0) {
                return ds;
            } else {
                return null;
            }
        }

        [WebMethod]
        public void CreateSubmitUser(string username, string _namespace, Guid consumerID) {
            belbeVexDataSet ds = new belbeVexDataSet();
            ds.EnforceConstraints = false;

            belbeVexDataSet.SubmitUserRow row = ds.SubmitUser.NewSubmitUserRow();
            row.Username = username;
            row.Namespace = _namespace;
            row.ConsumerID = consumerID;
            row.SubmitUserID = Guid.NewGuid();
            row.CreatedOn = DateTime.Now;

            BLL.SubmitUser BLL = new belbeVex.Server.BLL.SubmitUser();
            BLL.Update(ds);
        }

        [WebMethod]
        [Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
        public void DeleteSubmituser(string username, string _namespace) {
            try {
                BLL.SubmitUser BLL = new belbeVex.Server.BLL.SubmitUser();
                belbeVexDataSet ds = BLL.GetByUsernameAndNamespace(username, _namespace);
                if (ds != null && ds.SubmitUser != null && ds.SubmitUser.Count != 0) {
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
