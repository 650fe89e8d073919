/*
 * Reads, updates and deletes XML integration data adapter rows and maps them to and from the
 * server-side XmlAdapter model. Each public method opens its own context from the injected factory
 * and disposes it before returning, so no tracked entities are shared between calls. The query
 * path loads one subscription's adapters, optionally filters them by field relation name, and
 * attaches each adapter's dependent field values as DependentXPath entries. Update writes the
 * adapter row first and then each matching dependent field value.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Components
{
    public sealed class XmlAdapterRepository : IApiService
    {
        /// <summary>
        /// Factory used to open a fresh context inside every method; it is kept for the
        /// repository's lifetime.
        /// </summary>
        private readonly IDbFactory _dbFactory;

        public XmlAdapterRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// An unknown id is ignored and nothing is saved; SingleOrDefault throws if more than one
        /// row carries the id.
        /// </summary>
        public void Delete(Guid xmlIntegrationDataAdapterId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var xmlIntegrationDataAdapter =
                    db.XmlIntegrationDataAdapters.SingleOrDefault(
                        x => x.XmlIntegrationDataApdaterID.Equals(xmlIntegrationDataAdapterId));
                if (xmlIntegrationDataAdapter != null)
                {
                    db.XmlIntegrationDataAdapters.Remove(xmlIntegrationDataAdapter);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// When no row matches XmlIntegrationDataAdapterID, nothing is written, not even the
        /// dependent values. Name, item XPath, source and namespaces are always overwritten, even
        /// with null. The parent XPath changes only when non-empty, and the key XPaths only when
        /// KeyXPath is present, so passing null or empty keeps the stored values.
        /// </summary>
        public void Update(global::eDocument.Server.Model.XmlAdapter xmlAdapter)
        {

            using (var db = _dbFactory.CreateDbContext())
            {
                var oldxmlIntegrationDataAdapter =
                    db.XmlIntegrationDataAdapters.SingleOrDefault(
                        x => x.XmlIntegrationDataApdaterID.Equals(xmlAdapter.XmlIntegrationDataAdapterID));
                if (oldxmlIntegrationDataAdapter != null)
                {
                    oldxmlIntegrationDataAdapter.Name = xmlAdapter.Name;
                    oldxmlIntegrationDataAdapter.XPathItem = xmlAdapter.ItemXPath;
                    oldxmlIntegrationDataAdapter.XmlSource = xmlAdapter.XmlSource;
                    oldxmlIntegrationDataAdapter.XmlNamespaces = xmlAdapter.XmlNamespaces;
                    if (!string.IsNullOrEmpty(xmlAdapter.XPathParent))
                        oldxmlIntegrationDataAdapter.XPathParent = xmlAdapter.XPathParent;
                    if (xmlAdapter.KeyXPath != null)
                    {
                        oldxmlIntegrationDataAdapter.XPathKeyFieldValue = xmlAdapter.KeyXPath.XPathValue;
                        oldxmlIntegrationDataAdapter.XPathKeyFieldCaption = xmlAdapter.KeyXPath.XPathCaption;
                    }
                    // The adapter changes are committed before the dependent loop runs, so a
                    // failure inside the loop leaves them saved.
                    db.SaveChanges();
                    if (xmlAdapter.DependentXPath != null)
                    {
                        //Save XmlIntegrationDependentFieldValue
                        for (var i = 0; i < xmlAdapter.DependentXPath.Length; i++)
                        {
                            // Entries are matched only by their own id: unknown ids are skipped,
                            // no rows are created or removed, and only FieldValue changes, never
                            // the stored FieldName.
                            var xmlIntDepFieldValueId = xmlAdapter.DependentXPath[i].XmlIntegrationDependentFieldValueID;
                            var existingDependentXPath =
                                db.XmlIntegrationDependentFieldValues.SingleOrDefault(
                                    x => x.XmlIntegrationDependentFieldValueID.Equals(xmlIntDepFieldValueId));
                            
                            if (existingDependentXPath != null)
                            {
                                existingDependentXPath.FieldValue = xmlAdapter.DependentXPath[i].XPath;
                                db.SaveChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null or empty fieldRelationName returns every adapter of the subscription; with no
        /// matches the result is an empty array rather than null.
        /// </summary>
        public global::eDocument.Server.Model.XmlAdapter[] GetXmlAdaptersBySubscriptionIdAndFieldRelationName(Guid subscriptionId,string fieldRelationName)
        {
            var itemList = new ArrayList();

            GetFromKeyValueDependentValue(subscriptionId, itemList, fieldRelationName);

            // ToArray(Type) builds a typed array, and the cast holds because only XmlAdapter
            // instances are added to the list.
            var xmlAdapterItems = ((global::eDocument.Server.Model.XmlAdapter[])itemList.ToArray(typeof(global::eDocument.Server.Model.XmlAdapter)));

            return xmlAdapterItems;
        }
        
        /// <summary>
        /// Appends to the caller's list instead of returning one, and runs one extra query per kept
        /// adapter to load its dependent values.
        /// </summary>
        private void GetFromKeyValueDependentValue(Guid subscriptionId, ArrayList itemList,string fieldRelationName)
        {
           using (var db = _dbFactory.CreateDbContext())
            {
                var xmlDataAdapters =
                db.XmlIntegrationDataAdapters.Where(x =>
                x.SubscriptionID.Equals(subscriptionId)).ToList();

            if (xmlDataAdapters.Count > 0)
            {
                for (var i = 0; i < xmlDataAdapters.Count; i++)
                {
                    bool shouldAdd = true;
                    // Filtering is ordinal and case-insensitive, so "Invoice" keeps an adapter
                    // whose FieldRelationName is "INVOICE"; an adapter whose stored name is null
                    // is dropped whenever a filter is given.
                    if (fieldRelationName != null && fieldRelationName.Length > 0 &&
                        string.Compare(fieldRelationName, xmlDataAdapters[i].FieldRelationName, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        shouldAdd = false;
                    }
                    //Create new XmlAdapter
                    if(shouldAdd){
                    var xmlAdapter = new global::eDocument.Server.Model.XmlAdapter
                    {
                        Comment = xmlDataAdapters[i].Comment,
                        CreatedOn = xmlDataAdapters[i].CreatedOn.ToString(CultureInfo.InvariantCulture),
                        ItemXPath = xmlDataAdapters[i].XPathItem,
                        Name = xmlDataAdapters[i].Name,
                        XmlSource = xmlDataAdapters[i].XmlSource,
                        XPathParent = xmlDataAdapters[i].XPathParent,
                        XmlIntegrationDataAdapterID = xmlDataAdapters[i].XmlIntegrationDataApdaterID,
                        XmlNamespaces = xmlDataAdapters[i].XmlNamespaces,
                        KeyXPath = new KeyXPath
                        {
                            XPathCaption = xmlDataAdapters[i].XPathKeyFieldCaption,
                            XPathValue = xmlDataAdapters[i].XPathKeyFieldValue
                        }
                    };

                    var xdapterid = xmlDataAdapters[i].XmlIntegrationDataApdaterID;
                    var xmlContextualXPathItems =
                        db.XmlIntegrationDependentFieldValues.Where(
                            d => d.XmlIntegrationDataApdaterID.Equals(xdapterid)).ToList();
                    // When an adapter has no dependent rows, DependentXPath is left unassigned on
                    // the new model.
                    if (xmlContextualXPathItems.Count > 0)
                    {
                        var items = new ArrayList();
                        for (var xcnt = 0; xcnt < xmlContextualXPathItems.Count; xcnt++)
                        {
                            var ctxXPath = new DependentXPath
                            {
                                XPath = xmlContextualXPathItems[xcnt].FieldValue,
                                Name = xmlContextualXPathItems[xcnt].FieldName,
                                XmlIntegrationDependentFieldValueID = xmlContextualXPathItems[xcnt].XmlIntegrationDependentFieldValueID
                            };
                            items.Add(ctxXPath);
                        }
                        xmlAdapter.DependentXPath = ((DependentXPath[])items.ToArray(typeof(DependentXPath)));
                    }

                    itemList.Add(xmlAdapter);
                    }
                }
            }
            }
        }
    }
}
