using System;

namespace eDocument.ValnoTec
{
  /// <summary>
  /// Summary description for BaseException.
  /// </summary>
  public class BaseException : System.Exception
  {
    /// <summary>
    /// Constructors are internal, so only this assembly can create this exception directly.
    /// </summary>
    internal BaseException(string message):base(message)
    {
    }
    internal BaseException():base()
    {
    }
  }
}
