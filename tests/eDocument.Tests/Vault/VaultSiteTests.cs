/*
 * Drives the vault web app over HTTP through the VaultSite fixture, which xUnit creates once for
 * the class and passes to every test's constructor. Tests cover status, administrator login and
 * roles, customer keys, decrypting what the customer's public key encrypted, Vapour clients'
 * downloads, a citizen's locked case, and the citizen sign-in redirects. Where the vault calls
 * onward to the API, the test answers on _site.Api from a background task, started before the
 * request that triggers the call. The test waits for that task, so each answer loop must match the
 * number of calls the vault makes.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.Vault
{
    /// <summary>The vault's jobs over HTTP, through nginx and fastcgi-mono-server4 (see VaultSite).</summary>
    public class VaultSiteTests : IClassFixture<VaultSite>
    {
        /// <summary>
        /// Shared by every test of the class, so roles, keys and clients one test creates are still
        /// there for the tests that run after it.
        /// </summary>
        private readonly VaultSite _site;

        public VaultSiteTests(VaultSite site)
        {
            _site = site;
        }

        /// <summary>
        /// Blocks on the body and parses it whole; a body that is not JSON throws instead of
        /// failing an assertion.
        /// </summary>
        private static JToken Json(HttpResponseMessage response)
        {
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        private string Encrypt(string plain)
        {
            // The public key is fetched anew on each call, so it is whatever key the vault serves
            // at that moment, even after another test has asked for a new one.
            var key = Json(_site.Send(HttpMethod.Get, _site.Customer + "/key")).Value<string>("key");
            return Convert.ToBase64String(CryptoTests.Encrypt(Convert.FromBase64String(key), Encoding.UTF8.GetBytes(plain)));
        }

        /// <summary>A Vapour client of the customer, created by the super administrator: its id and token.</summary>
        private (string Id, string Token) CreateVapourClient(string token)
        {
            // The create call answers only with the id; the token is read from a second GET of
            // that client, made with the same administrator token.
            var id = Json(_site.Send(HttpMethod.Post, _site.Customer + "/vapour/client/create", token, new JObject { ["name"] = "Mottak" })).Value<string>("Id");
            var client = Json(_site.Send(HttpMethod.Get, _site.Customer + "/vapour/client/" + id, token));
            return (id, client.Value<string>("Token"));
        }

        [Fact]
        public void Status_answers_with_the_database_reached()
        {
            // Sent without any token, so status needs no login.
            var response = _site.Send(HttpMethod.Get, "status");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("OK", Json(response).Value<string>("db"));
        }

        [Fact]
        public void An_administrator_logs_in_with_the_right_password_only()
        {
            // A wrong password and an unknown user both give null, not an error.
            Assert.Null(_site.LogIn("admin@vault.test", "feil"));
            Assert.Null(_site.LogIn("ukjent@vault.test"));

            var token = _site.LogIn("admin@vault.test");
            var user = _site.Send(HttpMethod.Get, _site.Customer + "/login/authenticatedUser", token);
            // Ids are compared as strings, since the JSON carries the id as a string.
            Assert.Equal(_site.AdminId.ToString(), Json(user).Value<string>("id"));
        }

        [Fact]
        public void A_created_customer_has_a_public_key_anyone_fetches_and_its_id_is_not_taken_twice()
        {
            var key = Json(_site.Send(HttpMethod.Get, _site.Customer + "/key"));
            Assert.Equal(3072, key.Value<int>("size"));
            Assert.NotEmpty(Convert.FromBase64String(key.Value<string>("key")));

            // Creating the customer again under master with the same id is refused with 400.
            var again = _site.Send(HttpMethod.Post, "master/customers/create", _site.LogIn("admin@vault.test"), new JObject { ["customer"] = new JObject { ["id"] = _site.Customer, ["name"] = "Igjen" } });
            Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);
        }

        [Fact]
        public void A_super_user_creates_a_key_others_are_refused()
        {
            var created = _site.Send(HttpMethod.Post, _site.Customer + "/key", _site.LogIn("admin@vault.test"), new JObject());
            Assert.Equal(HttpStatusCode.OK, created.StatusCode);
            Assert.Equal(3072, Json(created).Value<int>("size"));

            // Without a token the same request gets 403, not 401.
            Assert.Equal(HttpStatusCode.Forbidden, _site.Send(HttpMethod.Post, _site.Customer + "/key", null, new JObject()).StatusCode);
            // vault access on the master customer is not the super user's role there
            Assert.False(_site.Send(HttpMethod.Post, "master/key", _site.LogIn("member@vault.test"), new JObject()).IsSuccessStatusCode);
        }

        [Fact]
        public void An_administrator_removed_from_a_customer_is_refused_its_administration()
        {
            var admin = _site.LogIn("admin@vault.test");
            var user = new JObject { ["username"] = "member@vault.test", ["isAdmin"] = true };
            var invite = new JObject { ["email"] = "ny@vault.test", ["isAdmin"] = false };
            // The member is made an administrator of master, which lets it invite.
            Assert.Equal(HttpStatusCode.OK, _site.Send(HttpMethod.Post, "master/adminUsers/setRoles", admin, user).StatusCode);
            Assert.Equal(HttpStatusCode.OK, _site.Send(HttpMethod.Post, "master/adminUsers/invite", _site.LogIn("member@vault.test"), invite).StatusCode);

            // Removal takes the same user object, wrapped under "user"; afterwards the member's
            // fresh login can no longer invite.
            Assert.Equal(HttpStatusCode.OK, _site.Send(HttpMethod.Post, "master/adminUsers/remove", admin, new JObject { ["user"] = user }).StatusCode);
            Assert.False(_site.Send(HttpMethod.Post, "master/adminUsers/invite", _site.LogIn("member@vault.test"), invite).IsSuccessStatusCode);
        }

        [Fact]
        public void What_the_public_key_encrypted_is_decrypted_for_the_customers_vapour_client()
        {
            var client = CreateVapourClient(_site.LogIn("admin@vault.test"));
            // One ciphertext is reused for the main model, the task model "oppgave" and the map
            // image, so all three must decrypt to the same text.
            var model = Encrypt("{\"Felt1\":\"låst verdi\"}");

            // as the API's PDF and CSV export send it: the encrypted model as CoreModel.JsonSerializeEncrypted writes it
            var decrypted = _site.Send(HttpMethod.Post, _site.Customer + "/api/decryptModel", null, new JObject
            {
                ["vaultToken"] = client.Token,
                ["model"] = new JObject { ["vaultUrl"] = _site.Url, ["model"] = model, ["instanceId"] = Guid.NewGuid(), ["taskModels"] = new JObject { ["oppgave"] = model } }
            });
            // The vault answers with the plain JSON text as a string value, not as a nested
            // object.
            Assert.Equal("{\"Felt1\":\"låst verdi\"}", Json(decrypted).Value<string>("model"));
            Assert.Equal("{\"Felt1\":\"låst verdi\"}", Json(decrypted)["taskModels"].Value<string>("oppgave"));

            // Each image is sent as an id and base64 pair, and the answer keys it as "map_" plus
            // the id, so id 7 comes back as map_7. The value is base64 of the plaintext.
            var images = _site.Send(HttpMethod.Post, _site.Customer + "/api/decryptMapImages", null, new JArray(new JObject { ["id"] = 7, ["base64"] = model }));
            Assert.Equal("{\"Felt1\":\"låst verdi\"}", Encoding.UTF8.GetString(Convert.FromBase64String(Json(images).Value<string>("map_7"))));

            // An unknown vault token is refused with 403 before any decryption.
            var unknown = _site.Send(HttpMethod.Post, _site.Customer + "/api/decryptModel", null, new JObject { ["vaultToken"] = "ukjent", ["model"] = new JObject { ["model"] = model } });
            Assert.Equal(HttpStatusCode.Forbidden, unknown.StatusCode);
        }

        [Fact]
        public void The_vapour_client_gets_its_bundle_and_attachment_from_the_api_decrypted()
        {
            var client = CreateVapourClient(_site.LogIn("admin@vault.test"));
            var model = Encrypt("{\"Felt1\":\"låst verdi\"}");
            var attachment = Convert.FromBase64String(Encrypt("vedlegg"));
            var api = Task.Run(() =>
            {
                // Exactly two API requests are answered: the bundle download and the attachment
                // download. Any other path gets an empty body, and a third request would find
                // nobody listening.
                for (var i = 0; i < 2; i++)
                {
                    var context = _site.Api.GetContext();
                    // The bundle is served only for bundle token bunt1, with its model still
                    // encrypted. The vault must decrypt it and return it under Models.base.
                    var body = context.Request.Url.AbsolutePath == "/vapour/bundles/download" && context.Request.Headers["X-priroro-bundleToken"] == "bunt1"
                        ? Encoding.UTF8.GetBytes(new JObject { ["instanceId"] = "i1", ["model"] = new JObject { ["model"] = model }, ["customer"] = new JObject { ["Username"] = _site.Customer } }.ToString())
                        : context.Request.Url.AbsolutePath.EndsWith("/vault/download/attachments/p1/v1") ? attachment : new byte[0];
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            // The vault token identifies the Vapour client. The api token and the bundle or
            // attachment header are what the vault passes on to the API.
            var headers = new[] { ("X-priroro-vaultToken", client.Token), ("X-priroro-apiToken", "api-token") };

            var bundle = _site.Send(HttpMethod.Get, "vapour/bundles/download", null, null, headers.Append(("X-priroro-bundleToken", "bunt1")).ToArray());
            Assert.Equal("{\"Felt1\":\"låst verdi\"}", Json(bundle)["Models"].Value<string>("base"));
            // The pending process id goes in the query and the attachment id in a header. The
            // vault's API request must end in /vault/download/attachments/p1/v1 to get the
            // encrypted bytes.
            var file = _site.Send(HttpMethod.Get, "vapour/attachment/download?pendingProcessId=p1", null, null, headers.Append(("x-priroro-attachmentId", "v1")).ToArray());
            Assert.Equal("vedlegg", file.Content.ReadAsStringAsync().Result);
            // Fails if the vault did not make both API calls within ten seconds.
            Assert.True(api.Wait(10000));

            // Same request without the vault token: the vault refuses it with 403.
            var noToken = _site.Send(HttpMethod.Get, "vapour/bundles/download", null, null, ("X-priroro-apiToken", "api-token"), ("X-priroro-bundleToken", "bunt1"));
            Assert.Equal(HttpStatusCode.Forbidden, noToken.StatusCode);
        }

        [Fact]
        public void A_citizens_locked_case_goes_to_the_api_decrypted_with_the_user()
        {
            var api = Task.Run(() =>
            {
                // Echoes back the path the vault called and the model and user id it posted, so
                // the test can check from the vault's answer what reached the API.
                var context = _site.Api.GetContext();
                var request = JObject.Parse(new System.IO.StreamReader(context.Request.InputStream).ReadToEnd());
                var body = Encoding.UTF8.GetBytes(new JObject { ["path"] = context.Request.Url.AbsolutePath, ["model"] = request["model"], ["user"] = request["user"]["id"] }.ToString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });

            // The case is sent with the citizen's token and an encrypted model; the vault must
            // decrypt it and attach the signed-in user.
            var unlocked = Json(_site.Send(HttpMethod.Post, _site.Customer + "/case/unlock", _site.CitizenToken(), new JObject { ["instanceId"] = Guid.NewGuid().ToString(), ["model"] = Encrypt("{\"Felt1\":\"låst verdi\"}") }));

            Assert.True(api.Wait(10000));
            // The vault posts to the customer's own vault/model path on the API.
            Assert.Equal("/" + _site.Customer + "/vault/model", unlocked.Value<string>("path"));
            Assert.Equal("{\"Felt1\":\"låst verdi\"}", unlocked.Value<string>("model"));
            Assert.Equal("01017012345", unlocked.Value<string>("user"));
        }

        [Fact]
        public void A_citizen_signs_in_through_the_mock_id_porten_and_out_again()
        {
            var login = _site.Send(HttpMethod.Get, _site.Customer + "/login");
            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            var query = System.Web.HttpUtility.ParseQueryString(login.Headers.Location.Query);
            // The login redirects to the mock ID-porten, naming the customer with the "aldefen"
            // prefix.
            Assert.Equal("aldefen" + _site.Customer, query["onBehalfOf"]);
            // the mock ID-porten comes back to the vault's own address (its port), then to the log-in status
            Assert.Equal(_site.Url + _site.Customer + "/login/assertion", query["assertionConsumerUrl"]);
            // The test plays ID-porten's part. It calls the assertion address relative to the
            // vault's Url with the returnUrl it was given and the citizen's token JSON.
            var back = _site.Send(HttpMethod.Get, query["assertionConsumerUrl"].Substring(_site.Url.Length) + "?returnUrl=" + Uri.EscapeDataString(query["returnUrl"])
                + "&tokenJson=" + Uri.EscapeDataString(VaultSite.CitizenTokenJson));
            // After the assertion the vault sends the citizen on to the login status page.
            Assert.Equal(_site.Url + _site.Customer + "/login/authenticatedUser", back.Headers.Location.ToString());

            var token = _site.CitizenToken();
            Assert.Equal("01017012345", Json(_site.Send(HttpMethod.Get, _site.Customer + "/login/authenticatedUser", token)).Value<string>("id"));

            var page = _site.Send(HttpMethod.Get, "client/" + _site.Customer, token);
            // The client page is rendered for the signed-in citizen and shows the citizen's id.
            Assert.Contains("01017012345", page.Content.ReadAsStringAsync().Result);
            var logout = _site.Send(HttpMethod.Get, _site.Customer + "/logout", token);
            // Logout clears the cookie by sending token with an empty value.
            Assert.Contains(logout.Headers.GetValues("Set-Cookie"), c => c.StartsWith("token=;"));
        }

        [Fact]
        public void The_client_page_sends_a_visitor_without_token_to_the_customers_login()
        {
            var page = _site.Send(HttpMethod.Get, "client/" + _site.Customer);

            Assert.Equal(HttpStatusCode.Found, page.StatusCode);
            // The redirect goes to the customer's LogIn path, with the client page carried in
            // returnUrl.
            Assert.StartsWith(_site.Url + _site.Customer + "/LogIn/?returnUrl=", page.Headers.Location.ToString());
        }

        [Fact]
        public void The_login_brings_a_visitor_without_token_back_to_the_client_page()
        {
            var page = _site.Send(HttpMethod.Get, "client/" + _site.Customer);
            // The returnUrl from the client page's redirect is fed unchanged through the assertion
            // step, as ID-porten would hand it back.
            var returnUrl = System.Web.HttpUtility.ParseQueryString(page.Headers.Location.Query)["returnUrl"];

            var back = _site.Send(HttpMethod.Get, _site.Customer + "/login/assertion?returnUrl=" + Uri.EscapeDataString(returnUrl) + "&tokenJson=" + Uri.EscapeDataString(VaultSite.CitizenTokenJson));

            // The citizen lands back on the same client page they first asked for.
            Assert.Equal(_site.Url + "client/" + _site.Customer, back.Headers.Location.ToString());
        }
    }
}
