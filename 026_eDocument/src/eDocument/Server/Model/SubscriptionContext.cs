/*
 * Carries a subscription's settings and its integration items. On first read of Values it turns
 * those items into the lookup tables of eDocument.Controls, grouped by field relation name and
 * then by key value. The tables are cached and then returned on every later read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model
{
    /// <summary>
    /// Describes an actual subscription
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public sealed class SubscriptionContext : ISubscription
    {
        /// <summary>
        /// Cache behind Values; it is not a data member, so after deserialization it is null and
        /// gets rebuilt on the next read.
        /// </summary>
        Values _values;

        [DataMember]
        public string AvailableCultures { get; set; }

        [DataMember]
        public Guid SubscriptionID { get; set; }

        [DataMember]
        public IntegrationItem[] IntegrationItems { get; set; }

        [DataMember]
        public ReadMore[] ReadMoreItems { get; set; }

        [DataMember]
        public ReturnUrlOnSubscription ReturnUrlOnSubscription { get; set; }

        [DataMember]
        public bool DifiSign { get; set; }

        [DataMember]
        public Guid PeriodOnSubscriptionId { get; set; }


        [XmlIgnore]
        [SoapIgnore]
        public Values Values
        {
            get
            {
                // Built once. With IntegrationItems null, Values returns null and tries again on
                // the next read; an empty array gives empty tables. Once the tables are built,
                // later changes to IntegrationItems are not reflected.
                if (_values == null && IntegrationItems != null)
                {
                    _values = new Values();
                    foreach (IntegrationItem item in IntegrationItems)
                    {
                        // Items are grouped by relation name, then by key value: items (A,1),
                        // (A,2), (B,1) give A with keys 1 and 2, and B with key 1.
                        string key = item.KeyValue.FieldRelationName;
                        if (!_values.DependentValues.ContainsKey(key))
                            _values.DependentValues[key] = new Dictionary<string, eDocument.Controls.FieldRelations.FieldRelation.DependentValue[]>(IntegrationItems.Length);
                        // A key value repeated under one relation overwrites the earlier entry
                        // here and in KeyValuesDictionary, while KeyValues below keeps every item
                        // in order; a null DependentValue is stored as null.
                        _values.DependentValues[key][item.KeyValue.FieldValue] = item.DependentValue == null ? null : Array.ConvertAll(item.DependentValue, value => (FieldRelation.DependentValue)value);
                        if (!_values.KeyValuesDictionary.ContainsKey(key))
                            _values.KeyValuesDictionary[key] = new Dictionary<string, FieldRelation.KeyValue>(IntegrationItems.Length);

                        _values.KeyValuesDictionary[key][item.KeyValue.FieldValue] = item.KeyValue;

                        if (!_values.KeyValues.ContainsKey(key))
                            _values.KeyValues[key] = new List<FieldRelation.KeyValue>(IntegrationItems.Length);
                        _values.KeyValues[key].Add(item.KeyValue);
                    }
                }

                return _values;
            }
        }

        [DataMember]
        public bool PublisherIsActive { get; set; }

        [DataMember]
        public bool SubscriberIsActive { get; set; }
    }
}
