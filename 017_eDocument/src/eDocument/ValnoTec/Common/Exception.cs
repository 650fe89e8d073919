/*
 * Exception type for the Common namespace that carries a message and can wrap the exception that
 * caused it.
 */
using System;

namespace eDocument.ValnoTec.Common
{
  /// <summary>
  /// Summary description for Exception.
  /// </summary>
  public class Exception:System.Exception
  {
    public Exception(string message):base(message)
    {
    }

    public Exception(string message, System.Exception inner):base(message,inner)
    {
    }

  }
}
