using eDocument.Server.Administrator;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace eDocument.Tests.Admin
{
	/// <summary>
	/// Under Mono the first use of System.Web (a page, a SOAP client) hands System.Configuration to
	/// the web configuration system, which outside a web host reads machine.config only. The
	/// administrator's API client reads eDocument.Server.Url (App.config) once, and the menu reads
	/// once whether the vault is configured, so both are read when this assembly loads, before any
	/// test runs.
	/// </summary>
	internal static class AdminTestSetup
	{
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void CreateApiClient()
		{
			var client = Global.ApiClient;
			var vault = eDocument.Server.Administrator.VaultAdmin.Util.IsVaultConfigured;
		}
	}
}
