using eDocument.Server.DAL;
using eDocument.Server.Model;
using System;
using System.Collections;

namespace eDocument.Server.BLL.Components
{
	/// <summary>
	/// Internal class that handle calls regarding XmlAdapter
	/// </summary>
	internal sealed class XmlAdapter
	{
        /// <summary>
        /// Deletes an XmlAdapter, (XmlIntegrationAdapter) n the database
        /// </summary>
        /// <param name="xmlIntegrationDataAdapterID">ID of the adapter that schould be deleted</param>
        public void Delete(Guid xmlIntegrationDataAdapterID)
        {
            // This data set is never used. The row returned below belongs to the adapter's own
            // data set, which is the one saved.
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;

            DAL.XmlIntegrationDataApdater adapter = new eDocument.Server.DAL.XmlIntegrationDataApdater();

            eDocumentDataSet.XmlIntegrationDataApdaterRow xmlAdapterRow
                    = adapter.GetByXmlIntegrationDataAdapterID(xmlIntegrationDataAdapterID);

            // An unknown ID is ignored without an error.
            if (xmlAdapterRow != null)
            {

                xmlAdapterRow.Delete();

                // Saving the row's own data set sends the pending delete to the database.
                adapter.Update((eDocumentDataSet)xmlAdapterRow.Table.DataSet);
            }
        }

        /// <summary>
        /// Update an XmlAdapter in the database
        /// </summary>
        /// <param name="xmlAdapter"></param>
        public void Update(eDocument.Server.Model.XmlAdapter xmlAdapter)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;

            DAL.XmlIntegrationDataApdater adapter = new eDocument.Server.DAL.XmlIntegrationDataApdater();

            eDocumentDataSet.XmlIntegrationDataApdaterRow xmlAdapterRow
                    = adapter.GetByXmlIntegrationDataAdapterID(xmlAdapter.XmlIntegrationDataAdapterID);

