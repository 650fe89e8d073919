using System;
using System.Text;
using eDocument.Core.Actions;
using eDocument.Server.BLL.Processing.Actions;

namespace eDocument.Server.BLL.Processing
{
	/// <summary>
	/// Outcome of one processing run: the state, the failing or last successful action, and a log.
	/// </summary>
	public class ProcessExecutionResult
	{
		private readonly IActionContext _context;
		private string _errorMessage;

		public string ExecutedActions { get; set; }
		/// <summary>
		/// An explicit non-empty message takes precedence over the exception's message. When
		/// neither is present, the result is null.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				if (!string.IsNullOrEmpty(_errorMessage))
				{
					return _errorMessage;
				}
				if (Exception != null)
				{
					return Exception.Message;
				}
				return null;
			}
			set { _errorMessage = value; }
		}
		public IActionDecorator FailedAction { get; set; }
		public ResultState Result { get; set; }
		public Exception Exception { get; set; }
		public StringBuilder Log { get; private set; }
		public IActionDecorator LastSuccessfulAction { get; set; }
		public IResponseItem FailedItem { get; set; }
		public IActionContext Context { get { return _context; } }
		public string PendingState { get; set; }

		public enum ResultState
		{
			Success,
			Pending,
			Failed
		}

		public ProcessExecutionResult(IActionContext context)
		{
			_context = context;
			Log = new StringBuilder();
			ExecutedActions = string.Empty;
		}

		/// <summary>
		/// Returns the ResponseItem for the given type of response item and returns its data.
		/// Throws exception if no response item is found.
		/// </summary>
		/// <typeparam name="T">Type of response item</typeparam>
		/// <typeparam name="U">Type of data for the response item</typeparam>
		public U GetResponseItem<T, U>() where T : class, IResponseItem<U> where U : class
		{
			// Looks the item up across all actions, taking the first one of type T.
			var responseItem = Context.GetGlobalResponseItem<T>();
			if (responseItem == null) throw new ArgumentException("ResponseItem of type " + typeof(T).FullName + " not found in context.");
			return responseItem.GetData(Context);
		}
	}
}
