/*
 * Builds the per-user view of an instance's message threads from one database context that is
 * opened for the call and disposed on return. Every query uses AsNoTracking, so nothing is changed
 * or saved. For each message it looks up the author in both user tables and the current user's
 * read state. For each thread it looks up the user's resolved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Model;

namespace eDocument.Api.Controllers
{
	public sealed partial class MessagesController
	{
		/// <summary>
		/// The message threads of an instance (or the one with the given id), oldest first, each with its messages
		/// oldest first, as the current user sees them: whether they resolved the thread, and which messages by
		/// others they have not read.
		/// </summary>
		private List<MessageThreadDto> GetMessageThreads(string refId, Guid? messageThreadId, string customerUsername)
		{
			// This user id is the key for all per-user state below and decides which messages
			// count as the user's own.
			var userId = GetUserId(customerUsername);
			using (var db = new PriroroContext())
			{
				var instance = db.Instances.AsNoTracking().SingleOrDefault(x => x.RefId == refId);
				// An unknown refId yields an empty list rather than an error.
				if (instance == null) return new List<MessageThreadDto>();

				// A null messageThreadId keeps every thread of the instance; otherwise only that
				// thread, and only if it belongs to this instance.
				var threads = db.MessageThreads.AsNoTracking()
					.Where(x => x.InstanceId == instance.Id && (messageThreadId == null || x.Id == messageThreadId))
					.OrderBy(x => x.CreatedOn).ToList();

				var result = new List<MessageThreadDto>();
				foreach (var thread in threads)
				{
					var messages = new List<MessageDto>();
					foreach (var message in db.Messages.AsNoTracking().Where(x => x.ParentThreadId == thread.Id).OrderBy(x => x.CreatedOn).ToList())
					{
						// The author id is looked up in both tables; the display name prefers the
						// admin user's DisplayName, then the submit user's Email, else null.
						var adminUser = db.AdminUsers.AsNoTracking().SingleOrDefault(x => x.Id == message.CreatedByUserId);
						var submitUser = db.SubmitUsers.AsNoTracking().SingleOrDefault(x => x.Id == message.CreatedByUserId);
						var isCreatedByCurrentUser = message.CreatedByUserId == userId;
						var readState = db.UserOnMessage.AsNoTracking().SingleOrDefault(x => x.MessageId == message.Id && x.UserId == userId);
						// A message is unread only when someone else wrote it and the user has no
						// read row or a row with IsRead false; own messages never count as unread.
						messages.Add(new MessageDto
						{
							Id = message.Id,
							Body = message.MessageBody,
							CreatedOn = message.CreatedOn,
							IsCreatedByCurrentUser = isCreatedByCurrentUser,
							CreatedByUserId = message.CreatedByUserId,
							CreatedByUserDisplayName = adminUser != null ? adminUser.DisplayName : submitUser?.Email,
							IsEdited = message.LastEditedOn.HasValue,
							LastEditedOn = message.LastEditedOn,
							Type = message.Type,
							IsUnreadForCurrentUser = !isCreatedByCurrentUser && (readState == null || !readState.IsRead)
						});
					}

					// No state row means the thread is not resolved for this user.
					var threadState = db.UserOnMessageThread.AsNoTracking().SingleOrDefault(x => x.MessageThreadId == thread.Id && x.UserId == userId);
					result.Add(new MessageThreadDto
					{
						Id = thread.Id,
						IsResolvedForCurrentUser = threadState != null && threadState.IsThreadResolved,
						HasUnreadMessagesForCurrentUser = messages.Any(x => x.IsUnreadForCurrentUser),
						CreatedOn = thread.CreatedOn,
						SectionId = thread.SectionId,
						ContainerId = thread.ContainerId,
						Messages = messages
					});
				}
				return result;
			}
		}
	}
}
