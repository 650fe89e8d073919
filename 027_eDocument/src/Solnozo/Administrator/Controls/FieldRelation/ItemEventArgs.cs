/*
 * Event data carrying a success flag and a message, with a matching handler delegate.
 */
using System;

namespace Solnozo.Administrator.Controls.FieldRelation
{
	internal sealed class ItemEventArgs : EventArgs
	{
		private bool _isSuccess;
		private string _message;
		
		public bool IsSuccess
		{
			get{return _isSuccess;}
			set{_isSuccess = value;}
		}

		public string Message
		{
			get{return _message;}
			set{_message = value;}
		}
		public ItemEventArgs(bool isSuccess, string message)
		{
			_isSuccess = isSuccess;
			_message = message;
		}
	}

	internal delegate void ItemEventHandler(object sender, ItemEventArgs e);
}
