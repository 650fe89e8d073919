/*
 * Declares an internal exception type that adds no message or data beyond the base Exception.
 */
using System;

namespace eDocument.Core.Fluent
{
  internal class NoResultException : Exception
  {
    public NoResultException()
    {

		}
  }
}
