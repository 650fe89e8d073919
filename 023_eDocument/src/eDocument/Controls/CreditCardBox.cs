/*
 * A text box marked obsolete that validates input against a fixed card-number pattern and limits
 * its length to 16 characters.
 */
using System;
using eDocument.Core;

namespace eDocument.Controls
{
  [Serializable]
  [Obsolete("No longer supported. Use RegularExpressionBox and set an appropriate expression.")]
  public class CreditCardBox : StrictTextBox
  {
    #region Fields
    /// <summary>
    /// The pattern is four digits, an optional dot or whitespace, then seven digits.
    /// GetValidationExpression returns it to the StrictTextBox base.
    /// </summary>
    private const string regex = "^\\d{4}[.\\s]?\\d{7}$";
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public CreditCardBox()
    {
      MaxLength = 16;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Creates an XCopy of this field.
    /// </summary>
    public override Field Clone()
    {
      CreditCardBox copy = new CreditCardBox();
      // CopyTo transfers the base field's state onto the new instance.
      CopyTo(copy);
      return copy;
    }

    protected override string GetValidationExpression()
    {
      return regex;
    }
    #endregion
  }
}
