// Stand-in for EncryptionService of the KS.Fiks.Crypto package (not served here; its interfaces
// came with the project beside this file): CMS enveloped data (AES-256-CBC) for the recipient's
// certificate, with BouncyCastle doing the work.
using System.IO;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;

namespace KS.Fiks.Crypto
{
	public class EncryptionService : IEncryptionService
	{
		private readonly X509Certificate _certificate;

		private EncryptionService(X509Certificate certificate)
		{
			_certificate = certificate;
		}

		public static IEncryptionService Create(X509Certificate certificate)
		{
			return new EncryptionService(certificate);
		}

		public void Encrypt(Stream unEncryptedStream, Stream encryptedOutStream)
		{
			var generator = new CmsEnvelopedDataStreamGenerator();
			generator.AddKeyTransRecipient(_certificate);
			using (Stream envelope = generator.Open(encryptedOutStream, CmsEnvelopedGenerator.Aes256Cbc))
				unEncryptedStream.CopyTo(envelope);
		}
	}
}
