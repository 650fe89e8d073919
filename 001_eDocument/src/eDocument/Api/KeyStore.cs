/*
 * Keeps one RSA key pair for the whole process, loaded or created once in the static constructor.
 * The file path comes from the "eDocument.Api.ModelKeyPath" app setting. If no file exists there,
 * a 2048-bit key is generated and written out, including its private part, and the directory is
 * created if needed. Otherwise the stored blob is imported. GetKey hands the same provider
 * instance to every caller.
 */
using Common.Logging;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;

namespace eDocument.Api
{
    internal static class KeyStore
    {
        private static readonly ILog Log;
        private static readonly RSACryptoServiceProvider Key;

        private static object _lock;

        /// <summary>
        /// A static constructor runs once, before the type is first used. Because the exception is
        /// rethrown, a failure here makes every later access to KeyStore throw
        /// TypeInitializationException.
        /// </summary>
        static KeyStore()
        {
            Log = LogManager.GetLogger(typeof(KeyStore).FullName);
            _lock = new object();
            lock (_lock)
            {
                try
                {
                    var keyPath = GetKeyPath();
                    if (!File.Exists(keyPath))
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
                catch (System.Exception ex)
                {
                    Log.Fatal("Failed to initialize KeyStore.", ex);
                    throw;
                }
            }
        }

        private static RSACryptoServiceProvider ReadKey()
        {
            // The file is expected to hold a CSP blob in the format SaveKey writes.
            var key = File.ReadAllBytes(GetKeyPath());
            var provider = new RSACryptoServiceProvider();
            provider.ImportCspBlob(key);
            return provider;
        }

        private static string GetKeyPath()
        {
            var keyPath = ConfigurationManager.AppSettings["eDocument.Api.ModelKeyPath"];
            Log.DebugFormat("Keypath is {0}", keyPath);
            return keyPath;
        }

        /// <summary>
        /// Every caller shares this one provider object.
        /// </summary>
        public static RSACryptoServiceProvider GetKey()
        {
            return Key;
        }

        private static RSACryptoServiceProvider CreateKey()
        {
            var provider = new RSACryptoServiceProvider(2048);
            return provider;
        }

        private static void SaveKey(RSACryptoServiceProvider key)
        {
            // The private parameters are included, so the saved file holds the full key pair and
            // ReadKey can restore both halves.
            var bytes = key.ExportCspBlob(includePrivateParameters: true);
            var keyPath = GetKeyPath();
            var path = Path.GetDirectoryName(keyPath);
            Log.DebugFormat("Directory is {0}", path);
            // The parent directory is created first because WriteAllBytes fails when the directory
            // does not exist.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
                Log.DebugFormat("Created directory {0}", path);
            }
            File.WriteAllBytes(keyPath, bytes);
            Log.DebugFormat("Bytes written");
        }
    }
}
