/*
 * Holds one form field's identifier, its value as a string, dirty and lock flags, and a
 * name-to-text metadata map, and converts the field to and from XML. GetXml writes a Field element
 * holding the identifier element, a Value child, an optional empty Lock marker and an optional
 * Meta child with one element per non-null entry. LoadNode reads that same shape back and marks
 * the field dirty. SetMeta raises the dirty flag itself whenever it changes the map, whereas
 * setting Value does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Common.Logging;
using eDocument.Core.Model.Common;

namespace eDocument.Core.Model
{
  /// <summary>
  /// A single form field.
  /// - Value only holds string representation of the actual value
  /// </summary>
  [Serializable]
  public sealed class Field : IField, ILoggable
  {
    private IFieldIdentificator _fieldIdentificator;
    private string _value;
    private bool _isDirty;
    private bool _isLocked;

    public IFieldIdentificator FieldIdentificator
    {
      get { return _fieldIdentificator; }
      set { _fieldIdentificator = value; }
    }
    /// <summary>
    /// Keys become XML element names in GetXml, so each key must be a valid element name.
    /// </summary>
    private Dictionary<string, string> _meta = new Dictionary<string, string>();

    /// <summary>
    /// Value  of the field.
    /// Holds string from UI or December 31, 2011 as "20111231" in case of a date-field.
    /// </summary>
    public string Value
    {
      get
      {
        return _value;
      }

      set
      {
        _value = value;
      }
    }
    public bool IsDirty
    {
      get { return _isDirty; }
      set { _isDirty = value; }
    }
    public bool IsLocked
    {
      get { return _isLocked; }
      set { _isLocked = value; }
    }

    /// <summary>
    /// Meta data, in xml tag and data.
    /// This can be anything and depends on the form builder
    /// <Meta><DataField actionType="Insert" dataID="2027607" /></Meta>
    /// </summary>
    public Dictionary<string, string> Meta { get => _meta; }

    /// <summary>
    /// Constructor
    /// </summary>
    public Field()
    {
    }
    /// <summary>
    /// Rejects a null identifier; only the parameterless constructor leaves it null, a case Log
    /// handles.
    /// </summary>
    public Field(IFieldIdentificator fieldIdentificator)
    {
      if (fieldIdentificator == null)
      {
        throw new ArgumentNullException("fieldIdentificator");
      }
      _fieldIdentificator = fieldIdentificator;
    }
    public Field(IFieldIdentificator fieldIdentificator, string value)
    {
      if (fieldIdentificator == null)
      {
        throw new ArgumentNullException("fieldIdentificator");
      }
      _fieldIdentificator = fieldIdentificator;
      _value = value;
    }
    /// <summary>
    /// Contructor with all properties
    /// </summary>
    public Field(IFieldIdentificator fieldIdentificator, string value, bool isDirty, bool setEmpty = false)
    {
      if (fieldIdentificator == null)
      {
        throw new ArgumentNullException("fieldIdentificator");
      }
      _fieldIdentificator = fieldIdentificator;
      _value = value;
      _isDirty = isDirty;
      // SetEmpty has only a getter, so it is fixed here for the field's lifetime; the other
      // constructors leave it false.
      this.SetEmpty = setEmpty;
    }

    public XmlElement GetXml(XmlDocument xmlDocument)
    {
      XmlElement pFieldElement = xmlDocument.CreateElement("Field");

      //FieldIdentifikatoren
      XmlElement pFieldIdentifierElement = eDocument.Core.Model.FieldIdentificator.GetXml(xmlDocument, this.FieldIdentificator);

      //Verdi
      XmlElement pValue = xmlDocument.CreateElement("Value");
      // A null Value still produces a Value element, so reading it back with LoadNode gives an
      // empty string rather than null.
      pValue.InnerText = Value;

      pFieldElement.AppendChild(pFieldIdentifierElement);
      pFieldElement.AppendChild(pValue);
      // Lock carries no content; LoadNode only checks whether it is present.
      if (this.IsLocked)
      {
        XmlElement l = xmlDocument.CreateElement("Lock");
        pFieldElement.AppendChild(l);
      }

      if (this._meta.Count != 0)
      {
        XmlElement m = xmlDocument.CreateElement("Meta");
        foreach (var key in _meta.Keys)
        {
          var val = _meta[key];
          // Null entries are skipped. SetMeta never stores null, but Meta exposes the dictionary
          // itself, so callers can add null directly.
          if (val == null)
            continue;
          XmlElement newattr = xmlDocument.CreateElement(key);
          newattr.InnerText = val;
          m.AppendChild(newattr);
        }
        // Only append Meta element if its not empty
        if (m.ChildNodes.Count > 0)
          pFieldElement.AppendChild(m);
      }

      return pFieldElement;
    }

    internal void LoadNode(XmlNode node)
    {
      if (node == null)
      {
        throw new ArgumentNullException("node");
      }
      // The identifier is read from the same node passed in, the Field element itself, not from a
      // child of it.
      FieldIdentificator fieldIdentificator = new FieldIdentificator();
      fieldIdentificator.LoadNode(node);
      this.FieldIdentificator = fieldIdentificator;

      XmlNode pNode = node.SelectSingleNode("Value");
      // A missing Value element leaves the current value unchanged.
      if (pNode != null)
      {
        this.Value = pNode.InnerText;
      }

      pNode = node.SelectSingleNode("Lock");
      if (pNode != null)
        this.IsLocked = true;

      pNode = node.SelectSingleNode("Meta");
      if (pNode != null)
      {
        // Entries are merged into the existing map: a name already present is overwritten, and
        // names absent from the XML are kept.
        foreach (XmlElement xt in pNode.ChildNodes)
          _meta[xt.Name] = xt.InnerText;
      }
      // Every loaded field is marked dirty, whatever its previous state.
      IsDirty = true;
    }
    public bool IsEmpty()
    {
      // Only null counts as empty, so an empty string is not empty.
      return (Value == null);
    }
    public bool SetEmpty { get; }
    /// <summary>
    /// Returns true only when the map changed, and then also sets the dirty flag. For example, with
    /// "a" stored as "x", SetMeta("a","x") returns false, SetMeta("a",null) removes the entry and
    /// returns true, and SetMeta("b",null) on a missing name returns false.
    /// </summary>
    public bool SetMeta(string name, string value)
    {
      if (this._meta.ContainsKey(name))
      {
        if (value == null)
        {
          _meta.Remove(name);
          return _isDirty = true;
        }
        else if ((_meta[name] != value))
        {
          _meta[name] = value;
          return _isDirty = true;
        }
        return false; // same values, so the field remains unchanged
      }
      else
      {
        if (value == null)
          return false;

        _meta[name] = value;
        return _isDirty = true;
      }
    }
    public string GetMeta(string name)
    {
      if (!_meta.ContainsKey(name))
        return null;
      return _meta[name];
    }
    /// <summary>
    /// Returns null rather than an empty sequence when there are no entries; the result is
    /// evaluated lazily, so it reflects changes made to the map before enumeration.
    /// </summary>
    public IEnumerable<Tuple<string, string>> GetMeta()
    {
      if (_meta == null || _meta.Count == 0)
        return null;

      return _meta.Select(item => new Tuple<string, string>(item.Key, item.Value));
    }
    public void ClearMeta()
    {
      if (_meta == null)
        return;
      _meta.Clear();
    }
    public bool HasMeta()
    {
      if (_meta != null && _meta.Count >= 1)
        return true;
      return false;
    }
    #region ILoggable Members

    public void Log(ILog log)
    {
      // Only the identifier's Id, Value and IsDirty are logged; lock state and metadata are not.
      if (log.IsDebugEnabled)
      {
        if (this.FieldIdentificator != null)
        {
          log.Debug("OuterGuid = " + this.FieldIdentificator.Id);
        }
        else
        {
          log.Debug("IFieldIdentificator = null");
        }

        log.Debug("Value = " + this.Value);
        log.Debug("IsDirty = " + this.IsDirty.ToString());
      }
    }

    #endregion
    public override string ToString()
    {
      // Returns null when the field has no value.
      return Value;
    }
  }
}
