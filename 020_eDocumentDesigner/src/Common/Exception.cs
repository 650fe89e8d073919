/*
 * Message-only exception; inside this namespace, plain Exception refers to this class.
 */
using System;

namespace eDocument.Designer.Common
{
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message) { }
    }
}
