/*
 * Manages RSA key pairs in machine-level CSP key containers and decrypts hybrid payloads laid out
 * as an RSA-OAEP-wrapped Rijndael key, then the Rijndael IV, then the ciphertext. Every public
 * method builds the same container name from the customer id and key id, so they all address one
 * key pair per Key. CreateKey may create the container, GetKey needs it to exist, and both return
 * only the public key blob.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using eDocument.Vault.Models;

namespace eDocument.Vault
{
    public static class Crypto
    {
        /// <summary>
        ///     Returns a decryption stream that wraps the underlying stream
        /// </summary>
        /// <param name="encryptedStream">Stream of binary encrypted data</param>
        public static Stream GetDecryptStream(Stream encryptedStream, Key key, KeyInstance keyInstance)
        {
            var csp = GetCspParameters(key, keyInstance, true);
            using (var rsa = GetRsaCryptoServiceProvider(keyInstance, csp))
            {
                // KeySize is in bits, so shifting by 3 gives bytes: a 2048-bit key means a
                // 256-byte wrapped key header.
                var encryptedSymmetricKey = new byte[rsa.KeySize >> 3];
                // If the stream ends early, ReadFully stops and the remaining buffer bytes stay
                // zero.
                ReadFully(encryptedStream, encryptedSymmetricKey);

                var symmetricKey = new RSAOAEPKeyExchangeDeformatter(rsa).DecryptKeyExchange(encryptedSymmetricKey);
                using (var rij = new RijndaelManaged())
                {
                    // RijndaelManaged defaults to a 128-bit block, so the IV read here is 16
                    // bytes.
                    var inputIV = new byte[rij.IV.Length];
                    ReadFully(encryptedStream, inputIV);

                    var decryptor = rij.CreateDecryptor(symmetricKey, inputIV);
                    // The returned stream continues reading encryptedStream from just past the key
                    // and IV headers, so the caller gets plaintext only.
                    var cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read);
                    return cryptoStream;
                }
            }
        }

        public static byte[] Decrypt(byte[] input, Key key, KeyInstance keyInstance)
        {
            var csp = GetCspParameters(key, keyInstance, true);
            using (var rsa = GetRsaCryptoServiceProvider(keyInstance, csp))
            {
                var encryptedSymmetricKey = new byte[rsa.KeySize >> 3];
                // Same layout as GetDecryptStream but in memory: with a 2048-bit key, bytes 0 to
                // 255 are the wrapped key, 256 to 271 the IV, and ciphertext starts at offset 272.
                Buffer.BlockCopy(input, 0, encryptedSymmetricKey, 0, encryptedSymmetricKey.Length);

                var symmetricKey =
                    new RSAOAEPKeyExchangeDeformatter(rsa).DecryptKeyExchange(encryptedSymmetricKey);

                using (var rij = new RijndaelManaged())
                {
                    var inputIV = new byte[rij.IV.Length];
                    Buffer.BlockCopy(input
                        , encryptedSymmetricKey.Length
                        , inputIV
                        , 0
                        , inputIV.Length);

                    var decryptor = rij.CreateDecryptor(symmetricKey, inputIV);

                    // Decrypts the whole remainder in one call and strips the padding.
                    var output = decryptor.TransformFinalBlock(input
                        , encryptedSymmetricKey.Length + inputIV.Length
                        , input.Length - (encryptedSymmetricKey.Length + inputIV.Length));

                    return output;
                }
            }
        }
        
        /// <summary>
        /// isNew false adds UseExistingKey, so the provider constructor throws instead of
        /// generating a key pair when the container is missing. The name uses keyInstance.KeyId, so
        /// it is per Key, not per KeyInstance.
        /// </summary>
        private static CspParameters GetCspParameters(Key key,KeyInstance keyInstance, bool isNew)
        {
            var csp = new CspParameters()
            {
                KeyContainerName = $"{key.CustomerId}_{keyInstance.KeyId}"
                , Flags = CspProviderFlags.UseMachineKeyStore
            };
            if (!isNew)
            {
                csp.Flags |= CspProviderFlags.UseExistingKey;
            }

            return csp;
        }

        public static byte[] CreateKey(Key key, KeyInstance keyInstance)
        {
            // Without UseExistingKey, opening the container generates and stores a key pair of
            // keyInstance.Size bits if none exists yet.
            var csp = GetCspParameters(key, keyInstance, true);
            var result = GetKeyBinary(keyInstance, csp);
            return result;

        }
        
        public static byte[] GetKey (eDocument.Vault.Models.Key key, KeyInstance keyInstance)
        {
            var csp = GetCspParameters(key, keyInstance, false);
            var result = GetKeyBinary(keyInstance, csp);
            return result;
        }
        private static RSACryptoServiceProvider GetRsaCryptoServiceProvider(KeyInstance keyInstance, CspParameters cspParameters)
        {
            var rsa256 = new RSACryptoServiceProvider(keyInstance.Size, cspParameters);
            // Keeps the key pair in the container when the provider is disposed; otherwise
            // disposing would delete it.
            rsa256.PersistKeyInCsp = true;
            return rsa256;
        }
        private static byte[] GetKeyBinary(KeyInstance keyInstance, CspParameters keyStore)
        {
            using (var rsa = GetRsaCryptoServiceProvider(keyInstance, keyStore))
            {
                // false exports only the public key parameters.
                return rsa.ExportCspBlob(false);
            }
        }
        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until the buffer is full or
        /// Read returns 0 at end of stream.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] buffer)
        {
            var offset = 0;
            while (offset < buffer.Length)
            {
                var read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read == 0)
                {
                    break;
                }
                offset += read;
            }
        }
  }
}
