/*
 * Business-layer access to submit users; each method creates a new DAL.SubmitUser and delegates to
 * it. The namespace-based lookups are marked obsolete with the error flag, so any call to them
 * fails to compile. Current lookups go by username alone or by ID. GetRowByUsername wraps the
 * dataset query and returns its first row or null.
 */
using System;
using System.Data;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for SubmitUser.
	/// </summary>
	internal class SubmitUser
	{
		public void Update(eDocumentDataSet ds)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			su.Update(ds);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocumentDataSet.SubmitUserRow GetByUsernameNamespaceConsumerID(string username, string _namespace, Guid consumerID)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			return su.GetByUsernameNamespaceConsumerID(username, _namespace, consumerID);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocumentDataSet GetByNamespace(string _namespace)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			return su.GetByNamespace(_namespace);
		}

		/// <summary>
		/// Returns the whole dataset of matches; callers that want a single row use
		/// GetRowByUsername.
		/// </summary>
		public eDocumentDataSet GetByUsername(string username)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			return su.GetByUsername(username);
		}

		/// <summary>
		/// Gets a DataRow based on the non-namespace specific username or null.
		/// </summary>
		public eDocumentDataSet.SubmitUserRow GetRowByUsername(string username)
		{
			eDocumentDataSet ds = this.GetByUsername(username);
			// If several rows match, only the first in table order is returned. An empty result
			// gives null rather than an exception.
			if (ds.SubmitUser.Count > 0)
			{
				return ds.SubmitUser[0];
			}
			else
			{
				return null;
			}
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocumentDataSet GetByUsernameAndNamespace(string username, string _namespace)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			return su.GetByUsernameAndNamespace(username, _namespace);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public eDocumentDataSet GetByUsernameOrNamespace(string username, string _namespace)
		{
			eDocument.Server.DAL.SubmitUser su = new eDocument.Server.DAL.SubmitUser();
			return su.GetByUsernameOrNamespace(username, _namespace);
		}

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public bool Exists(string username, string _namespace, Guid consumerID)
		{
			// A user counts as existing when the lookup above returns a non-null row.
			return this.GetByUsernameNamespaceConsumerID(username, _namespace, consumerID) != null;
		}

		public eDocumentDataSet.SubmitUserRow GetBySubmitUserID(Guid submituserID)
		{            
			return new DAL.SubmitUser().GetBySubmitUserID(submituserID);
		}
	}
}
