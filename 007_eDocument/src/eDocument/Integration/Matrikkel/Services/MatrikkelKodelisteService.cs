using System;

namespace eDocument.Integration.Matrikkel.Services
{
	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class findAlleKodelisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		private object[] results;
		internal findAlleKodelisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
		{
			this.results = results;
		}
		public Kode[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return ((Kode[])(this.results[0]));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class findKommunerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		private object[] results;
		internal findKommunerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
		{
			this.results = results;
		}
		public Kommune[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return ((Kommune[])(this.results[0]));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class findKommuneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		private object[] results;
		internal findKommuneCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
		{
			this.results = results;
		}
		public FindKommuneResponse Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return ((FindKommuneResponse)(this.results[0]));
			}
		}
	}
}
