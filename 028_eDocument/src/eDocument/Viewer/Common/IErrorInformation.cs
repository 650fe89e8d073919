namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Interface for error information
    /// </summary>
    public interface IErrorInformation
    {
		string Message
		{
			get;
		}

		string ErrorCode
		{
			get;
		}

        string ErrorReference
        {
            get;
        }

        /// <summary>
        /// All members are read-only here; setting them needs the concrete type.
        /// </summary>
        void Log();
    }
}
