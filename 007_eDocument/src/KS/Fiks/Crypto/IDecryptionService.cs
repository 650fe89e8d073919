/*
 * Declares decryption that takes an encrypted stream and returns a stream.
 */
using System.IO;

namespace KS.Fiks.Crypto
{   
	public interface IDecryptionService
	{      
		Stream Decrypt(Stream encryptedStream);
	}
}
