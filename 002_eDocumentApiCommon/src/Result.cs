/*
 * Carries the outcome of an operation: a success flag with an error message, plus typed data in
 * the generic form.
 */
namespace eDocument.Api.Common
{
    public class Result
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public static Result Error(string message)
        {
            return new Result
            {
                IsSuccess = false,
                Message = message
            };
        }

        /// <summary>
        /// One shared instance is returned to every caller that reports plain success.
        /// </summary>
        public static Result Ok = new Result
        {
            IsSuccess = true
        };
    }

    public class Result<TData> : Result 
        where TData : class
    {
        public TData Data { get; set; }

        /// <summary>
        /// Hides the base Error so the generic type gets a typed failure, whose Data stays null.
        /// </summary>
        public new static Result<TData> Error(string message)
        {
            return new Result<TData>
            {
                IsSuccess = false,
                Message = message
            };
        }

        /// <summary>
        /// Success is set along with the data; Message is left null.
        /// </summary>
        public static Result<TData> Ok(TData data)
        {
            return new Result<TData>
            {
                IsSuccess = true,
                Data = data
            };
        }
    }
}
