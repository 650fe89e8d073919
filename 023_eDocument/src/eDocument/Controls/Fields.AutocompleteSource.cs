/*
 * Abstract base for data sources behind Autocomplete fields. Subclasses return matching items for
 * typed text through GetItems and decide through Validate whether a stored field value is
 * acceptable. A separate generic class wraps a core object for the property grid and exposes it in
 * typed form.
 */
using eDocument.Core.Actions;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime;

namespace eDocument.Controls
{
    /// <summary>
    /// Implementation of a source for an Autocomplete control
    /// Use this class as a base for a source for your autocomplete control
    /// </summary>
    [Serializable]
    public abstract class AutocompleteSource : Field, INonVisual
    {
        public sealed class Item
        {
            /// <summary>
            /// Serialized as "label"; this is the text shown in the list.
            /// </summary>
            [JsonProperty("label")]
            public string Label { get; set; }

            /// <summary>
            /// Internal key for item
            /// </summary>
            public string Value { get; set; }
            public Item() { }
        }

        public abstract Task<IEnumerable<Item>> GetItems(GetItemsRequest request);

        /// <summary>
        /// Search input: the typed text, an optional cap on the number of results, the culture, and
        /// the calling consumer.
        /// </summary>
        public class GetItemsRequest
        {
            public string Value { get; set; }
            public int? MaxResults { get; set; }
            public string Culture { get; set; }
            public eDocument.Core.Actions.IConsumer Customer { get; set; }
        }

        /// <summary>
        /// Autocomplete calls this only for non-empty values when custom text is disallowed. It may
        /// leave ErrorMessage empty to get the default message.
        /// </summary>
        public abstract ValidateResult Validate(IValidateRequest request, string fieldValue);

        public override Field Clone()
        {
            return null;
        }
    }

    public abstract class AutocompleteSourcePropertyGridObject<TCoreObject> : IPropertyGridObject where TCoreObject : class, Core.IeDocumentCoreObject
    {
        private Core.IeDocumentCoreObject _coreObject;

        [Browsable(false)]
        public Core.IeDocumentCoreObject CoreObject
        {
            get { return _coreObject; }
            set { _coreObject = value; }
        }

        [Browsable(false)]
        public TCoreObject Source
        {
            // Returns null when CoreObject is not a TCoreObject, because of the "as" cast.
            get { return _coreObject as TCoreObject; }
        }
    }
}
