/*
 * Business-layer pass-through for integration data-adapter records. Each call creates a fresh
 * DAL.XmlIntegrationDataApdater and forwards the dataset or subscription ID to it unchanged.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.DAL;

namespace eDocument.Server.BLL.Integration
{
	/// <summary>
	/// Summary description for XmlIntegrationDataApdater.
	/// </summary>
	internal sealed class XmlIntegrationDataApdater
	{
		public void Update(eDocumentDataSet ds)
		{
			new DAL.XmlIntegrationDataApdater().Update(ds);
		}

		public eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
		{
			return new DAL.XmlIntegrationDataApdater().GetBySubscriptionID(subscriptionID);
		}

	}
}
