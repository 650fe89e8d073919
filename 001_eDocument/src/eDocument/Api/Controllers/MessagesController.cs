/*
 * Serves a per-customer HTTP API for discussion threads attached to a workflow instance: each
 * thread belongs to an instance, a section and an optional container, holds messages, and keeps
 * per-user read and resolved state in separate rows. Each action opens its own PriroroContext and
 * maps the caller to a user Guid through GetUserId, which can itself write a SubmitUser row.
 * Create, edit and delete actions are tied together by ownership: a message may be edited or
 * deleted only by the user id that created it. The create actions finish by re-reading the thread
 * through the three-argument GetMessageThreads overload, so the response reflects what was just
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using eDocument.Core.Web;
using static eDocument.Core.Web.ApiUser;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Model.Messages;

namespace eDocument.Api.Controllers
{
	[TokenFilterConfigAttribute("admin-token", "token")]
	public sealed partial class MessagesController : ApiController
	{
		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/threads/{refId}"), AcceptVerbs("GET")]
		public IHttpActionResult GetMessageThreads(
			string customerUsername,
			string refId)
		{
			// Passes null as the thread id, where the create actions pass a concrete id and take
			// the single result.
			var messageThreadDto = GetMessageThreads(refId, null, customerUsername);
			return Ok(messageThreadDto);
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/threads/{refId}/create"), AcceptVerbs("POST")]
		public IHttpActionResult CreateMessageThread(
			string customerUsername,
			[FromBody] CreateMessageThreadRequest request,
			string refId)
		{
			// Validation runs before any lock or database work, so malformed requests return 400
			// without side effects.
			if (request == null)
				return Content(HttpStatusCode.BadRequest, "Missing body");

			if (string.IsNullOrWhiteSpace(request.SectionId))
				return Content(HttpStatusCode.BadRequest, $"Missing {nameof(CreateMessageThreadRequest.SectionId)}");

			if (string.IsNullOrWhiteSpace(request.MessageBody))
				return Content(HttpStatusCode.BadRequest, $"Missing {nameof(CreateMessageThreadRequest.MessageBody)}");

			// A null ContainerId interpolates as empty, so customer "acme", ref "R1" and section
			// "S2" give the key "acme_R1_S2_".
			var lockingName = $"{customerUsername}_{refId}_{request.SectionId}_{request.ContainerId}";
			// Interning makes equal keys from concurrent requests resolve to one object, so the
			// find-or-create below runs one request at a time per thread key within this process.
			lock (string.Intern(lockingName))
			{
				using (var db = new PriroroContext())
				{
					var instance = db.Instances.AsNoTracking().SingleOrDefault(x => x.RefId == refId);
					if (instance == null)
					{
						return Content(HttpStatusCode.BadRequest, $"The instance does not exist: {refId}");
					}

					// A thread is identified by section, container and instance together;
					// SingleOrDefault throws if two rows share that combination.
					var messageThread = db.MessageThreads.AsNoTracking().SingleOrDefault(x => x.SectionId == request.SectionId && x.ContainerId == request.ContainerId && x.InstanceId == instance.Id);
					if (messageThread == null)
					{
						messageThread = new MessageThread
						{
							CreatedOn = DateTime.Now,
							InstanceId = instance.Id,
							Id = Guid.NewGuid(),
							ContainerId = request.ContainerId,
							SectionId = request.SectionId,
						};
						db.MessageThreads.Add(messageThread);
						// Saved before CreateMessage because that action opens a separate context
						// and looks the thread up by id; unsaved, it would answer 400 and the
						// message would be lost.
						db.SaveChanges();
					}

					// The action's result is ignored; the body was already checked above, so its
					// validation cannot fail here.
					CreateMessage(customerUsername, messageThread.Id, new CreateMessageRequest { MessageBody = request.MessageBody });
					var dto = GetMessageThreads(refId, messageThread.Id, customerUsername).Single();
					return Ok(dto);
				}
			}
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/thread/resolve/{messageThreadId}"), AcceptVerbs("PUT")]
		public IHttpActionResult ResolveMessageThread(
			string customerUsername,
			Guid messageThreadId)
		{
			using (var db = new PriroroContext())
			{
				var thread = db.MessageThreads.AsNoTracking().SingleOrDefault(x => x.Id == messageThreadId);
				if (thread == null)
				{
					return Content(HttpStatusCode.BadRequest, $"No messageThread with id {messageThreadId}.");
				}

				var currentUserId = GetUserId(customerUsername);

				// Tracked query (no AsNoTracking) so that setting IsThreadResolved below is picked
				// up by SaveChanges for an existing row.
				var perUserMessageState = db.UserOnMessageThread.SingleOrDefault(x => x.MessageThreadId == messageThreadId && x.UserId == currentUserId);
				if (perUserMessageState == null)
				{
					perUserMessageState = new UserOnMessageThread
					{
						Id = Guid.NewGuid(),
						MessageThreadId = messageThreadId,
						UserId = currentUserId
					};
					db.UserOnMessageThread.Add(perUserMessageState);
				}

				// Set after the if so both the existing and the newly added state row end up
				// resolved.
				perUserMessageState.IsThreadResolved = true;
				db.SaveChanges();
				return Ok();
			}
		}

		/// <summary>
		/// Resolves the caller to a Guid: an admin id is parsed directly, otherwise the hashed id
		/// is mapped to a SubmitUser row, created on first use; throws when neither is set.
		/// </summary>
		private Guid GetUserId(string customerUsername)
		{
			// The cast throws InvalidCastException if the authentication filter did not install an
			// ApiUserPrincipal.
			var currentUser = (ApiUserPrincipal)User;
			Guid ret;
			if (!string.IsNullOrWhiteSpace(currentUser.ApiUser.AdminUserId))
			{
				// new Guid throws FormatException if AdminUserId is not a GUID string.
				ret = new Guid(currentUser.ApiUser.AdminUserId);
			}
			else if (!string.IsNullOrWhiteSpace(currentUser.ApiUser.IdHashed))
			{
				using (var db = new PriroroContext())
				{
					var submitUser = db.SubmitUsers.SingleOrDefault(x => x.Username == currentUser.ApiUser.IdHashed);
					if (submitUser == null)
					{
						// A new submit user is linked to the customer named in the route, so an
						// unknown username aborts the request with an exception.
						var consumer = db.Customers.AsNoTracking().SingleOrDefault(x => x.Username == customerUsername);
						if (consumer == null) throw new Exception($"No customer with username '{customerUsername}' exists.");
						submitUser = new SubmitUser
						{
							CreatedOn = DateTime.Now,
							Email = currentUser.ApiUser.EMail,
							Id = Guid.NewGuid(),
							Username = currentUser.ApiUser.IdHashed,
							ConsumerId = consumer.Id
						};
						db.SubmitUsers.Add(submitUser);
						db.SaveChanges();
					}
					else
					{
						// Refreshes the stored email only when the token carries a non-blank,
						// different value; a blank token email keeps the stored one.
						if (!string.IsNullOrWhiteSpace(currentUser.ApiUser.EMail) && currentUser.ApiUser.EMail != submitUser.Email)
						{
							submitUser.Email = currentUser.ApiUser.EMail;
							db.SaveChanges();
						}
					}

					ret = submitUser.Id;
				}
			}
			else
			{
				throw new Exception($"Unable to resolve userId, neither {nameof(currentUser.ApiUser.AdminUserId)} nor {nameof(currentUser.ApiUser.IdHashed)} was set.");
			}
			return ret;
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/thread/open/{messageThreadId}"), AcceptVerbs("PUT")]
		public IHttpActionResult OpenMessageThread(
			string customerUsername,
			Guid messageThreadId)
		{
			using (var db = new PriroroContext())
			{
				var thread = db.MessageThreads.AsNoTracking().SingleOrDefault(x => x.Id == messageThreadId);
				if (thread == null)
				{
					return Content(HttpStatusCode.BadRequest, $"No messageThread with id {messageThreadId}.");
				}

				var currentUserId = GetUserId(customerUsername);

				var perUserMessageState = db.UserOnMessageThread.SingleOrDefault(x => x.MessageThreadId == messageThreadId && x.UserId == currentUserId);
				if (perUserMessageState == null)
				{
					perUserMessageState = new UserOnMessageThread
					{
						Id = Guid.NewGuid(),
						MessageThreadId = messageThreadId,
						IsThreadResolved = false,
						UserId = currentUserId
					};
					db.UserOnMessageThread.Add(perUserMessageState);
				}

				// Mirror of ResolveMessageThread: the same per-user row, with the flag cleared
				// instead.
				perUserMessageState.IsThreadResolved = false;
				db.SaveChanges();
				return Ok();
			}
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/thread/read/{messageThreadId}"), AcceptVerbs("PUT")]
		public IHttpActionResult ReadMessageThread(
			string customerUsername,
			Guid messageThreadId)
		{
			// Resolved before the lock because the lock key needs the user id, which also means a
			// SubmitUser row may be created even when the thread does not exist.
			var currentUserId = GetUserId(customerUsername);
			var lockingName = $"{messageThreadId}_{currentUserId}";
			// Serialises concurrent read marks for the same thread and user so the find-or-create
			// loop below cannot insert two UserOnMessage rows for one message.
			lock (string.Intern(lockingName))
			{
				using (var db = new PriroroContext())
				{
					var thread = db.MessageThreads.AsNoTracking().SingleOrDefault(x => x.Id == messageThreadId);
					if (thread == null)
					{
						return Content(HttpStatusCode.BadRequest, $"No messageThread with id {messageThreadId}.");
					}

					var messagesOnThread = db.Messages.AsNoTracking().Where(x => x.ParentThreadId == messageThreadId).ToList();

					foreach (var message in messagesOnThread)
					{
						// Own messages get no read-state row; with three messages of which one is
						// the caller's, two rows are created or updated.
						var isCreatedByCurrentUser = message.CreatedByUserId == currentUserId;
						if (isCreatedByCurrentUser) continue;

						var perUserMessageState = db.UserOnMessage.SingleOrDefault(x => x.MessageId == message.Id && x.UserId == currentUserId);
						if (perUserMessageState == null)
						{
							perUserMessageState = new UserOnMessage
							{
								Id = Guid.NewGuid(),
								IsRead = true,
								MessageId = message.Id,
								UserId = currentUserId
							};
							db.UserOnMessage.Add(perUserMessageState);
						}
						else
						{
							perUserMessageState.IsRead = true;
						}

						// Saving inside the loop makes each row visible to the SingleOrDefault of
						// later iterations and commits progress per message.
						db.SaveChanges();
					}

					return Ok();
				}
			}
		}

		/// <summary>
		/// Also called directly by CreateMessageThread, in which case the thread has just been
		/// saved in another context.
		/// </summary>
		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/thread/{messageThreadId}"), AcceptVerbs("POST")]
		public IHttpActionResult CreateMessage(
			string customerUsername,
			Guid messageThreadId,
			[FromBody] CreateMessageRequest createMessageRequest)
		{
			if (createMessageRequest == null)
				return Content(HttpStatusCode.BadRequest, "Missing HTTP body");

			if (string.IsNullOrWhiteSpace(createMessageRequest.MessageBody))
				return Content(HttpStatusCode.BadRequest, $"Missing {nameof(createMessageRequest.MessageBody)}");

			using (var db = new PriroroContext())
			{
				var thread = db.MessageThreads.AsNoTracking().SingleOrDefault(x => x.Id == messageThreadId);
				if (thread == null)
				{
					return Content(HttpStatusCode.BadRequest, $"No messageThread with id {messageThreadId}.");
				}

				// The instance is loaded to obtain its RefId, which the returned thread DTO is
				// looked up by.
				var instance = db.Instances.AsNoTracking().SingleOrDefault(x => x.Id == thread.InstanceId);
				if (instance == null)
				{
					return Content(HttpStatusCode.BadRequest, "The instance that the messageThread belongs to no longer exists");
				}

				var message = new Message
				{
					Id = Guid.NewGuid(),
					ParentThreadId = messageThreadId,
					CreatedOn = DateTime.Now,
					CreatedByUserId = GetUserId(customerUsername),
					MessageBody = createMessageRequest.MessageBody
				};
				db.Messages.Add(message);
				db.SaveChanges();
				var dto = GetMessageThreads(instance.RefId, thread.Id, customerUsername).Single();
				return Ok(dto);
			}
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/thread/{messageThreadId}"), AcceptVerbs("DELETE")]
		public IHttpActionResult DeleteMessageThread(
			string customerUsername,
			Guid messageThreadId)
		{
			using (var db = new PriroroContext())
			{
				// Tracked query because Remove needs an attached entity.
				var messageThread = db.MessageThreads.SingleOrDefault(x => x.Id == messageThreadId);
				if (messageThread == null)
				{
					return Content(HttpStatusCode.BadRequest, $"Could not find MessageThread with id {messageThreadId}");
				}

				var userId = GetUserId(customerUsername);
				// Deletion is refused if anyone else has posted; an empty thread, or one holding
				// only the caller's messages, can be removed.
				if (db.Messages.Any(x => x.ParentThreadId == messageThreadId && x.CreatedByUserId != userId))
				{
					return Content(HttpStatusCode.Forbidden, "MessageThread has messages not created by user.");
				}
				db.MessageThreads.Remove(messageThread);
				db.SaveChanges();

				return Ok();
			}
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/message/{messageId}"), AcceptVerbs("DELETE")]
		public IHttpActionResult DeleteMessage(
			string customerUsername,
			Guid messageId)
		{
			using (var db = new PriroroContext())
			{
				var message = db.Messages.SingleOrDefault(x => x.Id == messageId);
				if (message == null)
				{
					return Content(HttpStatusCode.BadRequest, $"Could not find Message with id {messageId}");
				}

				var userId = GetUserId(customerUsername);
				if (message.CreatedByUserId != userId)
				{
					return Content(HttpStatusCode.Forbidden, "Message is not created by user.");
				}

				var messageThreadId = message.ParentThreadId;

				db.Messages.Remove(message);
				db.SaveChanges();

				// Checks the database after the first save so the removed message is no longer
				// counted.
				var messagesOnThread = db.Messages.AsNoTracking().Where(x => x.ParentThreadId == messageThreadId).ToList();
				// Deleting the last message also deletes its thread, so empty threads are not left
				// behind.
				if (!messagesOnThread.Any())
				{
					// Single throws if the thread was already removed between the two queries.
					var thread = db.MessageThreads.Single(x => x.Id == messageThreadId);
					db.MessageThreads.Remove(thread);
				}

				// Commits the thread removal; with messages still present it saves nothing.
				db.SaveChanges();

				return Ok();
			}
		}

		[TokenAuthenticationFilter(allowSanitiseBypass: true, allowCookieAccess: true)]
		[Route("{customerUsername}/workflow/messages/message/{messageId}"), AcceptVerbs("PUT")]
		public IHttpActionResult EditMessage(
			string customerUsername,
			[FromBody] CreateMessageRequest editMessageRequest,
			Guid messageId)
		{
			if (editMessageRequest == null)
				return Content(HttpStatusCode.BadRequest, "Missing HTTP body");

			if (string.IsNullOrWhiteSpace(editMessageRequest.MessageBody))
				return Content(HttpStatusCode.BadRequest, $"Missing {nameof(editMessageRequest.MessageBody)}");

			using (var db = new PriroroContext())
			{
				var message = db.Messages.SingleOrDefault(x => x.Id == messageId);
				if (message == null)
				{
					return Content(HttpStatusCode.BadRequest, $"Could not find Message with id {messageId}");
				}

				var userId = GetUserId(customerUsername);
				if (message.CreatedByUserId != userId)
				{
					return Content(HttpStatusCode.Forbidden, "Message is not created by user.");
				}

				// InvariantCulture comparison; only a differing body is saved and stamped, so
				// resubmitting the same text does not mark the message as edited.
				var isBodyModified = string.Compare(message.MessageBody, editMessageRequest.MessageBody, StringComparison.InvariantCulture) != 0;
				if (isBodyModified)
				{
					message.MessageBody = editMessageRequest.MessageBody;
					message.LastEditedOn = DateTime.Now;
					db.SaveChanges();
				}

				// CreatedByUserId may hold an admin id or a submit-user id, so both tables are
				// queried; an admin match supplies the display name, otherwise the submit user's
				// email is used, or null if neither exists.
				var adminUser = db.AdminUsers.AsNoTracking().SingleOrDefault(x => x.Id == message.CreatedByUserId);
				var submitUser = db.SubmitUsers.AsNoTracking().SingleOrDefault(x => x.Id == message.CreatedByUserId);
				var messageDto = new MessageDto
				{
					Id = message.Id,
					Body = message.MessageBody,
					CreatedOn = message.CreatedOn,
					IsCreatedByCurrentUser = message.CreatedByUserId == userId,
					CreatedByUserId = message.CreatedByUserId,
					CreatedByUserDisplayName = adminUser != null ? adminUser.DisplayName : submitUser?.Email,
					IsEdited = message.LastEditedOn.HasValue,
					LastEditedOn = message.LastEditedOn,
					Type = message.Type
				};
				return Ok(messageDto);
			}
		}

		/// <summary>
		/// Response shape for a single message; IsEdited mirrors whether LastEditedOn has a value.
		/// </summary>
		public class MessageDto
		{
			public Guid Id { get; set; }
			public string Body { get; set; }
			public DateTime CreatedOn { get; set; }
			public bool IsCreatedByCurrentUser { get; set; }
			public Guid CreatedByUserId { get; set; }
			public bool IsEdited { get; set; }
			public DateTime? LastEditedOn { get; set; }
			public string Type { get; set; }
			public string CreatedByUserDisplayName { get; set; }
			public bool IsUnreadForCurrentUser { get; set; }
		}

		/// <summary>
		/// Response shape for a thread, with resolved and unread flags computed for the calling
		/// user rather than stored on the thread.
		/// </summary>
		public class MessageThreadDto
		{
			public Guid Id { get; set; }
			public bool IsResolvedForCurrentUser { get; set; }
			public bool HasUnreadMessagesForCurrentUser { get; set; }
			public DateTime CreatedOn { get; set; }
			public string SectionId { get; set; }
			public string ContainerId { get; set; }

			public IEnumerable<MessageDto> Messages { get; set; }
		}

		/// <summary>
		/// Shared by message creation and EditMessage, which reads the same MessageBody field.
		/// </summary>
		public class CreateMessageRequest
		{
			public string MessageBody { get; set; }
		}
	}
}
