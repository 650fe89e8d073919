using System;
using System.ComponentModel;

namespace eDocument.Server.Administrator.eDocument.Server.Services
{
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Xml.Serialization.XmlType(Namespace = "http://belbevex.example/")]
	public class SetWorkflowStatusResponse
	{
		private int updatedCountField;
		private int createdCountField;
		private int skippedCountField;
		private int notFoundCountField;

		public int UpdatedCount
		{
			get { return updatedCountField; }
			set { updatedCountField = value; }
		}

		public int CreatedCount
		{
			get { return createdCountField; }
			set { createdCountField = value; }
		}

		public int SkippedCount
		{
			get { return skippedCountField; }
			set { skippedCountField = value; }
		}

		public int NotFoundCount
		{
			get { return notFoundCountField; }
			set { notFoundCountField = value; }
		}
	}

	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Xml.Serialization.XmlType(Namespace = "http://belbevex.example/")]
	public class UpdateReceiveDataResult
	{
		private Guid consumerIDField;
		private string usernameField;
		private string nameField;
		private bool isSuccessField;
		private string messageField;
		private string urlField;

		public Guid ConsumerID
		{
			get { return consumerIDField; }
			set { consumerIDField = value; }
		}

		public string Username
		{
			get { return usernameField; }
			set { usernameField = value; }
		}

		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		public bool IsSuccess
		{
			get { return isSuccessField; }
			set { isSuccessField = value; }
		}

		public string Message
		{
			get { return messageField; }
			set { messageField = value; }
		}

		public string Url
		{
			get { return urlField; }
			set { urlField = value; }
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetEDocumentInstancePdfResponseAsBinaryCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetEDocumentInstancePdfResponseAsBinaryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public byte[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (byte[]) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetEDocumentInstanceFriendlyPdfResponseAsBinaryCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetEDocumentInstanceFriendlyPdfResponseAsBinaryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public byte[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (byte[]) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetTemplateRepositoriesByConsumerIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetTemplateRepositoriesByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class UpdateReceiveDataCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal UpdateReceiveDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public UpdateReceiveDataResult[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (UpdateReceiveDataResult[]) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetConsumerByConsumerIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetConsumerByConsumerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetConsumerCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetConsumerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class SetWorkflowStatusForInstancesCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal SetWorkflowStatusForInstancesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public SetWorkflowStatusResponse Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (SetWorkflowStatusResponse) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GeteDocumentTemplateOnFlowProcessByFlowProcessIDAndeDocumentTemplateIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GeteDocumentTemplateOnFlowProcessByFlowProcessIDAndeDocumentTemplateIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetEDocumentTemplatesOnFlowProcessByFlowProcessIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetEDocumentTemplatesOnFlowProcessByFlowProcessIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetAbortedInstanceGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetAbortedInstanceGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class GetAbortedInstanceListItemCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetAbortedInstanceListItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public eDocumentDataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (eDocumentDataSet) results[0];
			}
		}
	}
}
