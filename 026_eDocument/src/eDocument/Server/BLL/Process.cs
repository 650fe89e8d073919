/*
 * Business-layer access to Process rows, used through IProcessDataSource. Lookups by consumer, ID
 * or name pass straight to DAL.Process, and CreateProcess builds and saves a new row from a fluent
 * process definition.
 */
using System;
using eDocument.Core.Fluent;
using eDocument.Server.BLL.Processing;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class Process : IProcessDataSource
	{
		public Process()
		{
		}

		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.Process  dalProcess = new eDocument.Server.DAL.Process();
			dalProcess.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			DAL.Process  dalProcess = new eDocument.Server.DAL.Process();
			return dalProcess.GetByConsumerID(consumerID);
		}

		public eDocumentDataSet.ProcessRow GetByProcessID(Guid processID)
		{
			eDocument.Server.DAL.Process dalProcess = new eDocument.Server.DAL.Process();
			return dalProcess.GetByProcessID(processID);
		}

		public eDocumentDataSet.ProcessRow GetByProcessName(string name) {
			var dal = new DAL.Process();
			var result = dal.GetByName(name);

			return result;
		}

		public eDocumentDataSet.ProcessRow CreateProcess(Core.Fluent.Process process, Guid createdByConsumerId) {
			// Constraints are off so the new row can be added to its table before its key and
			// other columns are filled in. The row then gets a new GUID, the local time, the
			// definition's text as Comment and IsDsl set, goes to Update, and is returned still
			// attached to this local dataset.
			var ds = new eDocumentDataSet {
				EnforceConstraints = false
			};

			var row = ds.Process.NewProcessRow();
			ds.Process.AddProcessRow(row);

			row.ProcessID = Guid.NewGuid();
			row.Comment = process.ToString();
			row.ConsumerID = createdByConsumerId;
			row.CreatedOn = DateTime.Now;
			row.Name = process.Context.Name;
			row.IsDsl = true;

			Update(ds);

			return row;
		}

	}
}
