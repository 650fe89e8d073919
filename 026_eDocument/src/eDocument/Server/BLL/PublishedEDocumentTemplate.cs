/*
 * Returns the document templates published for a consumer, optionally narrowed to one category
 * given by ID or by code, and offers the same queries behind a consumer username and password
 * check. Narrowing loads all of the consumer's published rows, asks for each template's category
 * links, and removes every row whose template has no link to the wanted category. The credential
 * variants authenticate through GetConsumer first, so bad credentials throw before any data is
 * read. They then merge the result into a fresh dataset with constraints off.
 */
using System;
using System.Collections;
using eDocument.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class PublishedEDocumentTemplate
	{
		public PublishedEDocumentTemplate()
		{
		}

		public eDocument.Server.Model.eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			DAL.PublishedEDocumentTemplate dalPublishedEDocumentTemplate = new DAL.PublishedEDocumentTemplate();
			return dalPublishedEDocumentTemplate.GetByConsumerID(consumerID);
		}

		/// <summary>
		/// One category-link lookup runs per published row. For example, with published templates
		/// A, B and C where only B is linked to category X, A and C are removed and the dataset
		/// keeps B alone. An unknown category ID simply yields no published rows, unlike the code
		/// variant, which throws.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByConsumerIDAndEDocumentTemplateCategoryID(Guid consumerID, Guid eDocumentTemplateCategoryID)
		{
			eDocument.Server.Model.eDocumentDataSet ds = GetByConsumerID(consumerID);

			// Rows to drop are collected first and removed after the loop, because removing rows
			// from the table while foreach enumerates it would break the enumeration. Removal
			// takes the rows out of the table rather than marking them deleted.
			ArrayList listOfPublishedEDocumentTemplateRowsToRemove = new ArrayList();

			BLL.eDocumentTemplateOnEDocumentTemplateCategory bllEDocumentTemplateOnEDocumentTemplateCategory = new eDocumentTemplateOnEDocumentTemplateCategory();

			foreach(eDocument.Server.Model.eDocumentDataSet.PublishedEDocumentTemplateRow row in ds.PublishedEDocumentTemplate)
			{
				eDocument.Server.Model.eDocumentDataSet dsCat = bllEDocumentTemplateOnEDocumentTemplateCategory.GetByEDocumentTemplateID(row.eDocumentTemplateID);
				// Lookup on the composite key of template and category; null means this template
				// is not linked to the category.
				eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateOnEDocumentTemplateCategoryRow catRow = dsCat.eDocumentTemplateOnEDocumentTemplateCategory.FindByeDocumentTemplateIDeDocumentTemplateCategoryID(row.eDocumentTemplateID, eDocumentTemplateCategoryID);
				if(catRow == null)
				{
					// eDocumentTemplate is not published in the passed category
					listOfPublishedEDocumentTemplateRowsToRemove.Add(row);
				}
			}

			// Remove eDocument Template rows from dataset
			foreach (eDocument.Server.Model.eDocumentDataSet.PublishedEDocumentTemplateRow rowToRemove in listOfPublishedEDocumentTemplateRowsToRemove)
				ds.PublishedEDocumentTemplate.RemovePublishedEDocumentTemplateRow(rowToRemove);

			return ds;
		}

		/// <summary>
		/// Resolves the code to a category first, then filters exactly as the ID variant does,
		/// using the resolved ID. The empty dataset created at the start is replaced on that path.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet GetByConsumerIDAndEDocumentTemplateCategoryCode(Guid consumerID, string eDocumentTemplateCategoryCode)
		{
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ArrayList listOfPublishedEDocumentTemplateRowsToRemove = new ArrayList();

			BLL.eDocumentTemplateCategory bllEDocumentTemplateCategory = new eDocumentTemplateCategory();
			eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateCategoryRow eDocumentTemplateCategoryRow = bllEDocumentTemplateCategory.GetByCode(eDocumentTemplateCategoryCode);

			if (eDocumentTemplateCategoryRow != null) 
			{	
				ds = GetByConsumerID(consumerID);

				BLL.eDocumentTemplateOnEDocumentTemplateCategory bllEDocumentTemplateOnEDocumentTemplateCategory = new eDocumentTemplateOnEDocumentTemplateCategory();

				foreach(eDocument.Server.Model.eDocumentDataSet.PublishedEDocumentTemplateRow row in ds.PublishedEDocumentTemplate)
				{
					eDocument.Server.Model.eDocumentDataSet dsCat = bllEDocumentTemplateOnEDocumentTemplateCategory.GetByEDocumentTemplateID(row.eDocumentTemplateID);
					eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateOnEDocumentTemplateCategoryRow catRow = dsCat.eDocumentTemplateOnEDocumentTemplateCategory.FindByeDocumentTemplateIDeDocumentTemplateCategoryID(row.eDocumentTemplateID, eDocumentTemplateCategoryRow.eDocumentTemplateCategoryID);
					if(catRow == null)
					{
						// eDocumentTemplate is not published in the passed category
						listOfPublishedEDocumentTemplateRowsToRemove.Add(row);
					}
				}

				// Remove eDocument Template rows from dataset
				foreach (eDocument.Server.Model.eDocumentDataSet.PublishedEDocumentTemplateRow rowToRemove in listOfPublishedEDocumentTemplateRowsToRemove)
					ds.PublishedEDocumentTemplate.RemovePublishedEDocumentTemplateRow(rowToRemove);
			}
			else
			{
				// An unknown category code is an error here, raised as a plain Exception naming
				// the code.
				throw new Exception("No eDocumentTemplateCategory with the given code code " + eDocumentTemplateCategoryCode);
			}

			return ds;
		}

		public eDocument.Server.Model.eDocumentDataSet GetByConsumerUsernameAndPassword(string consumerUsername, string consumerPassword)
		{
			eDocument.Server.Model.eDocumentDataSet result = new eDocument.Server.Model.eDocumentDataSet();
			// Constraints are off so the merged rows are accepted without key or relation checks.
			result.EnforceConstraints = false;
			Customer consumer = GetConsumer(consumerUsername, consumerPassword);
			result.Merge(GetByConsumerID(consumer.ConsumerID));

			return result;
		}

		public eDocument.Server.Model.eDocumentDataSet GetByConsumerUsernameAndPasswordAndEDocumentTemplateCategoryID(string consumerUsername, string consumerPassword, Guid eDocumentTemplateCategoryID)
		{
			eDocument.Server.Model.eDocumentDataSet result = new eDocument.Server.Model.eDocumentDataSet();
			result.EnforceConstraints = false;
			Customer consumer = GetConsumer(consumerUsername, consumerPassword);
			result.Merge(GetByConsumerIDAndEDocumentTemplateCategoryID(consumer.ConsumerID, eDocumentTemplateCategoryID));
			
			return result;
		}

		public eDocument.Server.Model.eDocumentDataSet GetByConsumerUsernameAndPasswordAndEDocumentTemplateCategoryCode(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode)
		{
			eDocument.Server.Model.eDocumentDataSet result = new eDocument.Server.Model.eDocumentDataSet();
			result.EnforceConstraints = false;
			Customer consumer = GetConsumer(consumerUsername, consumerPassword);
			result.Merge(GetByConsumerIDAndEDocumentTemplateCategoryCode(consumer.ConsumerID, eDocumentTemplateCategoryCode));
			
			return result;
		}

		/// <summary>
		/// Looks the consumer up by credentials. A null result means they did not match and ends
		/// the call with a plain Exception; otherwise the returned ConsumerID scopes the caller's
		/// query.
		/// </summary>
		private Customer GetConsumer(string consumerUsername, string consumerPassword)
		{
			var consumer = new Consumer();

			Customer consumerData = consumer.Get(consumerUsername, consumerPassword);

			if (consumerData is null) 
				throw new Exception("Consumer was not authenticated.");

			return consumerData;

		}
	}
}
