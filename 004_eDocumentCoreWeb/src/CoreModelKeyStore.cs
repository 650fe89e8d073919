/*
 * Keeps a single 2048-bit RSA key pair for the process, stored as a CSP blob at the file path
 * given by the app setting "eDocument.Api.ModelKeyPath". The static constructor runs once before
 * first use: if the file exists the key is imported from it, otherwise a new key is generated and
 * written out with its private part. GetKey returns that same instance to every caller. Any
 * startup failure is logged as fatal and rethrown, so the type fails to initialize and later
 * accesses throw too.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using Common.Logging;

namespace eDocument.Core.Web
{
    public static class CoreModelKeyStore
    {
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(CoreModelKeyStore).FullName);

        /// <summary>
        /// Assigned only in the static constructor and shared by every caller of GetKey.
        /// </summary>
        private static readonly RSACryptoServiceProvider Key;
        private static object _lock;

        static CoreModelKeyStore()
        {

            _lock = new object();
            lock (_lock)
            {
                try
                {

                    var path = GetKeyPath();
                    var exists = File.Exists(path);
                    if (!exists)
                    {
                        Log.DebugFormat("Key not found");
                        Key = CreateKey();
                        Log.DebugFormat("Key created");
                        SaveKey(Key);
                        Log.DebugFormat("Key saved to file");
                    }
                    else
                    {
                        Log.DebugFormat("Key not found");
                        Key = ReadKey();
                        Log.DebugFormat("Key read from file");
                    }
                }
                catch (Exception e)
                {
                    Log.Fatal("Failed to initialize KeyStore.", e);
                    throw;
                }

            }
        }

        /// <summary>
        /// Imports the whole file into a fresh provider; the blob is the one SaveKey exported, so
        /// it carries the private key as well.
        /// </summary>
        private static RSACryptoServiceProvider ReadKey()
        {
            var data = File.ReadAllBytes(GetKeyPath());
            var provider = new RSACryptoServiceProvider();
            provider.ImportCspBlob(data);
            return provider;
        }

        /// <summary>
        /// The setting is read on each call, so the constructor and SaveKey each look it up
        /// separately.
        /// </summary>
        private static string GetKeyPath()
        {
            var keypath = ConfigurationManager.AppSettings["eDocument.Api.ModelKeyPath"];
            Log.DebugFormat("Keypath is {0}", keypath);
            return keypath;
        }

        public static RSACryptoServiceProvider GetKey()
        {
            return Key;
        }

        private static RSACryptoServiceProvider CreateKey()
        {
            var rsa = new RSACryptoServiceProvider(2048);
            return rsa;
        }

        private static void SaveKey(RSACryptoServiceProvider key)
        {
            // Passing true exports the private parameters, so ReadKey can later restore a key that
            // can decrypt and sign, not only the public half.
            var rsaKey = key.ExportCspBlob(true);
            var path = GetKeyPath();
            var folder = Path.GetDirectoryName(path);
            Log.DebugFormat("Directory is {0}", folder);
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
                Log.DebugFormat("Created directory {0}", folder);
            }
            // Overwrites any file already at the path.
            File.WriteAllBytes(path, rsaKey);
            Log.DebugFormat("Bytes written");
        }
    }
}
