/*
 * Binds one reflected property of an object to its JsonSerializableAttribute and converts that
 * property's value to and from JSON tokens. GetSerializableProperties builds the list for an
 * object, filtering by serialization mode and resolving duplicate JSON names through IsOverride.
 * Serialize and Deserialize on each entry then write or read one key of a JObject. Values are
 * matched by the property's declared type in a fixed order of checks, primitives and enums first
 * and general objects last. DOM fields are stored by id and, when read back, are bound through a
 * callback registered on the deserialize context, since the field may not exist yet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json.Linq;

using eDocument.Controls;
using eDocument.DOM;

#pragma warning disable 1591 // Missing XML-kommentar for synlig type eller medlem

namespace eDocument.Core.JsonSerializer
{
    [DebuggerDisplay("{ToString()}")]
    internal sealed class JsonSerializableProperty
    {
        public object Object { get; set; }
        public JsonSerializableAttribute Attribute { get; set; }
        public PropertyInfo Property { get; set; }

        public JToken SerializeValue(JsonSerializeContext context)
        {
            // Reads the value by reflection from Object, so Property must belong to Object's type.
            object value = Property.GetValue(Object);
            if (value == null)
            {
                // A null value gives a null token, which Serialize omits unless SerializeDefault
                // is set.
                return null;
            }

            // String must be tested before the IEnumerable branch below; otherwise it would be
            // written as an array of characters.
            if (Property.PropertyType == typeof(string))
            {
                return value as string;
            }

            if (Property.PropertyType == typeof(bool))
            {
                bool valueAsBool = (bool)value;

                // Overiding the DefaultValue logic above, because we don't want Removed=false
                if (Attribute.SerializeDefault)
                {
                    return valueAsBool;
                }

                // With no DefaultValue, false becomes null so Serialize drops it. With a
                // DefaultValue set, false is kept, and Serialize compares it against that default
                // instead.
                if (Attribute.DefaultValue == null && !valueAsBool)
                {
                    return null;
                }

                return valueAsBool;
            }

            // Nullable primitives pass through unchanged; null was already handled above, so these
            // branches only see actual values.
            if (Property.PropertyType == typeof(bool?))
            {
                return (bool?)value;
            }

            if (Property.PropertyType == typeof(int))
            {
                return (int)value;
            }

            if (Property.PropertyType == typeof(int?))
            {
                return (int?)value;
            }

            if (Property.PropertyType == typeof(uint))
            {
                return (uint)value;
            }

            if (Property.PropertyType == typeof(uint?))
            {
                return (uint?)value;
            }

            if (Property.PropertyType == typeof(float))
            {
                return (float)value;
            }

            if (Property.PropertyType == typeof(float?))
            {
                return (float?)value;
            }

            if (Property.PropertyType == typeof(double))
            {
                return (double)value;
            }

            if (Property.PropertyType == typeof(double?))
            {
                return (double?)value;
            }

            if (Property.PropertyType == typeof(DateTime))
            {
                return (DateTime)value;
            }

            if (Property.PropertyType == typeof(DateTime?))
            {
                return (DateTime?)value;
            }

            // Enums are written by name, e.g. a member named Left becomes "Left". DeserializeValue
            // parses the name back, ignoring case.
            if (Property.PropertyType.IsEnum)
            {
                return value.ToString();
            }

            // Check for nullable enum
            Type nullableType = Nullable.GetUnderlyingType(Property.PropertyType);
            if (nullableType != null && nullableType.IsEnum)
            {
                return value.ToString();
            }

            if (value is Uri)
            { 
                return value.ToString(); 
            }

            // Check for DOM type control
            IField field = value as IField;
            // Only the field's Id is written, and DeserializeValue turns it back into a reference
            // once the form has been read.
            if (field != null)
            {
                return field.Id;
            }

            IJsonSerializable jsonSerializable = value as IJsonSerializable;
            if (jsonSerializable != null)
            {
                return jsonSerializable.JsonSerialize(context);
            }

            // Any other enumerable becomes a JArray whose elements go through GetSerializedValue.
            // This check follows IJsonSerializable, so a type implementing both is written by its
            // own method.
            IEnumerable enumerable = value as IEnumerable;
            if (enumerable != null)
            {
                JArray jArray = new JArray();
                foreach (object v in enumerable)
                {
                    JToken valueToken = GetSerializedValue(v, context);
                    jArray.Add(valueToken);
                }

                return jArray;
            }

            // Other objects are handed to JsonSerializer.Serialize with the same context.
            return JsonSerializer.Serialize(value, context);
        }

        /// <summary>
        /// Element-level version of the checks above, used for collection members. Anything that is
        /// not null, string, bool or IJsonSerializable is converted with JToken.FromObject. The
        /// bool rule still reads this property's attribute, so with no DefaultValue a false element
        /// returns null.
        /// </summary>
        private JToken GetSerializedValue(object value, JsonSerializeContext context)
        {
            if (value == null)
            {
                return null;
            }

            if (value is string)
            {
                return value as string;
            }

            if (value is bool)
            {
                bool valueAsBool = (bool)value;

                // Overiding the DefaultValue logic above, because we don't want Removed=false
                if (Attribute.SerializeDefault)
                {
                    return valueAsBool;
                }

                if (Attribute.DefaultValue == null && !valueAsBool)
                {
                    return null;
                }

                return valueAsBool;
            }

            IJsonSerializable jsonSerializable = value as IJsonSerializable;
            if (jsonSerializable != null)
            {
                return jsonSerializable.JsonSerialize(context);
            }
            return JToken.FromObject(value);
        }

        public object DeserializeValue(JToken json, JsonDeserializeContext context)
        {
            // A token with no children, such as an empty object or a bare value, yields null, and
            // Deserialize then leaves the property unchanged.
            if (!json.HasValues)
            {
                return null;
            }

            // Reads the key chosen by GetPropertyName; a missing key yields null and leaves the
            // property untouched.
            JToken property = json.Value<JToken>(GetPropertyName());
            if (property == null)
            {
                return null;
            }

            if (Property.PropertyType == typeof(string))
            {
                return property.Value<string>();
            }

            if (Property.PropertyType == typeof(int))
            {
                return property.Value<int>();
            }

            if (Property.PropertyType == typeof(int?))
            {
                return property.Value<int?>();
            }

            if (Property.PropertyType == typeof(uint))
            {
                return property.Value<uint>();
            }

            if (Property.PropertyType == typeof(uint?))
            {
                return property.Value<uint?>();
            }

            if (Property.PropertyType == typeof(double))
            {
                return property.Value<double>();
            }

            if (Property.PropertyType == typeof(double?))
            {
                return property.Value<double?>();
            }

            if (Property.PropertyType == typeof(bool))
            {
                return property.Value<bool>();
            }

            if (Property.PropertyType == typeof(bool?))
            {
                return property.Value<bool?>();
            }

            if (Property.PropertyType == typeof(float))
            {
                return property.Value<float>();
            }

            if (Property.PropertyType == typeof(float?))
            {
                return property.Value<float?>();
            }

            if (Property.PropertyType == typeof(DateTime))
            {
                return property.Value<DateTime>();
            }

            if (Property.PropertyType == typeof(DateTime?))
            {
                return property.Value<DateTime?>();
            }

            if (Property.PropertyType.IsEnum)
            {
                string enumString = property.Value<string>();
                if (string.IsNullOrWhiteSpace(enumString))
                {
                    return null;
                }
                // Name matching ignores case, and an unknown name makes Enum.Parse throw.
                return Enum.Parse(Property.PropertyType, enumString, true);
            }

            // Only IEnumerable or List<> properties match; a List<T> property gets a List<T>,
            // and a plain IEnumerable property gets a List<IEnumerable>.
            if (Property.PropertyType == typeof(IEnumerable) || (Property.PropertyType.IsGenericType && Property.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
            {
                // A non-array token for a collection property raises an error rather than being
                // skipped.
                if (property.Type != JTokenType.Array)
                {
                    throw new ArgumentException("Invalid JToken type. Expected JArray.");
                }

                // For List<T> the element type is T; for a plain IEnumerable property it is
                // IEnumerable itself.
                Type elementType = Property.PropertyType.IsGenericType ? Property.PropertyType.GetGenericArguments()[0] : typeof(IEnumerable);
                Type genericType = typeof(List<>).MakeGenericType(elementType);
                IList TargetVar = Activator.CreateInstance(genericType) as IList;
                foreach (JToken jToken in (JArray)property)
                {
                    // Elements are converted to the list's element type.
                    object value = GetDeserializedValue(jToken, elementType, context);
                    TargetVar.Add(value);
                }
                return TargetVar;
            }

            // Check for nullable enum
            Type nullableType = Nullable.GetUnderlyingType(Property.PropertyType);
            // This check is needed in addition to the enum branch above, because IsEnum is false
            // for Nullable<TEnum>. The name is parsed against the underlying enum type.
            if (nullableType != null && nullableType.IsEnum)
            {
                string enumString = property.Value<string>();
                if (string.IsNullOrWhiteSpace(enumString))
                {
                    return null;
                }
                return Enum.Parse(nullableType, enumString, true);
            }

            if (Property.PropertyType == typeof(Uri))
            {
                string uriString = property.Value<string>();
                // Blank strings give null. Otherwise new Uri requires an absolute URI and throws
                // on anything else.
                if (string.IsNullOrWhiteSpace(uriString))
                {
                    return null;
                }
                return new Uri(uriString);
            }

            // Check for DOM type control (The control might not have been created yet. So make a reference, and fix it afterwards)
            if (typeof(IField).IsAssignableFrom(Property.PropertyType))
            {
                string fieldId = property.Value<string>();
                if (string.IsNullOrWhiteSpace(fieldId))
                {
                    return null;
                }

                // The callback runs later, when the context invokes it. It looks the id up at that
                // point and sets the property only if a field is found. Returning null now makes
                // Deserialize leave the property alone in the meantime.
                context.PostDeserialize(delegate(priroRo form)
                {
                    IField field = context.GetFieldById<IField>(fieldId);
                    if (field != null)
                    {
                        Property.SetValue(Object, field);
                    }
                });

                // Initialize property for later
                return null;
            }

            if (typeof(IJsonSerializable).IsAssignableFrom(Property.PropertyType))
            {
                // Needs a public parameterless constructor, since Activator.CreateInstance is
                // called with no arguments; the new instance then reads itself from the token.
                IJsonSerializable propertyValue = (IJsonSerializable)Activator.CreateInstance(Property.PropertyType);
                propertyValue.JsonDeserialize(property, context);
                return propertyValue;
            }

            // Any other type is created the same way and filled through JsonDeserializer with the
            // same context.
            object referenceType = Activator.CreateInstance(Property.PropertyType);
            JsonDeserializer.Deserialize(property, referenceType, context);
            return referenceType;
        }

        /// <summary>
        /// Converts one array element. A JSON null gives null, and a bool target accepts only
        /// boolean tokens, so the string "true" yields null.
        /// </summary>
        private object GetDeserializedValue(JToken jToken, Type targetType, JsonDeserializeContext context)
        {
            if (jToken == null || jToken.Type == JTokenType.Null)
            {
                return null;
            }

            if (targetType == typeof(string))
            {
                return jToken.ToString();
            }

            if (targetType == typeof(bool))
            {
                if (jToken.Type == JTokenType.Boolean)
                {
                    return jToken.Value<bool>();
                }
                return null;
            }

            // For an element type of this name, the result is a new JObject holding only Email,
            // Sms and SocialSecurityNumber as strings, with missing keys becoming null. It is not
            // an instance of the type itself.
            if (targetType.Name == "multisignSigners")
            {
                string email = jToken["Email"]?.ToString();
                string sms = jToken["Sms"]?.ToString();
                string socialSecurityNumber = jToken["SocialSecurityNumber"]?.ToString();
                return new JObject()
                {
                    { "Email", email },
                    { "Sms", sms },
                    { "SocialSecurityNumber", socialSecurityNumber }
                };
            }
            else if(typeof(IJsonSerializable).IsAssignableFrom(targetType))
            {
                var obj = Activator.CreateInstance(targetType) as IJsonSerializable;
                if (obj != null)
                {
                    obj.JsonDeserialize(jToken, context);
                    return obj;
                }
            }
           
            // Remaining types are converted by ToObject into the target type.
            return jToken.ToObject(targetType);
        }

        /// <summary>
        /// A blank PropertyName on the attribute falls back to the property's own name.
        /// </summary>
        public string GetPropertyName()
        {
            if (!string.IsNullOrWhiteSpace(Attribute.PropertyName))
            {
                return Attribute.PropertyName;
            }

            return Property.Name;
        }

        public void Serialize(JObject jObject, JsonSerializeContext context)
        {
            // Check if correct mode
            if (!Attribute.Mode.HasFlag(context.SerializationMode))
            {
                return;
            }

            JToken value = SerializeValue(context);

            if (!Attribute.SerializeDefault)
            {
                if (value == null)
                {
                    return;
                }

                // The token is converted back to the property type before comparing. For example,
                // an int property with DefaultValue 0 and value 0 is left out of the JSON.
                if (Attribute.DefaultValue != null && Attribute.DefaultValue.Equals(value.ToObject(Property.PropertyType)))
                {
                    return;
                }
            }

            jObject[GetPropertyName()] = value;
        }

        public void Deserialize(JToken json, JsonDeserializeContext context)
        {
            if (!Attribute.Mode.HasFlag(JsonSerializeContext.Mode.Designer))
            {
                return;
            }
            if (!Property.CanWrite)
            {
                return;
            }

            // A null result leaves the property at its current value; this also covers DOM fields,
            // which are bound later by callback.
            object value = DeserializeValue(json, context);
            if (value != null)
            {
                Property.SetValue(Object, value);
            }
        }

        public static List<JsonSerializableProperty> GetSerializableProperties(object obj, JsonSerializeContext.Mode serializeMode)
        {
            // Non-public instance properties are included, so private properties carrying the
            // attribute are handled too.
            PropertyInfo[] properties = obj.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            Dictionary<string, JsonSerializableProperty> props = new Dictionary<string, JsonSerializableProperty>();
            foreach (PropertyInfo property in properties)
            {
                // Get our attribue on property (Mono lists the attribute of a property declared in a
                // base class once for each class it is looked up through, hence Distinct)
                List<JsonSerializableAttribute> attributes = property.GetCustomAttributes<JsonSerializableAttribute>().Distinct().Where(x => x.Mode.HasFlag(serializeMode)).ToList();
                if (!attributes.Any())
                {
                    continue;
                }

                // At most one attribute per property may match the requested mode.
                if (attributes.Count >= 2)
                {
                    throw new Exception(string.Format("Property {0}.{1} has multiple {2} with mode {3}.", property.DeclaringType?.Name, property.Name, nameof(JsonSerializableAttribute), serializeMode));
                }

                JsonSerializableAttribute attribute = attributes.Single();

                // Check if already in dictionary
                if (attribute != null)
                {
                    JsonSerializableProperty existingProperty;
                    // Duplicate JSON names are resolved here. If neither declaration is an
                    // override, an exception is thrown. If the stored one is an override, it is
                    // kept and the new one skipped. Otherwise the new override replaces it.
                    if (props.TryGetValue(attribute.PropertyName, out existingProperty))
                    {
                        if (!attribute.IsOverride && !existingProperty.Attribute.IsOverride)
                        {
                            throw new Exception(string.Format("JsonProperty with name '{0}' on {1}.{2} already declared on {3}.{4} and neither has {5}==true.",
                                attribute.PropertyName, property.DeclaringType?.Name, property.Name, existingProperty.Property.DeclaringType, existingProperty.Property.Name, nameof(attribute.IsOverride)));
                        }

                        // Skip old declaration
                        if (existingProperty.Attribute.IsOverride)
                        {
                            continue;
                        }
                    }

                    // Insert / Override previous
                    props[attribute.PropertyName] = new JsonSerializableProperty()
                    {
                        Attribute = attribute,
                        Object = obj,
                        Property = property
                    };
                }
            }
            // Entries with IsInit true are ordered ahead of the rest, so they are processed first.
            return props.Values.OrderByDescending(x => x.Attribute.IsInit).ToList();
        }

        public override string ToString()
        {
            return Object.GetType().Name + "." + Property.Name;
        }
    }
}
