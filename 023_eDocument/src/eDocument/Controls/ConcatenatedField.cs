/*
 * Presents two text boxes, or a text box and a fixed string, as one combined read-only value so a
 * pair of small inputs can be compared as a single string. Each constructor fills exactly one of
 * the three pairings, and GetStringValue picks its branch by checking which fields are non-null.
 */
using eDocument.Core.Model;

namespace eDocument.Controls
{
  /// <summary>
  /// Used for concatenating small strings for easier comparisons
  /// </summary>
  public class ConcatenatedField : TextBox
  {
    #region Fields
    private readonly TextBox _t1;
    private readonly TextBox _t2;
    private readonly string _s1, _s2;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public ConcatenatedField(TextBox t1, TextBox t2)
    {
      _t1 = t1 ?? throw new System.ArgumentNullException(nameof(t1));
      _t2 = t2 ?? throw new System.ArgumentNullException(nameof(t2));
      // The combined field takes its parent from the first box, or from the second box if the
      // first has none.
      Parent = t1.Parent ?? t2.Parent;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public ConcatenatedField(TextBox t1, string s2)
    {
      _t1 = t1 ?? throw new System.ArgumentNullException(nameof(t1));
      _s2 = s2 ?? throw new System.ArgumentNullException(nameof(s2));
      Parent = t1.Parent;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public ConcatenatedField(string s1, TextBox t2)
    {
      _s1 = s1 ?? throw new System.ArgumentNullException(nameof(s1));
      _t2 = t2 ?? throw new System.ArgumentNullException(nameof(t2));
      Parent = t2.Parent;
    }
    #endregion


    #region Methods
    public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      // With two boxes, the values are always joined, even when both are empty. For example, "12"
      // and "34" give "1234".
      if (_t1 != null && _t2 != null)
        return string.Format("{0}{1}", _t1.GetStringValue(model, containerIdentificator), _t2.GetStringValue(model, containerIdentificator));

      // With a box and a fixed string, an empty box yields null rather than the literal on its
      // own. For example, an empty box and "kr" give null, while "5" gives "5kr".
      if (_t1 != null && _s2 != null)
      {
        if (_t1.IsEmpty(model, containerIdentificator))
          return null;
        return string.Format("{0}{1}", _t1.GetStringValue(model, containerIdentificator), _s2);
      }
      if (_s1 != null && _t2 != null)
      {
        if (_t2.IsEmpty(model, containerIdentificator))
          return null;
        return string.Format("{0}{1}", _s1, _t2.GetStringValue(model, containerIdentificator));
      }
      return string.Empty;
    }

    public override bool IsInSelectedPath(ICoreModel model)
    {
      // Each constructor guarantees at least one box, so c is never null here.
      var c = _t1 ?? _t2;
      return c.IsInSelectedPath(model);
    }
    #endregion
  }

}
