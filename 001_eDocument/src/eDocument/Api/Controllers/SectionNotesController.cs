/*
 * Lets authenticated admin users create, edit, hide and delete notes attached to sections of a
 * workflow instance. Every action opens its own PriroroContext. The changing actions first load
 * the note by its id and require that the caller, as resolved by GetUserId, is its creator; they
 * answer 400 when the note is missing and 403 for anyone else. After saving, the creator's
 * AdminUsers row is loaded and GetSectionNoteObject builds the response, so the creator must exist
 * as an admin user for any action other than delete to succeed.
 */
using Common.Logging;
using eDocument.Api.Controllers;
using static eDocument.Core.Web.ApiUser;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace eDocument.Api.Controllers
{
    /// <inheritDocs />
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    [TokenFilterConfig("admin-token")]
    public class SectionNotesController : ApiController
    {
        /// <summary>
        /// Construct an anonymous object for the provided <paramref name="sectionNote"/>
        /// </summary>
        /// <param name="sectionNote">The section note. Never <c>null</c> and must be saved in the database</param>
        /// <param name="currentUserId">The ID of the user that will recieve the response. If it is the user that created the note, the result will have the property <c>IsEditable=true</c></param>
        /// <param name="adminUser">
        /// The admin user that created the note, used to populate the <c>UserName</c> in the response
        /// </param>
        /// <returns>An anonymous object</returns>
        private static object GetSectionNoteObject(SectionNote sectionNote, Guid currentUserId,
            AdminUser adminUser) =>
            new
            {
                Id = sectionNote.Id, SectionId = sectionNote.SectionId, ContainerId = sectionNote.ContainerId,
                CreatedTime = sectionNote.CreatedOn, CreatedByUserId = sectionNote.CreatedByUserId,
                UserName = adminUser.DisplayName, IsEditable = sectionNote.CreatedByUserId == currentUserId,
                WasEdited = sectionNote.LastEditedOn.HasValue, LastEdited = sectionNote.LastEditedOn,
                IsPrivate = sectionNote.IsPrivate, NoteBody = sectionNote.NoteBody
            };

        /// <inheritDoc />
        [AcceptVerbs("POST")]
        [Route("{customerId}/workflow/sectionNotes/{refId}")]
        [TokenAuthenticationFilter(allowAdminUsers: true)]
        public IHttpActionResult CreateSectionNote(CreateSectionNoteRequest request, string refId)
        {
            // Validation runs before any database work, so a 400 here leaves nothing written.
            if (string.IsNullOrWhiteSpace(refId))
                return BadRequest($"Missing {nameof(refId)}");
            // NoteBody and SectionId must contain non-whitespace text, while ContainerId may be
            // null.
            if (string.IsNullOrWhiteSpace(request.NoteBody))
                return BadRequest($"Missing {nameof(request.NoteBody)}");
            if (string.IsNullOrWhiteSpace(request.SectionId))
                return BadRequest($"Missing {nameof(request.SectionId)}");

            using (var db = new PriroroContext())
            {
                // Single throws unless exactly one instance has this reference id; only its Id is
                // read, so it is loaded without change tracking.
                var instance = db.Instances.AsNoTracking().Single(x => x.RefId == refId);
                // The note gets a fresh Guid and the server's local time; LastEditedOn stays
                // unset, so the response reports WasEdited as false.
                var sectionNote = new SectionNote
                {
                    CreatedOn = DateTime.Now, InstanceId = instance.Id, Id = Guid.NewGuid(),
                    SectionId = request.SectionId, ContainerId = request.ContainerId,
                    CreatedByUserId = GetUserId(), NoteBody = request.NoteBody, IsPrivate = request.IsPrivate
                };
                db.SectionNotes.Add(sectionNote);
                // The note is saved before the admin lookup below, so it is already stored even if
                // that lookup throws.
                db.SaveChanges();
                // Single requires exactly one AdminUsers row with the creator's id, and that row's
                // DisplayName becomes UserName in the response.
                var adminUser = db.AdminUsers.AsNoTracking().Single(x => x.Id == sectionNote.CreatedByUserId);
                // The creator id is passed as the current user, so IsEditable is always true in
                // this response.
                return Ok(GetSectionNoteObject(sectionNote, sectionNote.CreatedByUserId, adminUser));
            }
        }

        /// <inheritDoc />
        [TokenAuthenticationFilter(allowAdminUsers: true)]
        [AcceptVerbs("PUT")]
        [Route("{customerId}/workflow/sectionNotes/{refId}/{sectionNoteId}")]
        public IHttpActionResult EditSectionNote(EditSectionNoteRequest request, Guid sectionNoteId)
        {
            using (var db = new PriroroContext())
            {
                // This is a tracked query, so changes made to the note below are written by
                // SaveChanges.
                var sectionNote = db.SectionNotes.SingleOrDefault(x => x.Id == sectionNoteId);
                // A missing note yields 400 Bad Request, not 404.
                if (sectionNote == null)
                    return Content(HttpStatusCode.BadRequest, $"Could not find Note with id {sectionNoteId}");
                // Only the creator may change a note; the same rule guards SetPrivate,
                // TogglePrivate and DeleteSectionNotes.
                if (sectionNote.CreatedByUserId != GetUserId())
                    return Content(HttpStatusCode.Forbidden,
                        $"Current user is not the creator of SectionNote {sectionNote}");

                // Because of Trim, whitespace-only differences are not edits: a stored "Draft" and
                // an incoming "  Draft " compare equal, so neither the body nor LastEditedOn
                // changes.
                var value = request.NoteBody.Trim();
                // The comparison uses the current culture, so equality follows culture rules
                // rather than an ordinal character match.
                var didSetValue = string.Compare(value, sectionNote.NoteBody, StringComparison.CurrentCulture) != 0;
                if (didSetValue)
                {
                    sectionNote.LastEditedOn = DateTime.Now;
                    sectionNote.NoteBody = value;
                }

                // IsPrivate is overwritten on every edit, so a request body that omits it binds as
                // false and makes the note public.
                sectionNote.IsPrivate = request.IsPrivate;
                // Only tracked properties that actually changed are written, so an unchanged body
                // with the same IsPrivate value saves nothing.
                db.SaveChanges();
                var adminUser = db.AdminUsers.AsNoTracking().Single(x => x.Id == sectionNote.CreatedByUserId);
                return Ok(GetSectionNoteObject(sectionNote, sectionNote.CreatedByUserId, adminUser));
            }
        }

        /// <inheritDoc />
        [TokenAuthenticationFilter(allowAdminUsers: true)]
        [AcceptVerbs("PUT")]
        [Route("{customerId}/workflow/sectionNotes/{refId}/{sectionNoteId}")]
        public IHttpActionResult SetPrivate(Guid sectionNoteId, bool isPrivate)
        {
            // Shares its verb and route with EditSectionNote but takes isPrivate as a simple
            // parameter, which Web API binds from the URI by default. Otherwise it repeats the
            // edit flow without touching the body or LastEditedOn.
            using (var db = new PriroroContext())
            {
                var sectionNote = db.SectionNotes.SingleOrDefault(x => x.Id == sectionNoteId);
                if (sectionNote == null)
                    return Content(HttpStatusCode.BadRequest, $"Could not find Note with id {sectionNoteId}");
                if (sectionNote.CreatedByUserId != GetUserId())
                    return Content(HttpStatusCode.Forbidden,
                        $"Current user is not the creator of SectionNote {sectionNote}");

                sectionNote.IsPrivate = isPrivate;
                db.SaveChanges();
                var adminUser = db.AdminUsers.AsNoTracking().Single(x => x.Id == sectionNote.CreatedByUserId);
                return Ok(GetSectionNoteObject(sectionNote, sectionNote.CreatedByUserId, adminUser));
            }
        }

        /// <inheritDoc />
        [TokenAuthenticationFilter(allowAdminUsers: true)]
        [AcceptVerbs("POST")]
        [Route("{customerId}/workflow/sectionNotes/{refId}/{sectionNoteId}/togglePrivate")]
        public IHttpActionResult TogglePrivate(Guid sectionNoteId)
        {
            using (var db = new PriroroContext())
            {
                var sectionNote = db.SectionNotes.SingleOrDefault(x => x.Id == sectionNoteId);
                if (sectionNote == null)
                    return Content(HttpStatusCode.BadRequest, $"Could not find Note with id {sectionNoteId}");
                if (sectionNote.CreatedByUserId != GetUserId())
                    return Content(HttpStatusCode.Forbidden,
                        $"Current user is not the creator of SectionNote {sectionNote}");

                // Flips the stored flag, so calling twice restores the original value;
                // LastEditedOn is left unchanged.
                sectionNote.IsPrivate = !sectionNote.IsPrivate;
                db.SaveChanges();
                var adminUser = db.AdminUsers.AsNoTracking().Single(x => x.Id == sectionNote.CreatedByUserId);
                return Ok(GetSectionNoteObject(sectionNote, sectionNote.CreatedByUserId, adminUser));
            }
        }

        /// <inheritDoc />
        [TokenAuthenticationFilter(allowAdminUsers: true)]
        [AcceptVerbs("DELETE")]
        [Route("{customerId}/workflow/sectionNotes/{refId}/{sectionNoteId}")]
        public IHttpActionResult DeleteSectionNotes(Guid sectionNoteId)
        {
            using (var db = new PriroroContext())
            {
                var sectionNote = db.SectionNotes.SingleOrDefault(x => x.Id == sectionNoteId);
                if (sectionNote == null)
                    return Content(HttpStatusCode.BadRequest,
                        $"Could not find SectionNote with id {sectionNoteId}");
                if (sectionNote.CreatedByUserId != GetUserId())
                    return Content(HttpStatusCode.Forbidden,
                        $"Current user is not the creator of SectionNote {sectionNoteId}");

                // Remove only marks the entity; the row is deleted by SaveChanges, and the 200
                // response has no body, so no admin lookup is needed.
                db.SectionNotes.Remove(sectionNote);
                db.SaveChanges();
                return Ok();
            }
        }

        /// <summary>
        /// Returns the caller's id: the linked AdminUserId when one is present, otherwise the
        /// ApiUser's own Id.
        /// </summary>
        private Guid GetUserId()
        {
            // The cast assumes the token filter installed an ApiUserPrincipal; any other principal
            // type throws InvalidCastException.
            var principal = (ApiUserPrincipal)User;
            Guid userId;
            // Whichever id is chosen must be a valid Guid string, because new Guid throws
            // FormatException otherwise.
            if (!string.IsNullOrWhiteSpace(principal.ApiUser.AdminUserId))
                userId = new Guid(principal.ApiUser.AdminUserId);
            else userId = new Guid(principal.ApiUser.Id);

            return userId;
        }

        /// <summary>
        /// Defined how to create a section note
        /// </summary>
        public class CreateSectionNoteRequest
        {
            /// <summary>
            /// Gets or sets the section ID. Never <c>null</c>, never whitespace
            /// </summary>
            /// <value>
            /// The section id.
            /// </value>
            public string SectionId { get; set; }

            /// <summary>
            /// Gets or sets the container ID. When <c>null</c>, the note is attached to the _main_ section with ID <see cref="SectionNote.SectionId"/>
            /// </summary>
            /// <value>
            /// The container id.
            /// </value>
            public string ContainerId { get; set; }

            /// <summary>
            /// Gets or sets the note body. Never <c>null</c>, never whitespace
            /// </summary>
            /// <value>
            /// The note body.
            /// </value>
            public string NoteBody { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether this note should be hidden to user, when the user has been asked to handle the case
            /// </summary>
            /// <value>
            ///   <c>true</c> if this note is private; otherwise, <c>false</c>.
            /// </value>
            public bool IsPrivate { get; set; }
        }

        /// <summary>
        /// Definition of how to edit a section note
        /// </summary>
        public class EditSectionNoteRequest
        {
            /// <summary>
            /// Gets or sets the value. When the trimmed value differs from the current note body, the note is set to this value and marked as edited
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            public string NoteBody { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether this note should be hidden to user, when the user has been asked to handle the case
            /// </summary>
            /// <value>
            ///   <c>true</c> if this note is private; otherwise, <c>false</c>.
            /// </value>
            public bool IsPrivate { get; set; }
        }
    }
}
