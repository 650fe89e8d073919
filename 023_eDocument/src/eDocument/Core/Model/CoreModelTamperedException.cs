using System;

namespace eDocument.Core.Model
{
	/// <summary>
	/// Exception that represents an integrity breach in eDocument model.
	/// </summary>
	/// <seealso cref="System.Exception" />
	public class CoreModelTamperedException : Exception
	{
		#region Fields (1) 

		/// <summary>
		/// The inner exception is kept here and is not passed to the base constructor, so
		/// InnerException on the base stays null.
		/// </summary>
		private Exception _inner;

		#endregion Fields 

		#region Properties (1) 

		/// <summary>
		/// Gets the secret message.
		/// This message is only show in Debug mode,
		/// otherwise, general message is show.
		/// </summary>
		/// <value>The secret message.</value>
		public string SecretMessage { get; }

		#endregion Properties

		#region Constructors (2) 
		/// <summary>
		/// Initializes a new instance of the <see cref="CoreModelTamperedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="debug">if set to <c>true</c> the message is exposed as the exception message.</param>
		internal CoreModelTamperedException(string message, bool debug)
			: base(debug ? message : null)
		{
			// SecretMessage always holds the full text, while Message gets it only when debug is
			// true; otherwise the base receives null and falls back to its default message.
			SecretMessage = message;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CoreModelTamperedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner exception.</param>
		/// <param name="debug">if set to <c>true</c> the message is exposed as the exception message.</param>
		internal CoreModelTamperedException(string message, Exception inner, bool debug)
			: base(debug ? message : null)
		{
			this.SecretMessage = message;
			_inner = inner;
		}
		#endregion Constructors 
	}
}
