/*
 * Exception carrying only a message; its base is this namespace's own Exception class, not
 * System.Exception.
 */
using System;

namespace eDocument.Designer.Common
{
    /// <summary>
    /// Summary description for IllegalValueException.
    /// </summary>
    public class IllegalValueException : Exception
    {
        #region Constructors
        public IllegalValueException(string message) : base(message)
        {
        }
        #endregion
    }
}
