using System;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using Digipost.Signature.Api.Client.Direct;

namespace eDocument.Integration.DifiSignering
{
	/// <summary>
	/// The single signer's signing in the browser (direct signing), as the API's submit uses it: when the job
	/// was made, its status address was kept in the cookie eSign_{instance}; with the token the signing service
	/// gives the signer on the way back, the signed document is fetched and the job confirmed. The signed
	/// document is written through GetCryptoStream when the model is encrypted.
	/// </summary>
	public static class ApiUtilities
	{
		public static string CookieName(string instanceId) => "eSign_" + instanceId;

		public static Stream GetSignedDocument(string signJobToken, string instanceId, string orgNo, HttpRequest request = null)
		{
			var status = GetStatus(signJobToken, instanceId, orgNo, request, out var client);
			if (status.Status != JobStatus.CompletedSuccessfully)
				throw new Exception($"Sign job {status.JobId} for instance {instanceId} is not signed: {status.Status}");
			return client.GetPades(status.References.Pades).GetAwaiter().GetResult();
		}

		public static void PostCompletion(string signJobToken, string instanceId, string orgNo, HttpRequest request = null)
		{
			var status = GetStatus(signJobToken, instanceId, orgNo, request, out var client);
			client.Confirm(status.References.Confirmation).GetAwaiter().GetResult();
		}

		private static JobStatusResponse GetStatus(string signJobToken, string instanceId, string orgNo, HttpRequest request, out DirectClient client)
		{
			var statusUrl = (request ?? HttpContext.Current?.Request)?.Cookies[CookieName(instanceId)]?.Value;
			if (string.IsNullOrWhiteSpace(statusUrl))
				throw new Exception($"No sign job was started for instance {instanceId}.");
			var configuration = PortalSignAction.GetClientConfiguration(orgNo);
			if (configuration == null)
				throw new Exception($"No signing certificate is set up for organisation {orgNo}.");
			client = new DirectClient(configuration);
			return client.GetStatus(new StatusReference(new Uri(statusUrl), signJobToken)).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Encrypts what is written as the model's binaries are (CoreModel.EncryptBinary): a fresh symmetric
		/// key sealed with the model's public key, then the IV, then the cipher text.
		/// </summary>
		public static Stream GetCryptoStream(Stream stream, Guid instanceId, string encryptionKey)
		{
			using (var rsaPublicKey = new RSACryptoServiceProvider { PersistKeyInCsp = false })
			{
				rsaPublicKey.ImportCspBlob(Convert.FromBase64String(encryptionKey));
				var rijndael = new RijndaelManaged();
				var encryptedKey = new RSAOAEPKeyExchangeFormatter(rsaPublicKey).CreateKeyExchange(rijndael.Key);
				stream.Write(encryptedKey, 0, encryptedKey.Length);
				stream.Write(rijndael.IV, 0, rijndael.IV.Length);
				return new CryptoStream(stream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
			}
		}
	}
}
