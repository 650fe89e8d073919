/*
 * Business-layer access to the links between document templates and processes. Reads for a
 * template return the link rows with each linked process merged in, and saves go straight to the
 * data layer.
 */
using System;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class ProcessOnEDocumentTemplate
	{
		public ProcessOnEDocumentTemplate()
		{
		}

		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.ProcessOnEDocumentTemplate dalProcessOnEDocumentTemplate = new eDocument.Server.DAL.ProcessOnEDocumentTemplate();
			dalProcessOnEDocumentTemplate.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
		{
			DAL.ProcessOnEDocumentTemplate dalProcessOnEDocumentTemplate = new eDocument.Server.DAL.ProcessOnEDocumentTemplate();
			eDocument.Server.Model.eDocumentDataSet result = dalProcessOnEDocumentTemplate.GetByEDocumentTemplateID(eDocumentTemplateID);
			
			//Add data related to the result
			BLL.Process bllProcess = new Process();

			foreach (eDocument.Server.Model.eDocumentDataSet.ProcessOnEDocumentTemplateRow row in result.ProcessOnEDocumentTemplate)
			{
				// Process.GetByProcessID returns a single row, so the dataset that owns it is
				// merged, once per link row.
				result.Merge(bllProcess.GetByProcessID(row.ProcessID).Table.DataSet);
			}


			return result;
		}
	}
}