            if (xmlAdapterRow != null)
            {
                xmlAdapterRow.Name = xmlAdapter.Name;

                xmlAdapterRow.XPathItem = xmlAdapter.ItemXPath;
                xmlAdapterRow.XmlSource = xmlAdapter.XmlSource;
                xmlAdapterRow.XmlNamespaces = xmlAdapter.XmlNamespaces;

                // An empty parent XPath keeps the stored value, so it cannot be cleared through
                // this method.
                if (!string.IsNullOrEmpty(xmlAdapter.XPathParent) ) xmlAdapterRow.XPathParent = xmlAdapter.XPathParent;
                // A null KeyXPath keeps the stored key captions and values.
                if (xmlAdapter.KeyXPath != null)
                {
                    xmlAdapterRow.XPathKeyFieldValue = xmlAdapter.KeyXPath.XPathValue;
                    xmlAdapterRow.XPathKeyFieldCaption = xmlAdapter.KeyXPath.XPathCaption;
                }

                // The adapter row is saved before the dependent values, and the two saves are
                // separate operations.
                adapter.Update((eDocumentDataSet)xmlAdapterRow.Table.DataSet);

                // Only existing dependent values are updated, by ID. Entries with unknown IDs are
                // skipped, and none are added or removed.
                if (xmlAdapter.DependentXPath != null)
                {
                    eDocument.Server.DAL.XmlIntegrationDependentFieldValue aDependentValue = new eDocument.Server.DAL.XmlIntegrationDependentFieldValue();

                    for (int i = 0; i < xmlAdapter.DependentXPath.Length; i++)
                    {
                        Model.eDocumentDataSet.XmlIntegrationDependentFieldValueRow row = aDependentValue.GetByXmlIntegrationDependentFieldValueID(xmlAdapter.DependentXPath[i].XmlIntegrationDependentFieldValueID);
                        if (row != null)
                        {
                            row.FieldValue = xmlAdapter.DependentXPath[i].XPath;
                            aDependentValue.Update((eDocumentDataSet)row.Table.DataSet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets all Xmladapters by subscription id. And then selects thoese where the corresponding field relation name
        /// is like the one specified. The field relation names serves as a link to which client calls for the method. If the field relation name
        /// is an empty string or null, all found adapters are returned.
        /// </summary>
        /// <param name="subscriptionID">The subscriptionID that should be used in the query to find adapters.</param>
        /// <param name="fieldRelationName">Name of the field relation, if some filtering should occur. null is not filtering.</param>
        /// <returns></returns>
        public Model.XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName)
        {
            Model.XmlAdapter[] adapterList = null;
            ArrayList itemList = new ArrayList();

            GetFromKeyValueDependentValue(subscriptionID, itemList, fieldRelationName);

            // The list is always non-null. It is empty when no adapter matches.
            adapterList = (Model.XmlAdapter[])itemList.ToArray(typeof(Model.XmlAdapter));

            return adapterList;
        }

        /// <summary>
        /// Gets all Xmladapters by subscription id. And then selects thoese where the corresponding field relation name
        /// is like the one specified. The field relation names serves as a link to which client calls for the method. If the field relation name
        /// is an empty string or null, all found adapters are returned.
        /// </summary>
        /// <param name="subscriptionID">The subscriptionID that should be used in the query to find adapters.</param>
        /// <param name="itemList">The list the found adapters are added to.</param>
        /// <param name="fieldRelationName">Name of the field relation, if some filtering should occur. null is not filtering.</param>
        private void GetFromKeyValueDependentValue(Guid subscriptionID, ArrayList itemList, string fieldRelationName)
        {
            eDocument.Server.DAL.XmlIntegrationDataApdater adapter = new eDocument.Server.DAL.XmlIntegrationDataApdater();
            eDocument.Server.DAL.XmlIntegrationDependentFieldValue aDependentValue = new eDocument.Server.DAL.XmlIntegrationDependentFieldValue();

            eDocumentDataSet ds = adapter.GetBySubscriptionID(subscriptionID);
            if (ds.XmlIntegrationDataApdater.Count != 0)
            {
                for (int i = 0; i < ds.XmlIntegrationDataApdater.Count; i++)
                {
                    bool add = true;
                    // The name is compared case-insensitively. A null or empty filter keeps every
                    // adapter.
                    if (fieldRelationName != null && fieldRelationName.Length != 0 && string.Compare(fieldRelationName, ds.XmlIntegrationDataApdater[i].FieldRelationName, true) != 0)
                    {
                        add = false;
                    }

                    if (add)
                    {
                        Model.XmlAdapter item = new Model.XmlAdapter();
                        item.Comment = ds.XmlIntegrationDataApdater[i].Comment;
                        item.CreatedOn = ds.XmlIntegrationDataApdater[i].CreatedOn.ToString();
                        item.ItemXPath = ds.XmlIntegrationDataApdater[i].XPathItem;
                        item.Name = ds.XmlIntegrationDataApdater[i].Name;
                        item.XmlSource = ds.XmlIntegrationDataApdater[i].XmlSource;
                        if(!ds.XmlIntegrationDataApdater[i].IsXPathParentNull()) item.XPathParent = ds.XmlIntegrationDataApdater[i].XPathParent;
                        item.XmlIntegrationDataAdapterID = ds.XmlIntegrationDataApdater[i].XmlIntegrationDataApdaterID;
                        if(!ds.XmlIntegrationDataApdater[i].IsXmlNamespacesNull()) item.XmlNamespaces = ds.XmlIntegrationDataApdater[i].XmlNamespaces;
                        // KeyXPath is always set here, even when the stored key columns hold no
                        // meaningful values.
                        item.KeyXPath = new Model.KeyXPath();
                        item.KeyXPath.XPathCaption = ds.XmlIntegrationDataApdater[i].XPathKeyFieldCaption;
                        item.KeyXPath.XPathValue = ds.XmlIntegrationDataApdater[i].XPathKeyFieldValue;

                        //Get DependentValues
                        Model.eDocumentDataSet vals = aDependentValue.GetByXmlIntegrationDataApdaterID(ds.XmlIntegrationDataApdater[i].XmlIntegrationDataApdaterID);
                        // DependentXPath stays null, not empty, when the adapter has no dependent
                        // values.
                        if (vals.XmlIntegrationDependentFieldValue.Count != 0)
                        {
                            ArrayList itemList2 = new ArrayList();
                            for (int j = 0; j < vals.XmlIntegrationDependentFieldValue.Count; j++)
                            {
                                Model.DependentXPath val = new eDocument.Server.Model.DependentXPath();
                                val.XPath = vals.XmlIntegrationDependentFieldValue[j].FieldValue;
                                val.Name = vals.XmlIntegrationDependentFieldValue[j].FieldName;
                                val.XmlIntegrationDependentFieldValueID = vals.XmlIntegrationDependentFieldValue[j].XmlIntegrationDependentFieldValueID;
                                itemList2.Add(val);
                            }
                            item.DependentXPath = (eDocument.Server.Model.DependentXPath[])itemList2.ToArray(typeof(Model.DependentXPath));
                        }

                        itemList.Add(item);
                    }
                }
            }
        }
    }
}
