/*
 * Checks the vault's Crypto against an encryptor written here the way a client uses a public key.
 * Crypto.CreateKey returns the public key blob for a key and instance, Encrypt uses that blob, and
 * both Crypto.Decrypt and the stream from GetDecryptStream, given the same key and instance, must
 * return the plain bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using eDocument.Vault;
using eDocument.Vault.Models;
using Xunit;

namespace eDocument.Tests.Vault
{
    public class CryptoTests
    {
        // What a client does with the vault's public key: wrapped symmetric key, IV, then ciphertext.
        internal static byte[] Encrypt(byte[] publicKeyBlob, byte[] plain)
        {
            // RijndaelManaged creates a random key and IV of its own; only the RSA half comes from
            // the blob.
            using (var rsa = new RSACryptoServiceProvider())
            using (var rij = new RijndaelManaged())
            {
                rsa.ImportCspBlob(publicKeyBlob);
                // OAEP wraps the symmetric key. For a 2048-bit RSA key the wrapped part is 256
                // bytes, and the default 128-bit block gives a 16-byte IV after it, so a reader
                // splits at 256 and 272.
                var wrapped = new RSAOAEPKeyExchangeFormatter(rsa).CreateKeyExchange(rij.Key);
                var body = rij.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                var output = new MemoryStream();
                output.Write(wrapped, 0, wrapped.Length);
                output.Write(rij.IV, 0, rij.IV.Length);
                output.Write(body, 0, body.Length);
                return output.ToArray();
            }
        }

        [Fact]
        public void A_key_created_in_the_vault_decrypts_what_its_public_key_encrypted()
        {
            var key = new Key { Id = Guid.NewGuid(), CustomerId = Guid.NewGuid() };
            var instance = new KeyInstance { Id = Guid.NewGuid(), KeyId = key.Id, Size = 2048 };
            var plain = Encoding.UTF8.GetBytes("{\"Field1\":\"a locked value\"}");

            var encrypted = Encrypt(Crypto.CreateKey(key, instance), plain);

            // The same bytes go through both paths, the whole-array one and the streaming one.
            Assert.Equal(plain, Crypto.Decrypt(encrypted, key, instance));
            using (var reader = new StreamReader(Crypto.GetDecryptStream(new MemoryStream(encrypted), key, instance)))
                Assert.Equal("{\"Field1\":\"a locked value\"}", reader.ReadToEnd());
        }
    }
}
