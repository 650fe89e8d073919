/*
 * Reflects over an IResourceLookup object's public properties that carry an IsLocalized
 * LocalizableAttribute and collects resource key/value pairs from them. Problems are recorded as
 * GenerateResourceError entries instead of being thrown. The constructor runs the whole parse.
 * Non-primitive localizable properties are recursed into, and a stack of parent properties builds
 * dotted names under the root object's ResourceKey. Property-layer values get a "layer|" prefix on
 * the key. Each ResourceKeyValue keeps the property and its owning object, so SetPropertyValue can
 * later write a value back, either into the layer store or through the property setter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Util;
using static eDocument.DOM.priroRo;
using Common.Logging;

namespace eDocument.Core.Resources
{
  /// <summary>
  /// Holds the resources and errors gathered from one lookup object. Equality compares the
  /// Resources lists entry by entry, in order.
  /// </summary>
  internal sealed class ResourceObject : IEquatable<ResourceObject>
  {
    /// <summary>
    /// When this is Set, every localizable property yields an entry even if it is null or empty;
    /// otherwise only values that HasValue accepts are added.
    /// </summary>
    readonly ResourceOperation _resourceOperation;
    readonly List<ResourceKeyValue> _resources;
    readonly List<GenerateResourceError> _errors;
    readonly IResourceLookup _resourceLookupObject;
    /// <summary>
    /// Names seen so far across the whole object tree, nested objects included, stored without
    /// parent prefixes, so a nested property sharing a top-level name is reported as a duplicate.
    /// </summary>
    readonly List<string> _propertyNames;
    /// <summary>
    /// Null until EnsureResourceKey first runs; after that it caches the decision for every later
    /// call.
    /// </summary>
    bool? _hasResourceKey;
    bool _noResources;

    /// <summary>
    /// Gets the resource lookup object.
    /// </summary>
    public IResourceLookup ResourceLookupObject
    {
      get { return _resourceLookupObject; }
    }

    /// <summary>
    /// Gets the resources.
    /// </summary>
    public List<ResourceKeyValue> Resources
    {
      get { return _resources; }
    }

    /// <summary>
    /// Gets the errors.
    /// </summary>
    public List<GenerateResourceError> Errors
    {
      get { return _errors; }
    }

    /// <summary>
    /// Called lazily from AddResource, so an object whose values are all empty never needs a key
    /// unless the operation is Set. A ResourceKey equal to the name NamingUtil derives from the
    /// Caption is treated as not set. Each call that finds no key adds another error, even after
    /// the result is cached.
    /// </summary>
    bool EnsureResourceKey()
    {
      if (!_hasResourceKey.HasValue)
      {
        if (_noResources)
        {
          // Writes the Id into the lookup object's ResourceKey, changing the object itself, not
          // just this wrapper.
          _resourceLookupObject.ResourceKey = _resourceLookupObject.Id;
          _hasResourceKey = true;
        }
        else
        {
          _hasResourceKey = !String.IsNullOrEmpty(_resourceLookupObject.ResourceKey);
          ICaptionable captionable = _resourceLookupObject as ICaptionable;
          if (captionable != null && String.Compare(_resourceLookupObject.ResourceKey, NamingUtil.Instance.GetName(captionable.Caption)) == 0)
          {
            _hasResourceKey = false;
          }
        }
      }
      // A false result makes AddResource return false, which stops the remaining properties at the
      // current nesting level.
      if (!_hasResourceKey.Value)
      {
        GenerateResourceError error = new GenerateResourceError(_resourceLookupObject, null, null,
          String.Format("ResourceKey is not set for object."));
        _errors.Add(error);
      }
      return _hasResourceKey.Value;
    }

    public ResourceObject(IResourceLookup resourceLookupObject, ResourceOperation resourceOperation, bool noResources)
    {
      if (resourceLookupObject == null) throw new ArgumentNullException("resourceLookupObject");

      _resourceLookupObject = resourceLookupObject;
      _resourceOperation = resourceOperation;
      _resources = new List<ResourceKeyValue>();
      _errors = new List<GenerateResourceError>();
      _propertyNames = new List<string>();
      _noResources = noResources;

      // All parsing happens here, so Resources and Errors are complete as soon as the constructor
      // returns.
      ParseResourceLookupObject(_resourceLookupObject, new Stack<PropertyInfo>());
    }

    /// <summary>
    /// Walks public instance properties and reads only the first directly declared
    /// LocalizableAttribute. Primitive and string properties must be readable and writable, while
    /// other types only need a getter and are recursed into. Error records always name the root
    /// lookup object, even for nested properties. An exception on one property is recorded and the
    /// loop moves on to the next.
    /// </summary>
    void ParseResourceLookupObject(object resourceLookupObject, Stack<PropertyInfo> parentProperties)
    {
      PropertyInfo[] properties = resourceLookupObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
      if (properties != null)
      {
        foreach (PropertyInfo property in properties)
        {
          LocalizableAttribute localizableAttribute = null;
          try
          {
            object[] customAttributes = property.GetCustomAttributes(typeof(LocalizableAttribute), false);
            if (customAttributes != null && customAttributes.Length > 0)
            {
              localizableAttribute = customAttributes[0] as LocalizableAttribute;

              if (localizableAttribute != null && localizableAttribute.IsLocalized)
              {
                // IsPrimitive covers types such as bool, int and double; decimal, DateTime and
                // enums are not primitive, so they take the nested-object path.
                if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string))
                {
                  if (!EnsurePropertyRead(_resourceLookupObject, property, localizableAttribute))
                  {
                    continue;
                  }
                  if (!EnsurePropertyWrite(_resourceLookupObject, property, localizableAttribute))
                  {
                    continue;
                  }
                }
                else
                {
                  if (!EnsurePropertyRead(_resourceLookupObject, property, localizableAttribute))
                  {
                    continue;
                  }
                }

                // The name is reserved here, before the DefaultsToProperty comparison, so it stays
                // taken even if no entry is added later.
                if (!EnsurePropertyUnique(property, localizableAttribute))
                {
                  continue;
                }

                if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(String))
                {
                  // If the named property also has a LocalizableAttribute, this property is
                  // emitted only when its string value differs from that property's. For example,
                  // "Save" against "Save" adds nothing, and null against "" also counts as equal.
                  // If the target has no attribute, the property is always added.
                  if (!String.IsNullOrEmpty(localizableAttribute.DefaultsToProperty))
                  {
                    PropertyInfo defaultProperty = resourceLookupObject.GetType().GetProperty(localizableAttribute.DefaultsToProperty, BindingFlags.Instance | BindingFlags.Public);
                    if (defaultProperty == null)
                    {
                      GenerateResourceError invalidPropertyError = new GenerateResourceError(_resourceLookupObject, property, localizableAttribute, "DefaultsToProperty is not set to a valid property. Ensure that the name of the property is correct, that the property is not static and that the property is public.");
                      _errors.Add(invalidPropertyError);
                      continue;
                    }
                    if (!defaultProperty.CanRead)
                    {
                      GenerateResourceError notReadableError = new GenerateResourceError(_resourceLookupObject, property, localizableAttribute, "DefaultsToProperty is specified on a property that is not readable. Ensure that the property referred to by DefaultsToProeprty has a getter.");
                      _errors.Add(notReadableError);
                      continue;
                    }
                    object[] customAttributes2 = defaultProperty.GetCustomAttributes(typeof(LocalizableAttribute), true);
                    LocalizableAttribute localizableAttribute2 = customAttributes2.Length > 0 ? customAttributes2[0] as LocalizableAttribute : null;
                    if (localizableAttribute2 != null)
                    {
                      // Only a direct two-property loop is detected: the target's
                      // DefaultsToProperty must name this property.
                      if (String.Compare(localizableAttribute2.DefaultsToProperty, property.Name) == 0)
                      {
                        GenerateResourceError circularError = new GenerateResourceError(_resourceLookupObject, property, localizableAttribute, "Circular DefaultsToProperty is specified.");
                        _errors.Add(circularError);
                        continue;
                      }
                      string defaultValue = defaultProperty.GetValue(resourceLookupObject, null) as string ?? String.Empty;
                      string thisValue = property.GetValue(resourceLookupObject, null) as string ?? String.Empty;

                      if (String.Compare(defaultValue, thisValue) != 0)
                      {
                        if (!AddResource(resourceLookupObject, property, localizableAttribute, parentProperties))
                        {
                          // AddResource fails only when the resource key is missing. Breaking ends
                          // this nesting level, while a parent level keeps iterating its own
                          // properties.
                          break;
                        }
                      }
                    }
                    else
                    {
                      if (!AddResource(resourceLookupObject, property, localizableAttribute, parentProperties))
                      {
                        break;
                      }
                    }
                  }
                  else
                  {
                    if (!AddResource(resourceLookupObject, property, localizableAttribute, parentProperties))
                    {
                      break;
                    }
                  }
                }
                else
                {
                  // A null nested object is skipped silently. The push/pop pair keeps the stack
                  // equal to the current path, which GetPropertyName turns into the dotted prefix.
                  object subResourceLookupObject = property.GetValue(resourceLookupObject, null);

                  if (subResourceLookupObject != null)
                  {
                    parentProperties.Push(property);
                    ParseResourceLookupObject(subResourceLookupObject, parentProperties);
                    parentProperties.Pop();
                  }
                }
              }
            }
          }
          catch (Exception ex)
          {
            // The same error type is used whether the failure came from reading attributes,
            // reading values, or recursing.
            GenerateResourceError unexpectedError = new GenerateResourceError(_resourceLookupObject, property, localizableAttribute,
                                                                   "Unexpected exception when processing property.", ex);
            _errors.Add(unexpectedError);
          }
        }
      }
    }
    
    /// <summary>
    /// Adds an error and returns false when the property has no getter.
    /// </summary>
    bool EnsurePropertyRead(IResourceLookup resourceLookupObject, PropertyInfo property, LocalizableAttribute localizableAttribute)
    {
      if (!property.CanRead)
      {
        GenerateResourceError error = new GenerateResourceError(resourceLookupObject, property, localizableAttribute,
                                                                 String.Format(
                                                                   "LocalizableAttribute specified on property that is not readable. A property decorated with LocalizableAttribute must have a getter."));
        _errors.Add(error);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Adds an error and returns false when the property has no setter; only primitive and string
    /// properties are checked this way.
    /// </summary>
    bool EnsurePropertyWrite(IResourceLookup resourceLookupObject, PropertyInfo property, LocalizableAttribute localizableAttribute)
    {
      if (!property.CanWrite)
      {
        GenerateResourceError error = new GenerateResourceError(resourceLookupObject, property, localizableAttribute,
                                                                 "LocalizableAttribute specified on property that is not writable. A property decorated with LocalizableAttribute must have a setter.");
        _errors.Add(error);
        return false;
      }
      return true;
    }

    /// <summary>
    /// The attribute's Name overrides the property name. Names are matched with List.Contains,
    /// which uses default case-sensitive string equality.
    /// </summary>
    bool EnsurePropertyUnique(PropertyInfo property, LocalizableAttribute localizableAttribute)
    {
      string name = String.IsNullOrEmpty(localizableAttribute.Name) ? property.Name : localizableAttribute.Name;

      if (_propertyNames.Contains(name))
      {
        GenerateResourceError error = new GenerateResourceError(_resourceLookupObject, property, localizableAttribute,
                                                                 "Duplicate localizable propertyName: " + name);
        _errors.Add(error);
        return false;
      }
      else
      {
        _propertyNames.Add(name);
      }
      return true;
    }
    
    /// <summary>
    /// The field argument is the object that owns the property, which may be a nested object. The
    /// first entry uses the plain value. If the getter carries PropertyLayerAttribute and the owner
    /// implements IPropertyLayerTarget, one more entry per stored layer follows. Returns false only
    /// when EnsureResourceKey fails.
    /// </summary>
    bool AddResource(object field, PropertyInfo property, LocalizableAttribute localizableAttribute, Stack<PropertyInfo> parentProperties)
    {
      try
      {
        // Skip is set only around the getter call; the finally block clears it again if the getter
        // throws.
        PropertyLayerAttribute.Skip.Value = true;

        object value = property.GetValue(field, null);
        PropertyLayerAttribute.Skip.Value = false;

        bool hasValue = HasValue(value);

        if (_resourceOperation == ResourceOperation.Set || hasValue)
        {
          if (!EnsureResourceKey())
          {
            return false;
          }
        }

        // The key always comes from the root lookup object, so entries from nested objects differ
        // only in their dotted property path.
        string resourceKey = _resourceLookupObject.ResourceKey;
        string propertyName = GetPropertyName(property, localizableAttribute, parentProperties);
        
        if (_resourceOperation == ResourceOperation.Set || hasValue)
          _resources.Add(new ResourceKeyValue(GetKeyName(resourceKey, propertyName, null), value, property, field));

        // GetGetMethod returns the public getter, which exists because readability was checked
        // before AddResource was called.
        if (property.GetGetMethod().GetCustomAttributes(typeof(PropertyLayerAttribute), false).Length > 0)
        {
          IPropertyLayerTarget obj = field as IPropertyLayerTarget;
          if (obj != null)
          {
            IPropertyLayerStorage store = obj.GetPropertyLayerStorage();
            IEnumerable<DictionaryPropertyLayerStorage.PropertyLayer> layers = store.GetPropertyLayers();
            if (layers != null)
            {
              try
              {
                // CheckLayerOnly is on only while layer values are read and is cleared in the
                // finally block even on an early return or exception.
                PropertyLayerAttribute.PropertyLayerManager.CheckLayerOnly = true;
                // foreach casts each element of the layer sequence to string.
                foreach (string layer in layers)
                {
                  value = store.GetLayerProperty(layer, field, property.Name);
              
                  hasValue = HasValue(value);
                  if (_resourceOperation == ResourceOperation.Set || hasValue)
                  {
                    if (!EnsureResourceKey())
                    {
                      return false;
                    }
                    // For example, layer "L1", key "Form1" and name "Title" produce
                    // "L1|Form1_Title".
                    _resources.Add(new ResourceKeyValue(GetKeyName(_resourceLookupObject.ResourceKey, propertyName, layer), value, property, field));
                  }
                }
              }
              finally
              {
                PropertyLayerAttribute.PropertyLayerManager.CheckLayerOnly = false;
              }
            }
          }
        }
      }
      finally
      {
        // Resets to false rather than restoring any earlier value.
        PropertyLayerAttribute.Skip.Value = false;
      }

      return true;
    }

    /// <summary>
    /// Null and empty strings count as no value. Every other object counts as a value, including 0
    /// and false, so a false bool still produces an entry.
    /// </summary>
    static bool HasValue(object value)
    {
      string valueString = value as string;
      bool result = value != null;
      if (valueString != null)
        result = !String.IsNullOrEmpty(valueString);
      return result;
    }

    /// <summary>
    /// For example, ("Btn", "Text", null) gives "Btn_Text", and with layer "L1" it gives
    /// "L1|Btn_Text".
    /// </summary>
    static string GetKeyName(string resourceKey, string propertyName, string propertyLayer)
    {
      string keyName = String.Format("{0}{1}{2}", resourceKey, "_", propertyName);
      if (!string.IsNullOrEmpty(propertyLayer))
        keyName = propertyLayer + "|" + keyName;
      return keyName;
    }

    /// <summary>
    /// A Stack enumerates from the most recently pushed parent, and each name is inserted at the
    /// front, so the outermost parent ends up first. If A then B were pushed and the property is C,
    /// the result goes from "C" to "B.C" to "A.B.C".
    /// </summary>
    static string GetPropertyName(PropertyInfo property, LocalizableAttribute localizableAttribute, Stack<PropertyInfo> parentProperties)
    {
      string propertyName = String.IsNullOrEmpty(localizableAttribute.Name) ? property.Name : localizableAttribute.Name;

      if (parentProperties != null && parentProperties.Count > 0)
      {
        foreach (PropertyInfo parentProperty in parentProperties)
        {
          // Every stacked parent was pushed only after its LocalizableAttribute was found, so
          // index 0 exists.
          LocalizableAttribute localizableAttribute2 = (LocalizableAttribute)parentProperty.GetCustomAttributes(typeof(LocalizableAttribute), true)[0];

          string parentPropertyName = String.IsNullOrEmpty(localizableAttribute2.Name) ? parentProperty.Name : localizableAttribute2.Name;

          propertyName = propertyName.Insert(0, parentPropertyName + ".");
        }
      }
      return propertyName;
    }

    /// <summary>
    /// Throws on a null argument instead of returning false. Lists with the same entries in a
    /// different order are not equal.
    /// </summary>
    public bool Equals(ResourceObject other)
    {
      if (other == null) throw new ArgumentNullException("other");

      if (Resources.Count != other.Resources.Count)
      {
        return false;
      }

      for (int i = 0; i < Resources.Count; i++)
      {
        if (!Resources[i].Equals(other.Resources[i]))
        {
          return false;
        }
      }

      return true;
    }
  }

  /// <summary>
  /// One generated resource entry. Equality uses only the key and the value, never the property or
  /// the owning object.
  /// </summary>
  internal sealed class ResourceKeyValue : IEquatable<ResourceKeyValue>, IEqualityComparer<ResourceKeyValue>
  {
    readonly string _resourceKey;
    readonly object _resourceValue;
    readonly PropertyInfo _property;
    readonly object _object;

    public string ResourceKey
    {
      get { return _resourceKey; }
    }

    public object ResourceValue
    {
      
      get { return _resourceValue; }
    }
    
    /// <summary>
    /// True for keys built with a layer prefix, where '|' separates the layer name from the rest of
    /// the key.
    /// </summary>
    public bool IsPropertyLayerValue
    {
      get
      {
        return _resourceKey.Split(new char[] { '|' }, 2, StringSplitOptions.RemoveEmptyEntries).Length > 1;
      }
    }

    /// <summary>
    /// The value may be null, but the key, property and owning object may not.
    /// </summary>
    public ResourceKeyValue(string _resourceKey, object _resourceValue, PropertyInfo _property, object _object)
    {
      if (_resourceKey == null) throw new ArgumentNullException("_resourceKey");
      if (_property == null) throw new ArgumentNullException("_property");
      if (_object == null) throw new ArgumentNullException("_object");

      this._resourceKey = _resourceKey;
      this._resourceValue = _resourceValue;
      this._property = _property;
      this._object = _object;
    }

    /// <summary>
    /// A layered key sends the value to that layer of the owner's storage; if the owner is not an
    /// IPropertyLayerTarget, nothing is written. Otherwise the string is converted with
    /// Convert.ChangeType, so "5" becomes 5 for an int property. A string that cannot be converted
    /// throws. Skip is saved and restored around the setter call.
    /// </summary>
    public void SetPropertyValue(string value)
    {
      string[] tokens = _resourceKey.Split(new char[]{'|'}, 2, StringSplitOptions.RemoveEmptyEntries);
      if (tokens.Length == 2 && !string.IsNullOrEmpty(tokens[0]))
      {
        IPropertyLayerTarget obj = _object as IPropertyLayerTarget;
        if (obj != null)
          obj.GetPropertyLayerStorage().SetLayerProperty(tokens[0], _object, _property.Name, value);
      }
      else
      {
        bool oldSkip = PropertyLayerAttribute.Skip.Value;
        try
        {
          PropertyLayerAttribute.Skip.Value = true;
          object converted = value == null || _property.PropertyType == typeof(string) ? (object)value : Convert.ChangeType(value, _property.PropertyType);
          _property.SetValue(_object, converted, null);
        }
        finally
        {
          PropertyLayerAttribute.Skip.Value = oldSkip;
        }
      }
    }
    
    /// <summary>
    /// Keys are compared with culture-sensitive string.Compare, and values with object.Equals, so
    /// two boxed 5s are equal.
    /// </summary>
    public bool Equals(ResourceKeyValue other)
    {
      if (other == null)
      {
        return false;
      }

      return string.Compare(ResourceKey, other.ResourceKey) == 0 &&
             object.Equals(ResourceValue, other.ResourceValue);
    }

    /// <summary>
    /// Two nulls are equal. A null x with a non-null y is unequal; any other pair is passed to the
    /// instance Equals.
    /// </summary>
    public bool Equals(ResourceKeyValue x, ResourceKeyValue y)
    {
      if (x == null && y == null)
      {
        return true;
      }
      
      if (x == null)
      {
        return false;
      }
      
      return x.Equals(y);
    }

    /// <summary>
    /// Hashes the key and the value's ToString joined by '|', with a null value treated as empty.
    /// Throws on null.
    /// </summary>
    public int GetHashCode(ResourceKeyValue obj)
    {
      if (obj == null) throw new ArgumentNullException("obj");
      
      string temp = obj.ResourceKey + "|" + (obj.ResourceValue == null ? String.Empty : obj.ResourceValue.ToString());

      return temp.GetHashCode();
    }

    /// <summary>
    /// Uses the comparer overload, so instance and comparer hashing agree.
    /// </summary>
    public override int GetHashCode()
    {
      return GetHashCode(this);
    }
  }
}
