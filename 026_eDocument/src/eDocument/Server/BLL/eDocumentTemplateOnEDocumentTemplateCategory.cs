/*
 * Reads and saves the links between templates and template categories. Update and the lookup by
 * template ID pass straight to the data access class. The lookup by category also brings back the
 * data of each linked template.
 */
using System;
using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for eDocumentTemplateOnEDocumentTemplateCategory.
	/// </summary>
	internal class eDocumentTemplateOnEDocumentTemplateCategory
	{

		/* Public and Internal methods */

		public void Update(eDocumentDataSet ds)
		{
			DAL.eDocumentTemplateOnEDocumentTemplateCategory eDocumentTemplateOnEDocumentTemplateCategoryDal = new eDocument.Server.DAL.eDocumentTemplateOnEDocumentTemplateCategory();
			eDocumentTemplateOnEDocumentTemplateCategoryDal.Update(ds);
		}


		public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
		{
			DAL.eDocumentTemplateOnEDocumentTemplateCategory eDocumentTemplateOnEDocumentTemplateCategorydal = new eDocument.Server.DAL.eDocumentTemplateOnEDocumentTemplateCategory();
			return eDocumentTemplateOnEDocumentTemplateCategorydal.GetByEDocumentTemplateID(eDocumentTemplateID);
		}

		public eDocumentDataSet GetByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
		{
			DAL.eDocumentTemplateOnEDocumentTemplateCategory eDocumentTemplateOnEDocumentTemplateCategoryDal = new eDocument.Server.DAL.eDocumentTemplateOnEDocumentTemplateCategory();
			// Loads only the link rows for the category; the template data is added to this same
			// data set below.
			eDocumentDataSet ds = eDocumentTemplateOnEDocumentTemplateCategoryDal.GetByEDocumentTemplateCategoryID(eDocumentTemplateCategoryID);

			eDocumentTemplate eDocumentTemplate = new eDocumentTemplate();
			foreach (eDocumentDataSet.eDocumentTemplateOnEDocumentTemplateCategoryRow tmp in ds.eDocumentTemplateOnEDocumentTemplateCategory)
			{			
				// Merges the whole data set that owns each linked template row into the result, so
				// the link rows come back together with their templates. One template lookup runs
				// for each link row.
				ds.Merge(eDocumentTemplate.GetByEDocumentTemplateID(tmp.eDocumentTemplateID).Table.DataSet);
			}

			return ds;
		}


	}
}
