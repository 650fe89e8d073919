using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;

namespace eDocument.Core.Resources
{

  /// <summary>
  /// This class wraps a collection of resource sets into a single resource set hiding any fact that we have multiple.
  /// </summary>
  public class ResourceSetCollection : IComparable<ResourceSetCollection>
  {
    /// <summary>
    /// Order matters: sets added earlier take priority in GetString.
    /// </summary>
    readonly List<ResourceSet> _resources = new List<ResourceSet>();

    /// <summary>
    /// Initializes a new instance of the <see cref="ResourceSetCollection"/> class.
    /// </summary>
    public ResourceSetCollection(IEnumerable<ResourceSet> resources)
    {
      if (resources == null) throw new ArgumentNullException("resources");
      _resources.AddRange(resources);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResourceSetCollection"/> class.
    /// </summary>
    public ResourceSetCollection(ResourceSet resourceSet)
    {
      if (resourceSet != null)
        Add(resourceSet);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResourceSetCollection"/> class.
    /// </summary>
    public ResourceSetCollection()
    {
    }
    
    /// <summary>
    /// Adds the specified resource set.
    /// </summary>
    public void Add(ResourceSet resourceSet)
    {
      _resources.Add(resourceSet);
    }

    /// <summary>
    /// Gets the resources.
    /// </summary>
    public ResourceSet[] Resources
    {
      // Each access returns a new array copy.
      get { return _resources.ToArray(); }
    }

    /// <summary>
    /// Determines whether this instance is empty.
    /// </summary>
    public bool IsEmpty()
    {
      return _resources.Count == 0;
    }
    
    /// <summary>
    /// Gets the string.
    /// </summary>
    public string GetString(string key)
    {
      if (key == null) throw new ArgumentNullException("key");
      
      // Returns the first non-empty string in priority order. If none is found, the last set's
      // result is returned, which may be empty. An empty collection returns null.
      string result = null;
      foreach (ResourceSet resourceSet in Resources)
      {
        result = resourceSet.GetString(key);
        if (!String.IsNullOrEmpty(result))
        {
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Implicit conversion operator from ResourceSet to ResourceSetCollection.
    /// </summary>
    public static implicit operator ResourceSetCollection(ResourceSet resourceSet)
    {
      return new ResourceSetCollection(resourceSet);
    }

    /// <summary>
    /// This is an equality test, not an ordering. It returns 0 only when both hold equal sets in
    /// the same order, and -1 for any difference.
    /// </summary>
    public int CompareTo(ResourceSetCollection other)
    {
      if (other == null) throw new ArgumentNullException("other");
      
      if (Resources.Length != other.Resources.Length)
      {
        return -1;
      }

      for (int i = 0; i < Resources.Length; i++)
      {
        if (!Resources[i].Equals(other.Resources[i]))
        {
          return -1;
        }
      }

      return 0;
    }
  }
}
