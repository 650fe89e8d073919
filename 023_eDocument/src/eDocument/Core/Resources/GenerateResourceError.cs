using System;
using System.Reflection;

namespace eDocument.Core.Resources
{
  /// <summary>
  /// Describes one failure while generating resources: the object, property and attribute involved
  /// and an optional exception.
  /// </summary>
  public sealed class GenerateResourceError
  {
    private readonly Exception _exception;
    private readonly LocalizableAttribute _localizableAttribute;
    private readonly String _message;
    private readonly PropertyInfo _property;
    private readonly IResourceLookup _resourceObject;

    /// <summary>
    /// Exception raised (if any)
    /// </summary>
    public Exception Exception
    {
      get { return _exception; }
    }

    /// <summary>
    /// Error message
    /// </summary>
    public string Message
    {
      get { return _message; }
    }

    /// <summary>
    /// Resource object we are working on
    /// </summary>
    public IResourceLookup ResourceObject
    {
      get { return _resourceObject; }
    }

    /// <summary>
    /// Property of the resource object that we were currently working on
    /// </summary>
    public PropertyInfo Property
    {
      get { return _property; }
    }

    /// <summary>
    /// Localizable attribute on the property if any
    /// </summary>
    public LocalizableAttribute LocalizableAttribute
    {
      get { return _localizableAttribute; }
    }

    internal GenerateResourceError(IResourceLookup _resourceObject, PropertyInfo _property,
      LocalizableAttribute _localizableAttribute, string _message)
    {
      this._resourceObject = _resourceObject;
      this._property = _property;
      this._localizableAttribute = _localizableAttribute;
      this._message = _message;
    }

    /// <summary>
    /// Same as the other constructor, also keeping the exception that caused the failure.
    /// </summary>
    internal GenerateResourceError(IResourceLookup _resourceObject, PropertyInfo _property,
      LocalizableAttribute _localizableAttribute, string _message, Exception _exception)
    {
      this._resourceObject = _resourceObject;
      this._property = _property;
      this._localizableAttribute = _localizableAttribute;
      this._message = _message;
      this._exception = _exception;
    }
  }
}
