using System;


namespace eDocument.Designer.Common
{
    /// <summary>
    /// Summary description for IllegalDataTypeException	.
    /// </summary>
    public class IllegalDataTypeException : eDocument.Designer.Common.Exception
    {
        /// <summary>
        /// Reports a value whose data type is not allowed.
        /// </summary>
        public IllegalDataTypeException(string message) : base(message) { }
    }
}
