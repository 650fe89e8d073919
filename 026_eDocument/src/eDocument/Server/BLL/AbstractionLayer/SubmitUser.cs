/*
 * Resolves a submit user's id by username, optionally creating the user row for the given consumer
 * when none exists, and reports through an out flag whether a row was created. A second method
 * fetches a row by id. Both methods delegate storage to BLL.SubmitUser.
 */
using System;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// SubmitUser.
	/// </summary>
	internal sealed class SubmitUser
	{
		/// <summary>
		/// Gets the SubmitUserID.
		/// </summary>
		public Guid GetSubmitUserID(string username, Guid consumerID, bool createIfNotFound, out bool createdNewSubmitUser)
		{
			// implicitly (if required) add a new SubmitUser in the DB
			createdNewSubmitUser = false;
			Guid submitUserId = Guid.Empty;
			BLL.SubmitUser submitUserRepository = new BLL.SubmitUser();
			Model.eDocumentDataSet.SubmitUserRow row = submitUserRepository.GetRowByUsername(username);
			// The non-short-circuit & gives the same result here; when the user is missing and
			// creation is off, Guid.Empty is returned and createdNewSubmitUser stays false.
			if (row == null & createIfNotFound)
			{
				Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
				// A new user gets an empty Namespace and the current local time as CreatedOn; with
				// constraints off, the lone row can be saved by itself.
				ds.EnforceConstraints = false;
				row = ds.SubmitUser.NewSubmitUserRow();
				row.SubmitUserID = Guid.NewGuid();
				row.CreatedOn = DateTime.Now;
				row.ConsumerID = consumerID;
				row.Username = username;
				row.Namespace = string.Empty;
				ds.SubmitUser.AddSubmitUserRow(row);
				submitUserRepository.Update(ds);
				submitUserId = row.SubmitUserID;
				createdNewSubmitUser = true;
			}
			else if (row != null)
			{
				submitUserId = row.SubmitUserID;
			}
			return submitUserId;
		}

		/// <summary>
		/// Get by submit user ID.
		/// </summary>
		/// <param name="submitUserID">SubmitUserID</param>
		/// <returns>SubmitUserRow</returns>
		public Model.eDocumentDataSet.SubmitUserRow GetBySubmitUserID(Guid submitUserID)
		{
			return new BLL.SubmitUser().GetBySubmitUserID(submitUserID);
		}
	}
}
