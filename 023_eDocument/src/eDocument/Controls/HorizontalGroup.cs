/*
 * A field that holds an ordered list of child fields and exposes them through the container
 * interfaces. Clone copies the group's own state and then clones every child into the copy. The
 * children are read from and written to the JSON "fields" entry by the Section helpers, after the
 * base field properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using eDocument.DOM;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
    [Serializable]
    public class HorizontalGroup : Field, IFieldContainer, IResourceContainer
    {
        /// <summary>
        /// Get-only: the list instance is fixed, but its contents change through the methods below
        /// and through deserialization.
        /// </summary>
        public List<Field> Fields { get; }

        public HorizontalGroup() : base()
        {
            Fields = new List<Field>();
        }

        public override Field Clone()
        {
            HorizontalGroup copy = new HorizontalGroup();
            CopyTo(copy);
            foreach (Field field in Fields)
                copy.AddField(field.Clone());
            return copy;
        }

        internal override void JsonDeserialize(Newtonsoft.Json.Linq.JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);

            var fields = json["fields"]?.AsJEnumerable();
            // Deserialized children are appended straight to Fields after the base properties have
            // been read.
            DOM.Section.JsonDeserializeFields(fields, field => Fields.Add(field), context);
        }

        public override Newtonsoft.Json.Linq.JObject JsonSerialize(JsonSerializeContext context)
        {
            var json = base.JsonSerialize(context);
            // The helper receives a FieldCollection built from an array copy of the list.
            DOM.Section.JsonSerializeFields(new FieldCollection(Fields.ToArray()), context, json, false);
            return json;
        }

        public IEnumerable<object> GetObjects() => Fields;
        /// <summary>
        /// Uses List.Contains, which matches by Equals. A null argument throws before the lookup.
        /// </summary>
        public bool ContainsField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException(nameof(field));

            return Fields.Contains(field);
        }

        public IEnumerable<Field> GetFields() => Fields;

        public void AddField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException(nameof(field));

            Fields.Add(field);
        }

        public bool RemoveField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException(nameof(field));

            // Removes the first equal entry and returns false when nothing matched.
            return Fields.Remove(field);
        }
    }
}
