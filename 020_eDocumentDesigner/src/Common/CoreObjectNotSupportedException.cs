/*
 * Message-only exception; its base resolves to this namespace's own Exception class.
 */
using System;

namespace eDocument.Designer.Common
{
    public class CoreObjectNotSupportedException : Exception
    {
        public CoreObjectNotSupportedException(string message) : base(message) { }
    }
}
