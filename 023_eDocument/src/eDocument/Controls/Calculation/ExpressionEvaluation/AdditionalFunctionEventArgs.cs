using System;

namespace eDocument.Controls.Calculation.ExpressionEvaluation
{
	/// <summary>
	/// Passed as parameter to the AdditionalFunction eventhandler 
	/// </summary>
	public class AdditionalFunctionEventArgs : EventArgs
	{	
		/// <summary>
		/// Constucts a new instance of the AdditionalFunctionEventArgs class.
		/// </summary>
		public AdditionalFunctionEventArgs( string name , object[] parameters )
		{
			_name = name;	
			_parameters = parameters;
		}

		private object[] _parameters;
		private object _return;
		private string _name="";
		

		/// <summary>
		/// The name of the additional function.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The return value of the function
		/// </summary>
		public object ReturnValue
		{
			get
			{ return _return; }
			// The handler sets this to supply the function's result.
			set
			{ _return = value; }
		}

		/// <summary>
		/// Copy the parameters to the caller.
		/// </summary>
		/// <returns>An array of objects where each objects in at the same index as the corresponding parameter in the method call.</returns>
		public object[] GetParameters( )
		{
			// When no parameters were passed this returns null, not an empty array.
			if (_parameters==null) return null;
			// A shallow copy: the caller can replace entries without touching the stored array,
			// but the objects themselves are shared.
			object[] ret = new object[_parameters.Length];
			Array.Copy(_parameters,ret,ret.Length);
			return ret;
		}

	}
}
