/*
 * Returns subscriptions in one of three modes, chosen by which request fields are set: by consumer
 * username, by form id, or by default every subscription made by the authenticated caller. Each
 * mode authenticates first and then loads rows through a data-layer query. It copies each row's
 * FormID and SubscribedByConsumerUserName into the nested Subscription type, sorts the list and
 * stores it as an array on the shared Response, then reports success with a count. An unknown
 * username or form id fails, while a null result set counts as success with no Subscriptions
 * assigned.
 */
using eDocument.Server.BLL;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.eDocumentDataSetTableAdapters;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using System.Collections.Generic;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Handles get subscription requests.
	/// Does not use SQL stored procedure.
	/// </summary>
	public class GetSubscriptionHandler : Handler<GetSubscriptionRequest, GetSubscriptionResponse>
	{
		/// <summary>
		/// Processes request.
		/// </summary>
		/// <param name="request">GetSubscriptionRequest</param>
		/// <returns>
		/// Response.
		/// If successful Subscriptions property is set
		/// </returns>
		public override GetSubscriptionResponse Process(GetSubscriptionRequest request)
		{
			// Authentication must run before any lookup; when it fails, Response is returned
			// without running any query.
			if (!AuthenticateConsumer(request))
				return Response;

			// Username takes precedence: if both Username and FormId are set, only this branch
			// runs and FormId is ignored.
			if (!string.IsNullOrEmpty(request.Username))
            {
				Customer customer = new Consumer().GetByUsername(request.Username);
				if (customer == null)
					return FailFormat("No consumer with username {0}", request.Username);
				// Queries by the found consumer's ConsumerID as subscriber, unlike the default
				// branch, which queries by the caller's own ConsumerID.
				eDocumentDataSet subscriptions = new SubscriptionListItem().GetBySubscribedByConsumerID(customer.ConsumerID);
				if (subscriptions == null)
					return Success("No subscription for consumer {0}", request.Username);
				List<Subscription> subs = new List<Subscription>();
				foreach (var s in subscriptions.SubscriptionListItem)
					subs.Add(new Subscription { FormId = s.FormID, Username = s.SubscribedByConsumerUserName });
				// Ordered by FormId with string.CompareTo, which is culture-aware; for example
				// forms B, A, C come back as A, B, C.
				subs.Sort((subscription, subscription1) => subscription.FormId.CompareTo(subscription1.FormId));
				Response.Subscriptions = subs.ToArray();
				return Success("Found {0} subscriptions for user {1}", subs.Count, request.Username);
            }

			if (!string.IsNullOrEmpty(request.FormId)) // по formid выводит список username-ов, которым на него подписаны
			{
				var template = new Server.DAL.eDocumentTemplate().GetByFormId(request.FormId);
				// The form must exist even though its row is not used afterwards, so an unknown
				// form fails instead of returning an empty list.
				if (template == null)
					return FailFormat("No form with formid {0}", request.FormId);
				eDocumentDataSet formSubscriptions = new Server.DAL.SubscriptionListItem().GetByFormID(request.FormId);
				if (formSubscriptions == null)
					return Success("No subscription for form {0}", request.FormId);
				List<Subscription> formSubs = new List<Subscription>();
				foreach (var s in formSubscriptions.SubscriptionListItem)
					formSubs.Add(new Subscription { FormId = s.FormID, Username = s.SubscribedByConsumerUserName });
				// Sorted by Username, because every entry in this branch shares the same FormId.
				formSubs.Sort((subscription, subscription1) => subscription.Username.CompareTo(subscription1.Username));
				Response.Subscriptions = formSubs.ToArray();
				return Success("Found {0} subscriptions for form {1}", formSubs.Count, request.FormId);
			}

			// по умолчанию выводит все подписки, сделанные вызывающим клиентом (Consumer)
			eDocumentDataSet consumerSubscriptions = new SubscriptionListItem().GetByConsumerID(Consumer.ConsumerID);
			// A null data set is reported as success with Subscriptions left unassigned; an empty
			// data set instead yields an empty array and a count of 0.
			if (consumerSubscriptions == null)
				return Success("No subscriptions by {0}", Consumer.Username);
			List<Subscription> consumerSubs = new List<Subscription>();
			foreach (var s in consumerSubscriptions.SubscriptionListItem)
				consumerSubs.Add(new Subscription { FormId = s.FormID, Username = s.SubscribedByConsumerUserName });
			consumerSubs.Sort((subscription, subscription1) => subscription.Username.CompareTo(subscription1.Username));
			Response.Subscriptions = consumerSubs.ToArray();
			return Success("Found {0} subscriptions by {1}", consumerSubs.Count, Consumer.Username);
		}

		/// <summary>
		/// Subscription
		/// </summary>
		public class Subscription
		{
			/// <summary>
			/// Username
			/// </summary>
			public string Username { get; set; }

			/// <summary>
			/// FormId
			/// </summary>
			public string FormId { get; set; }
		}
	}
}
