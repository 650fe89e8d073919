/*
 * Declares encryption that reads plain data from one stream and writes into another.
 */
using System.IO;

namespace KS.Fiks.Crypto
{
	public interface IEncryptionService
	{      
		void Encrypt(Stream unEncryptedStream, Stream encryptedOutStream);
	}
}
