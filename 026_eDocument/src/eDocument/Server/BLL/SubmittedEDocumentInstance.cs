/*
 * Reads submitted document instances by submit user, by current flow endpoint and status, by flow
 * object meta name and value, or by consumer, template and date range; most of these pass straight
 * to the data layer. Lookups by submit-user name authenticate the consumer first, then have
 * FillFromSubmitUserID merge each found user's submitted instances into the submit-user dataset.
 * Delete here is a soft delete that sets IsDeleted instead of removing the row.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class SubmittedEDocumentInstance
	{
		public SubmittedEDocumentInstance()
		{
		}

		/// <summary>
		/// Public here, and also the source FillFromSubmitUserID merges from for each submit user.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetBySubmitUserID(Guid submitUserID)
		{
			DAL.SubmittedEDocumentInstance dalSubmittedEDocumentInstance = new eDocument.Server.DAL.SubmittedEDocumentInstance();
			return dalSubmittedEDocumentInstance.GetBySubmitUserID(submitUserID);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByCurrentFlowEndpointID(Guid flowEndpointID)
		{
			DAL.SubmittedEDocumentInstance dalSubmittedEDocumentInstance = new eDocument.Server.DAL.SubmittedEDocumentInstance();
			return dalSubmittedEDocumentInstance.GetByCurrentFlowEndpointID(flowEndpointID);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByCurrentFlowStatusID(Guid flowStatusID)
		{
			DAL.SubmittedEDocumentInstance dalSubmittedEDocumentInstance = new eDocument.Server.DAL.SubmittedEDocumentInstance();
			return dalSubmittedEDocumentInstance.GetByCurrentFlowStatusID(flowStatusID);
		}

		/// <summary>
		/// Filters on endpoint and status together; the two single-filter methods above each take
		/// one of them.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByCurrentFlowEndpointIDAndCurrentFlowStatusID(Guid flowEndpointID, Guid flowStatusID)
		{
			DAL.SubmittedEDocumentInstance dalSubmittedEDocumentInstance = new eDocument.Server.DAL.SubmittedEDocumentInstance();
			return dalSubmittedEDocumentInstance.GetByCurrentFlowEndpointIDAndCurrentFlowStatusID(flowEndpointID, flowStatusID);
		}

		/// <summary>
		/// Bad credentials throw before any read. The result is the submit-user lookup enriched
		/// with each user's submitted instances, or null when the lookup gives null.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByUsername(string consumerUsername, string consumerPassword, string submitUserUsername)
		{	
			AuthenticateConsumer(consumerUsername, consumerPassword);
			
			//Get data result
			BLL.SubmitUser bllSubmitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet dsResult = bllSubmitUser.GetByUsername(submitUserUsername);

			return FillFromSubmitUserID(dsResult);
		}

		/// <summary>
		/// Obsolete with the error flag set, like the other namespace lookups, so any call fails to
		/// compile.
		/// </summary>
		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocument.Server.Model.eDocumentDataSet GetByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace)
		{
			AuthenticateConsumer(consumerUsername, consumerPassword);
			
			//Get data result
			BLL.SubmitUser bllSubmitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet dsResult = bllSubmitUser.GetByNamespace(submitUserNamespace);

			return FillFromSubmitUserID(dsResult);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocument.Server.Model.eDocumentDataSet GetByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace)
		{
			AuthenticateConsumer(consumerUsername, consumerPassword);
			
			//Get data result
			BLL.SubmitUser bllSubmitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet dsResult = bllSubmitUser.GetByUsernameAndNamespace(submitUserUsername, submitUserNamespace);

			return FillFromSubmitUserID(dsResult);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocument.Server.Model.eDocumentDataSet GetByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace)
		{
			AuthenticateConsumer(consumerUsername, consumerPassword);
			
			//Get data result
			BLL.SubmitUser bllSubmitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet dsResult = bllSubmitUser.GetByUsernameOrNamespace(submitUserUsername, submitUserNamespace);

			return FillFromSubmitUserID(dsResult);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByFlowObjectMetaNameAndValue(string flowObjectMetaName, string flowObjectMetaValue)
		{
			DAL.SubmittedEDocumentInstance dalSubmittedEDocumentInstance = new eDocument.Server.DAL.SubmittedEDocumentInstance();
			return dalSubmittedEDocumentInstance.GetByFlowObjectMetaNameAndValue(flowObjectMetaName, flowObjectMetaValue);
		}

		/// <summary>
		/// Served by DAL.SubmittedEDocumentInstanceListItem rather than
		/// DAL.SubmittedEDocumentInstance, with all four filters passed through as given.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByConsumerTemplateFromDateToDateAdapter(Guid consumerID, Guid templateID, DateTime fromDate, DateTime toDate)
		{
			DAL.SubmittedEDocumentInstanceListItem dalSubmittedEDocumentInstanceListItem = new eDocument.Server.DAL.SubmittedEDocumentInstanceListItem();
			return dalSubmittedEDocumentInstanceListItem.GetByConsumerTemplateFromDateToDateAdapter(consumerID, templateID, fromDate, toDate);
		}

		/// <summary>
		/// Only checks credentials: a null consumer throws a plain Exception, and the returned data
		/// is discarded.
		/// </summary>
		private void AuthenticateConsumer(string consumerUsername, string consumerPassword)
		{
			Consumer consumer = new Consumer();
			Customer consumerData = consumer.Get(consumerUsername, consumerPassword);
			if (consumerData is null)
				throw new Exception("Consumer was not authenticated.");
		}

		/// <summary>
		/// Null passes through. With constraints off, each submit-user row gets its submitted
		/// instances merged in; for users u1 and u2, the result holds both users and all submitted
		/// instances of each.
		/// </summary>
		private eDocument.Server.Model.eDocumentDataSet FillFromSubmitUserID(eDocument.Server.Model.eDocumentDataSet dsResult)
		{
			if (dsResult != null)
			{
				dsResult.EnforceConstraints = false;
				foreach (eDocument.Server.Model.eDocumentDataSet.SubmitUserRow row in dsResult.SubmitUser)
				{
					dsResult.Merge(GetBySubmitUserID(row.SubmitUserID));
				}
			}

			return dsResult;
		}

		/// <summary>
		/// Builds a fresh dataset with constraints off, holding only the instances of the submit
		/// user matched on username, namespace and consumer ID. No match gives an empty dataset,
		/// not an error.
		/// </summary>
		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocument.Server.Model.eDocumentDataSet GetByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID)
		{			
			eDocument.Server.Model.eDocumentDataSet result = new eDocument.Server.Model.eDocumentDataSet();
			result.EnforceConstraints = false;
			//Authenticate consumer
			Consumer consumer = new Consumer();
			Customer consumerData = consumer.Get(consumerUsername, consumerPassword);
			
			if (consumerData is null)
				throw new Exception("Consumer was not authenticated.");

			//Get data result
			SubmitUser submitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet.SubmitUserRow submitUserRow = submitUser.GetByUsernameNamespaceConsumerID(submitUserUsername, submitUserNamespace, consumerID);
			if (submitUserRow != null)
			{
				result.Merge(GetBySubmitUserID(submitUserRow.SubmitUserID));
			}
			
			return result;
		}

		/// <summary>
		/// Applies only to submitted instances: the row is flagged IsDeleted rather than removed,
		/// its owning dataset is saved, and true is returned. An unsubmitted instance or an unknown
		/// ID returns false with nothing changed, and bad credentials throw.
		/// </summary>
		[Obsolete("No longer in use.", true)]
		public bool Delete(string consumerUsername, string consumerPassword, Guid eDocumentInstanceID)
		{
			var consumer = new Consumer();
			Customer consumerData = consumer.Get(consumerUsername, consumerPassword);
			if (consumerData is null)
				throw new Exception("Consumer was not authenticated.");

			bool result = false;

			var eDocumentInstance = new eDocumentInstance();
			eDocument.Server.Model.eDocumentDataSet.eDocumentInstanceRow row = eDocumentInstance.GetByEDocumentInstanceID(eDocumentInstanceID);
			if (row != null)
			{
				if (row.IsSubmitted)
				{
					row.IsDeleted = true;
					eDocumentInstance.Update(row.Table.DataSet as eDocument.Server.Model.eDocumentDataSet);
					result = true;
				}
			}

			return result;
		}
	}
}
