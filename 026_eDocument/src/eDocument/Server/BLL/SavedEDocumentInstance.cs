/*
 * Reads saved document instances for submit users, behind a consumer username and password check.
 * Each lookup authenticates first, so bad credentials throw before any data is read. It then finds
 * submit-user rows through BLL.SubmitUser and has FillFromSubmitUserID merge each user's saved
 * instances into that dataset. Members marked Obsolete with the error flag set cannot be called
 * from compiled code.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class SavedEDocumentInstance
	{

		public SavedEDocumentInstance()
		{
		}

		/// <summary>
		/// Private; reached only through FillFromSubmitUserID and
		/// GetByUsernameAndNamespaceAndConsumerID.
		/// </summary>
		private eDocument.Server.Model.eDocumentDataSet GetBySubmitUserID(Guid submitUserID)
		{
			DAL.SavedEDocumentInstance dalSavedEDocumentInstance = new eDocument.Server.DAL.SavedEDocumentInstance();
			return dalSavedEDocumentInstance.GetBySubmitUserID(submitUserID);
		}

		/// <summary>
		/// The returned dataset is the submit-user lookup result with the users' saved instances
		/// added, or null when that lookup gives null.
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
		/// The error flag on Obsolete turns any call to this and the other namespace lookups into a
		/// compile error. Their bodies keep the same authenticate, look up and fill sequence.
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

		/// <summary>
		/// Deletes an instance only when it is saved and not yet submitted. It returns false for
		/// any other state or for an unknown ID, and throws on bad credentials.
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
				if (row.IsSaved && !row.IsSubmitted)
				{
					// Marks the row deleted, then passes its owning dataset to
					// eDocumentInstance.Update.
					row.Delete();
					eDocumentInstance.Update(row.Table.DataSet as eDocument.Server.Model.eDocumentDataSet);
					result = true;
				}
			}

			return result;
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
		/// Passes null through unchanged. Constraints are switched off before merging, then each
		/// submit-user row gets its saved instances merged in; with users u1 and u2, the result
		/// holds both users and all saved instances of each.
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
		/// Builds a fresh dataset rather than enriching the submit-user lookup, so it holds the
		/// saved instances but not the SubmitUser row. The submit user is found with
		/// GetRowByUsername, and no match gives an empty dataset instead of an error.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, Guid consumerID)
		{			
			eDocument.Server.Model.eDocumentDataSet result = new eDocument.Server.Model.eDocumentDataSet();
			result.EnforceConstraints = false;
			//Authenticate consumer
			var consumer = new Consumer();
			Customer consumerData = consumer.Get(consumerUsername, consumerPassword);
			
			if (consumerData is null)
				throw new Exception("Consumer was not authenticated.");

			//Get data result
			var submitUser = new SubmitUser();
			eDocument.Server.Model.eDocumentDataSet.SubmitUserRow submitUserRow = submitUser.GetRowByUsername(submitUserUsername);
			if (submitUserRow != null)
			{
				result.Merge(GetBySubmitUserID(submitUserRow.SubmitUserID));
			}
			
			return result;
		}
		
	}
}
