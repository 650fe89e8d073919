using System;

namespace eDocument.Core
{
    /// <summary>
    /// An error inside the form engine.
    /// </summary>
    [Serializable]
    public class CoreException : Exception
    {
        public CoreException(string message) : base(message)
        {
        }

        public CoreException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
