/*
 * Deletes subscriptions after authenticating the caller, with the scope chosen by the request.
 * With both Username and FormId it removes the one subscription linking that consumer to that
 * form; with only Username, every subscription of that consumer; with only FormId, every
 * subscription to that form; with neither, it fails. Each branch resolves names to ids, marks the
 * loaded rows deleted, then calls Update on the owning data set to persist the deletions. A
 * missing consumer or form fails, while finding no subscriptions in the bulk branches counts as
 * success.
 */
using eDocument.Model;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Handler for RemoveSubscriptionRequest.
	/// </summary>
	internal class RemoveSubscriptionHandler : Handler<RemoveSubscriptionRequest, RemoveSubscriptionResponse>
	{
		/// <summary>
		/// Handles the request.
		/// </summary>
		/// <param name="request">RemoveSubscriptionRequest</param>
		/// <returns>RemoveSubscriptionResponse</returns>
		public override RemoveSubscriptionResponse Process(RemoveSubscriptionRequest request)
		{
			if (!AuthenticateConsumer(request))
				return Response;

			// The combined case must be checked first; otherwise the single-field branches below
			// would remove every subscription of the consumer or of the form.
			if (!string.IsNullOrEmpty(request.Username) && !string.IsNullOrEmpty(request.FormId))
			{
				var template = new global::eDocument.Server.DAL.eDocumentTemplate().GetByFormId(request.FormId);
				if (template == null)
					return FailFormat("No form with formid {0}", request.FormId);
				var customer = new global::eDocument.Server.DAL.Consumer().GetByUsername(request.Username);
				if (customer == null)
					return FailFormat("No consumer with username {0}", request.Username);
				var subscription = new Subscription().GetBySubscribedByConsumerIDIDAndEDocumentTemplateID(customer.ConsumerID, template.eDocumentTemplateID);
				if (subscription == null)
					return FailFormat("No subscription between consumer {0} and form {1}", request.Username, request.FormId);
				// Delete only marks the row; nothing is removed from the database until Update
				// runs on the data set that owns the row.
				subscription.Delete();
				new Subscription().Update(subscription.Table.DataSet as eDocumentDataSet);
				return Success("Removed subscription {0} - {1}", request.Username, request.FormId);
			}

			if (!string.IsNullOrEmpty(request.Username))
			{
				var customer = new global::eDocument.Server.DAL.Consumer().GetByUsername(request.Username);
				if (customer == null)
					return FailFormat("No consumer with username {0}", request.Username);
				var subscriptions = new Subscription().GetBySubscribedByConsumerID(customer.ConsumerID);
				// No matching rows is a success, not a failure, so repeated removals are reported
				// the same way.
				if (subscriptions == null || subscriptions.Subscription.Count == 0)
					return Success("No subscriptions for {0}", request.Username);
				foreach (var s in subscriptions.Subscription)
					s.Delete();
				new Subscription().Update(subscriptions);
				return Success("Removed subscriptions for consumer {0}", request.Username);
			}

			if (!string.IsNullOrEmpty(request.FormId))
			{
				var template = new global::eDocument.Server.DAL.eDocumentTemplate().GetByFormId(request.FormId);
				if (template == null)
					return FailFormat("No form with formid {0}", request.FormId);
				var subscriptions = new Server.DAL.Subscription().GetByTemplateID(template.eDocumentTemplateID);
				if (subscriptions == null || subscriptions.Subscription.Count == 0)
					return Success("No subscriptions for {0}", request.FormId);
				foreach (var s in subscriptions.Subscription)
					s.Delete();
				new Subscription().Update(subscriptions);
				return Success("Removed subscriptions for form {0}", request.FormId);
			}

			return FailFormat("Missing required parameter: form and/or consumer");
		}
	}
}
