/*
 * Attribute for properties that carries a resource name, an optional fallback name, an optional
 * property to default to and a localization switch; it allows one per property and is inherited.
 * ConvertResourceKey reshapes a key around its last underscore.
 */
using System;

namespace eDocument.Core.Resources
{
  /// <summary>
  /// Field attribute that is set on resource callers to localize the text
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public sealed class LocalizableAttribute : Attribute
  {
    private readonly string _name;
    private readonly string _fallbackName;

    private string _defaultsToProperty;
    private bool _removeLocalized;

    public string DefaultsToProperty
    {
      get { return _defaultsToProperty; }
      set { _defaultsToProperty = value; }
    }

    public string Name
    {
      get { return _name; }
    }

    /// <summary>
    /// Stored inverted so that the field's default of false reads as localized; a property is
    /// localized unless IsLocalized is set to false.
    /// </summary>
    public bool IsLocalized
    {
      get { return !_removeLocalized; }
      set { _removeLocalized = !value; }
    }

    public string FallbackName { get => _fallbackName; }

    public LocalizableAttribute()
    {
    }

    public LocalizableAttribute(string name)
    {
      this._name = name;
    }

    public LocalizableAttribute(string name, string fallbackName)
    {
      this._name = name;
      this._fallbackName = fallbackName;
    }

    /// <summary>
    /// Splits at the last "_": for "a.b_c.d" the left "a.b" goes through
    /// Controls.Field.ConvertResourceKeyPart and the right "_c.d" becomes "_c-d". A key with no
    /// underscore comes back unchanged.
    /// </summary>
    public static string ConvertResourceKey(string key)
    { 
      int index = key.LastIndexOf("_");
      if (index == -1) return key;
      string left = key.Substring(0, index);
      left = Controls.Field.ConvertResourceKeyPart(left);
      string right = key.Substring(index);
      right = right.Replace(".", "-");
      return left + right;
    }
  }
}
