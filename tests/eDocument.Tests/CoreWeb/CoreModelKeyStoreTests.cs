/*
 * Checks that the model key store keeps its key across processes. Sign runs in one
 * ConfiguredDomain, with a config that names the key path, and makes a submit token. Verify runs
 * in a second ConfiguredDomain that must read the saved key. The two runs share values only
 * through ConfiguredDomain's Input and the named results Run returns, in the order requested.
 */
using System;
using System.IO;
using eDocument.Core.Model;
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.CoreWeb
{
    public class CoreModelKeyStoreTests
    {
        /// <summary>
        /// A fixed instance id and model text let both runs sign and verify exactly the same
        /// content.
        /// </summary>
        private static readonly Guid InstanceId = new Guid("5b0f7d2e-31a4-4c55-9a51-0d7f3c1e8a42");
        private const string Model = "{\"fields\":{\"navn\":{\"v\":\"Kari Nordmann\"}}}";

        // The submit token of a model, made with the store's key as the submit handler makes it.
        private static void Sign()
        {
            var user = new ApiUser(ApiUser.GetHashedUserId("12345678901")) { Id = "12345678901", SecurityLevel = 4 };
            ConfiguredDomain.Set("token", CoreModel.CreateSubmitToken(InstanceId, JObject.Parse(Model), user, CoreModelKeyStore.GetKey(), DateTime.Now));
        }

        // The token checked with the store's key as the submit token filter checks it, for the model as signed and as changed.
        private static void Verify()
        {
            var token = (string)ConfiguredDomain.Input;
            var valid = CoreModel.VerifySubmitToken(InstanceId, JObject.Parse(Model), out ApiUser user, CoreModelKeyStore.GetKey(), token, DateTime.Now);
            // Changing one word of the field's value must make verification with the same token
            // fail.
            var changed = CoreModel.VerifySubmitToken(InstanceId, JObject.Parse(Model.Replace("Kari", "Ola")), out _, CoreModelKeyStore.GetKey(), token, DateTime.Now);
            ConfiguredDomain.Set("valid", valid);
            ConfiguredDomain.Set("user", user?.Id);
            ConfiguredDomain.Set("changed", changed);
        }

        [Fact]
        public void The_key_made_at_the_first_start_signs_and_after_a_restart_still_verifies_and_refuses_a_changed_model()
        {
            var folder = Path.Combine(Path.GetTempPath(), "modelkey-" + Guid.NewGuid().ToString("N"));
            var keyPath = Path.Combine(folder, "keys", "model.key");
            Directory.CreateDirectory(folder);
            var config = Path.Combine(folder, "api.config");
            // The key path lies in a keys folder that does not exist yet. The later File.Exists
            // check therefore shows that the store created the folder and wrote the key.
            File.WriteAllText(config, "<configuration><appSettings><add key='eDocument.Api.ModelKeyPath' value='" + keyPath + "'/></appSettings></configuration>");
            try
            {
                var token = (string)ConfiguredDomain.Run(config, null, Sign, null, "token")[0];
                Assert.True(File.Exists(keyPath));

                // A new process reads the saved key.
                var results = ConfiguredDomain.Run(config, token, Verify, null, "valid", "user", "changed");
                // Expected results: the unchanged model verifies, the token yields the signing
                // user's id, and the changed model is refused.
                Assert.Equal(new object[] { true, "12345678901", false }, results);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
