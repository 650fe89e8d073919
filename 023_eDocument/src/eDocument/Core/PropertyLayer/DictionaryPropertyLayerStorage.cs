/*
 * Stores per-layer property overrides. For each layer name, a PropertyLayer maps target objects to
 * property-name/value pairs. Data arrives through SetLayerProperty and the layer methods, or from
 * JSON, where PropertyLayer.JsonDeserialize resolves each target by id and writes back through
 * SetLayerProperty. An older nested-dictionary field is still read: Upgrade converts its contents
 * into PropertyLayer objects and then drops it. The entry points that read or write layer data
 * call Upgrade first, as noted below. Targets are used as dictionary keys with their default
 * equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace eDocument.Core.PropertyLayer
{
    [Serializable]
    public class DictionaryPropertyLayerStorage : IPropertyLayerStorage
    {
        [Obsolete("Use _layerValues2", false)]
        private Dictionary<string, Dictionary<object, Dictionary<string, object>>> _layerValues;
        /// <summary>
        /// Maps each layer name to its PropertyLayer. EnsureLayerDictionary creates it with
        /// case-insensitive matching, but Upgrade builds it with the default case-sensitive
        /// comparer, so name matching depends on which path created it.
        /// </summary>
        private Dictionary<string, PropertyLayer> _layerValues2;

        /// <summary>
        /// Reads _layerValues2 directly without running Upgrade. An unknown layer throws
        /// KeyNotFoundException, and so does any use before the dictionary exists, since it is
        /// still null then.
        /// </summary>
        public PropertyLayer this[string layer]
        {
            get { return _layerValues2[layer]; }
        }

        /// <summary>
        /// Creates the layer and the target's property map on demand, then overwrites any earlier
        /// value. A null value is stored as an entry. GetLayerProperty reports that entry the same
        /// as a missing one, but IsEmptyPropertyLayer counts it as content.
        /// </summary>
        public void SetLayerProperty(string layer, object target, string property, object value)
        {
            if (layer == null) throw new ArgumentNullException("layer");
            if (target == null) throw new ArgumentNullException("target");
            if (property == null) throw new ArgumentNullException("property");

            EnsureLayerDictionary();

            if (!_layerValues2.ContainsKey(layer))
                _layerValues2[layer] = new PropertyLayer(layer);

            if (!_layerValues2[layer].ContainsKey(target))
                _layerValues2[layer][target] = new Dictionary<string, object>();

            _layerValues2[layer][target][property] = value;
        }

        private void EnsureLayerDictionary()
        {
            // Legacy values are moved in first, so a later Upgrade cannot replace what is added.
            Upgrade();
            if (_layerValues2 == null)
                _layerValues2 = new Dictionary<string, PropertyLayer>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Never creates anything. A missing dictionary, layer, target or property all yield null,
        /// and so does a stored null. When _layerValues2 is absent, Upgrade runs first, and it
        /// fills the dictionary only if legacy values exist.
        /// </summary>
        public object GetLayerProperty(string layer, object target, string property)
        {
            if (layer == null) throw new ArgumentNullException("layer");
            if (target == null) throw new ArgumentNullException("target");
            if (property == null) throw new ArgumentNullException("property");

            if (_layerValues2 == null)
            {
                bool skipUpgrade = _layerValues == null && _layerValues2 != null;
                if (!skipUpgrade)
                    Upgrade();
            }
            if (_layerValues2 == null)
                return null;

            if (!_layerValues2.ContainsKey(layer))
                return null;
            if (!_layerValues2[layer].ContainsKey(target))
                return null;
            if (!_layerValues2[layer][target].ContainsKey(property))
                return null;

            object result = _layerValues2[layer][target][property];
            return result;
        }

        /// <summary>
        /// Drops the target from every layer, but layers left with no targets stay in place. It
        /// runs without Upgrade, so targets still held in the legacy field are untouched. Only the
        /// inner dictionaries change, so enumerating the outer one is not disturbed.
        /// </summary>
        public void RemoveTarget(object target)
        {
            if (_layerValues2 == null || _layerValues2.Count == 0)
                return;

            foreach (var key in _layerValues2)
                if (_layerValues2[key.Key].ContainsKey(target))
                    _layerValues2[key.Key].Remove(target);
        }

        /// <summary>
        /// An existing layer with the same name is not replaced. In that case the passed object
        /// stays outside the storage, and the existing layer keeps its targets.
        /// </summary>
        public void AddPropertyLayer(PropertyLayer layer)
        {
            if (layer == null) throw new ArgumentNullException("layer");

            EnsureLayerDictionary();

            if (!_layerValues2.ContainsKey(layer.Name))
                _layerValues2[layer.Name] = layer;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when there are no layers. Otherwise it returns the
        /// dictionary's live Values view rather than a snapshot.
        /// </summary>
        public IEnumerable<PropertyLayer> GetPropertyLayers()
        { 
            bool skipUpgrade = _layerValues == null && _layerValues2 != null;
            if (!skipUpgrade)
                Upgrade();

            if (_layerValues2 == null)
                return null;
            if (_layerValues2.Count == 0)
                return null;
            
            return _layerValues2.Values;
        }

        /// <summary>
        /// Creates and stores an empty layer for an unknown name, so simply asking for a layer
        /// makes ContainsPropertyLayer true afterwards. A null name throws ArgumentNullException
        /// from the lookup, and a blank one throws ArgumentException from the PropertyLayer
        /// constructor.
        /// </summary>
        public PropertyLayer GetPropertyLayer(string layer)
        {
            EnsureLayerDictionary();

            if (!_layerValues2.ContainsKey(layer))
                _layerValues2[layer] = new PropertyLayer(layer);
            return _layerValues2[layer];
        }

        /// <summary>
        /// A layer counts as empty when it is absent, has no targets, or every target's property
        /// map is null or has no entries. Example: targets A -&gt; {} and B -&gt; {Visible: null}
        /// give false, because B still holds one entry.
        /// </summary>
        public bool IsEmptyPropertyLayer(string layer)
        {
            if (_layerValues2 == null)
                return true;
            if (!_layerValues2.ContainsKey(layer))
                return true;
            if (_layerValues2[layer] == null || _layerValues2[layer].Count == 0)
                return true;

            foreach (var target in _layerValues2[layer].Keys)
            {
                if (_layerValues2[layer].ContainsKey(target) && _layerValues2[layer][target] != null && _layerValues2[layer][target].Count != 0)
                    return false;
            }
            return true;
        }

        public void DeletePropertyLayer(string layer)
        {
            if (_layerValues2 == null)
                return;
            if (!_layerValues2.ContainsKey(layer))
                return;

            _layerValues2.Remove(layer);
        }

        public bool ContainsPropertyLayer(string layer)
        {
            if (_layerValues2 == null)
                return false;
            return _layerValues2.ContainsKey(layer);
        }

        /// <summary>
        /// Does nothing when the source layer is missing or the new name is already taken. With the
        /// case-insensitive dictionary, renaming "Review" to "review" therefore stops at the
        /// taken-name check. The same PropertyLayer object moves to the new key, and its Name is
        /// updated so that ToString, DisplayValue and the string conversion follow the new name.
        /// </summary>
        public void RenamePropertyLayer(string existingLayerName, string newLayerName)
        {
            if (_layerValues2 == null)
                return;

            if (!_layerValues2.ContainsKey(existingLayerName))
                return;
            if (ContainsPropertyLayer(newLayerName))
                return;

            _layerValues2[newLayerName] = _layerValues2[existingLayerName];
            _layerValues2[newLayerName].Name = newLayerName;
            _layerValues2.Remove(existingLayerName);
        }

        /// <summary>
        /// Acts only when the legacy field holds at least one layer. It then replaces _layerValues2
        /// outright, discarding any layers already there. Each new PropertyLayer wraps the legacy
        /// inner dictionary itself, not a copy. Clear empties only the outer legacy dictionary, so
        /// those shared inner dictionaries survive.
        /// </summary>
        public void Upgrade()
        {
            if (_layerValues != null && _layerValues.Keys.Count != 0)
            {
                _layerValues2 = new Dictionary<string, PropertyLayer>();

                foreach (var layer in _layerValues.Keys)
                {
                    _layerValues2.Add(layer, new PropertyLayer(layer, _layerValues[layer]));
                }

                _layerValues.Clear();
                _layerValues = null;
            }
        }

        /// <summary>
        /// Produces one JSON property per layer, keyed by its dictionary key, for example
        /// {"Review": {...}}. With no layers the result is an empty object. Upgrade runs first so
        /// that legacy values are included.
        /// </summary>
        public JToken JsonSerialize(Controls.JsonSerializeContext context)
        {
            var ret = new JObject();
            
            // Upgrade if needed
            if (_layerValues2 == null && _layerValues != null)
                Upgrade();

            if (_layerValues2 == null)
                return ret;

            foreach (var layerName in _layerValues2.Keys)
            {
                var layer = _layerValues2[layerName];

                ret[layerName] = layer.JsonSerialize(context);
            }

            return ret;
        }

        /// <summary>
        /// Adds layers from the JSON without clearing existing ones. A property whose value is not
        /// a JSON object reaches PropertyLayer.JsonDeserialize as null, which throws
        /// ArgumentNullException.
        /// </summary>
        public void JsonDeserialize(JObject json, DOM.JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException("json");
            if (context == null) throw new ArgumentNullException("context");

            foreach (var jsonObject in json.Properties())
            {
                var layer = new PropertyLayer(jsonObject.Name);
                AddPropertyLayer(layer);

                // Targets and values are written through SetLayerProperty by layer name. If
                // AddPropertyLayer kept an existing layer of that name, the values land in that
                // layer, while userData and userField are set on this new object.
                layer.JsonDeserialize(jsonObject.Value as JObject, context, this);
            }
        }

        [Serializable]
        public class PropertyLayer
        {
            public enum UserData
            {
                UserId, Email
            }

            /// <summary>
            /// Gives the name alone, or the name with the field and data appended. Example: Name
            /// "Review", a field named "Approver" and Data Email give "Review (Approver, Email)".
            /// </summary>
            public string DisplayValue
            {
                get
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Name);
                    if (UserField != null)
                    {
                        sb.Append(" (" + UserField.Name + ", " + Data.ToString() + ")");
                    }
                    return sb.ToString();
                }
            }

            /// <summary>
            /// Converting a null layer to string throws NullReferenceException.
            /// </summary>
            public static implicit operator string(PropertyLayer layer)
            {
                return layer.Name;
            }

            /// <summary>
            /// Creates a new, empty layer each time, so a string used where a PropertyLayer is
            /// expected is never a layer already held in storage. Null or blank strings throw
            /// ArgumentException.
            /// </summary>
            public static implicit operator PropertyLayer(string layerName)
            {
                return new PropertyLayer(layerName);
            }

            public override string ToString()
            {
                return Name;
            }

            public string Name { get; set; }
            public Controls.IInput UserField { get; set; }
            public UserData Data { get; set; }

            // Facaded
            public int Count { get { return _dictionary.Count; } }
            public IEnumerable Keys { get { return _dictionary.Keys; } }

            /// <summary>
            /// Keys are target objects compared with their default equality. The second constructor
            /// swaps in the caller's dictionary, which is then shared rather than copied.
            /// </summary>
            private readonly Dictionary<object, Dictionary<string, object>> _dictionary = new Dictionary<object, Dictionary<string, object>>();

            public PropertyLayer(string name)
            {
                if (String.IsNullOrWhiteSpace(name))
                   throw new ArgumentException("name");

                Name = name;
            }

            public PropertyLayer(string name, Dictionary<object, Dictionary<string, object>> initial)
                : this(name)
            {
                _dictionary = initial;
            }

            public bool ContainsKey(object target)
            {
                return _dictionary.ContainsKey(target);
            }

            // Indexer, facaded
            public Dictionary<string, object> this[object target]
            {
                // Throws KeyNotFoundException for an unknown target, so the storage's callers
                // check ContainsKey first.
                get { return _dictionary[target]; }
                set { _dictionary[target] = value; }
            }

            public void Remove(object target)
            {
                _dictionary.Remove(target);
            }

            /// <summary>
            /// Writes userData, userField and objects; the first two are written only when
            /// UserField is set. Each target is keyed by its Id and tagged "section" or "form".
            /// Fields get no type, and that absence is how JsonDeserialize recognises them.
            /// </summary>
            public JObject JsonSerialize(Controls.JsonSerializeContext context)
            {
                var result = new JObject();

                if (UserField != null)
                {
                    result["userData"] = JToken.FromObject(Data);
                    result["userField"] = UserField.Id;
                }

                if (_dictionary != null)
                {
                    var resultObjects = new JObject();
                    result["objects"] = resultObjects;

                    foreach (var o in _dictionary.Keys)
                    {
                        // Identify id, and type
                        var p = new JObject();
                        string id;

                        // Checks run in the order section, field, form. Any other target type
                        // aborts the whole serialization with an exception.
                        var section = o as DOM.Section;
                        if (section != null)
                        {
                            id = section.Id;
                            p["type"] = "section";
                        }
                        else
                        {
                            var field = o as Controls.Field;
                            if (field != null)
                            {
                                id = field.Id;
                            }
                            else
                            {
                                var doc = o as DOM.priroRo;
                                if (doc != null)
                                {
                                    id = doc.Id;
                                    p["type"] = "form";
                                }
                                else
                                    throw new Exception("Unsupported targetObject-type: " + o.GetType().FullName);
                            }

                        }
                        resultObjects[id] = p;

                        var values = _dictionary[o];
                        if (values != null)
                        {
                            foreach (var property in values.Keys)
                            {
                                var value = values[property];
                                // Null values are left out, so a stored null does not survive a
                                // save and reload.
                                if (value != null)
                                {
                                    p[property] = JToken.FromObject(value);
                                }
                            }
                        }


                    }
                }

                return result;
            }

            /// <summary>
            /// Applies one layer's JSON. userData and userField set this object's own members, and
            /// each entry under objects is resolved against context.Form and filled through
            /// storage.SetLayerProperty.
            /// </summary>
            public void JsonDeserialize(JObject json, DOM.JsonDeserializeContext context, DictionaryPropertyLayerStorage storage)
            {
                if (json == null) throw new ArgumentNullException("json");
                if (context == null) throw new ArgumentNullException("context");

                foreach (var jProperty in json.Properties())
                {
                    if (jProperty.Name == "userData")
                    {
                        Data = (UserData)jProperty.Value.Value<int>();
                    }
                    else if (jProperty.Name == "userField")
                    {
                        string fieldId = jProperty.Value.Value<string>();
                        // The field is looked up by id inside the callback, on the form that
                        // PostDeserialize passes in. A field that is not an IInput leaves
                        // UserField null.
                        context.PostDeserialize(form =>
                        {
                            UserField = form.GetFieldWithId(fieldId) as Controls.IInput;
                        });
                    }
                    else if (jProperty.Name == "objects")
                    {
                        var jObjects = jProperty.Value as JObject;
                        foreach (var jsonObject in jObjects.Properties())
                        {
                            var properties = jObjects[jsonObject.Name] as JObject;

                            // A missing or blank type means the target is a field. Section lookup
                            // uses Single, so an id that matches no section, or several, throws
                            // InvalidOperationException.
                            var type = properties.Value<string>("type");

                            object target;
                            if (String.IsNullOrWhiteSpace(type))
                            {
                                target = context.Form.GetField<Controls.Field>(x => x.Id == jsonObject.Name);
                            }
                            else if (type == "section")
                            {
                                target = context.Form.GetAllSections().Single(x => x.Id == jsonObject.Name);
                            }
                            else if (type == "form")
                            {
                                target = context.Form;
                            }
                            else
                            {
                                throw new Exception("Unsupported type '" + type + "'");
                            }

                            // Every entry, including the type marker itself, is stored as a layer
                            // property. Values are converted without regard to the property's
                            // declared type. If the field lookup yields null, SetLayerProperty
                            // throws ArgumentNullException.
                            foreach (var property in properties.Properties())
                            {
                                var value = property.Value.ToObject(typeof(object));
                                storage.SetLayerProperty(Name, target, property.Name, value);
                            }
                        }
                    }
                }
            }
        }
    }
}
