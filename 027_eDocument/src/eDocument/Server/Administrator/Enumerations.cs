namespace eDocument.Server.Administrator
{
	/// <summary>
	/// Values of Subscription.ProcessMode. Manually is the 0 that the template repository
	/// synchronisation gives a new subscription.
	/// </summary>
	public static class ProcessMode
	{
		public const int Manually = 0;
		public const int ProsessModeAllVersions = 1;
	}

	/// <summary>
	/// Values of Subscription.SignMode, in the order of the service's SignModes after Undefined:
	/// 0 no signing, 1 the submitter signs.
	/// </summary>
	public static class SignMode
	{
		public const int None = 0;
		public const int Manually = 1;
	}

	/// <summary>
	/// Values of Subscription.SignObject, in the order of the service's SignObjects after
	/// Undefined: 0 the submitted data as it is, 1 the form as PDF.
	/// </summary>
	public static class SignObject
	{
		public const int OriginalFile = 0;
		public const int Form = 1;
	}

	/// <summary>
	/// Values of Customer.OperationModel (see Util.OperationModelTranslator): 0 is the hosted
	/// (cloud) model that Create2 gives a cloud customer, 3 the full local installation.
	/// </summary>
	public static class OperationModels
	{
		public const int WebServiceV3 = 0;
		public const int SkjemaRouting = 3;
	}

	/// <summary>The hosted operation model under the name ConnectOrganization uses.</summary>
	public static class CustomerOperationModel
	{
		public const int Traditional = OperationModels.WebServiceV3;
	}

	/// <summary>How a customer's installation runs, as Customer.OperationModel tells it.</summary>
	public enum InstallationOptions
	{
		Cloud = OperationModels.WebServiceV3,
		OnPremise = OperationModels.SkjemaRouting
	}

	/// <summary>
	/// Values of Template.Visibility: 0 (private) is not shared, which the designer shows as
	/// "Del skjema".
	/// </summary>
	public static class eDocumentTemplateVisibility
	{
		public const int Private = 0;
		public const int Hide = Private;
		public const int ShowForAffiliated = 1;
		public const int ShowForAll = 2;
	}

	/// <summary>Template visibility as the subscription search asks for it: Shared is visible to all.</summary>
	public enum TemplateVisibilities
	{
		Private = eDocumentTemplateVisibility.Private,
		Shared = eDocumentTemplateVisibility.ShowForAll
	}
}
