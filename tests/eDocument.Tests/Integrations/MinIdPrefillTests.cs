using System.IO;
using System.Web;
using System.Web.Hosting;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.DOM;
using eDocument.Integration.MinId;
using Xunit;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Integrations
{
    public class MinIdPrefillTests
    {
        // A request as the MinID sign-in hands it on: the social security number in a header.
        private sealed class SignedInRequest : SimpleWorkerRequest
        {
            private readonly string _header, _value;

            public SignedInRequest(string header, string value) : base("/", System.IO.Path.GetTempPath(), "skjema", "", new StringWriter())
            {
                _header = header;
                _value = value;
            }

            public override string[][] GetUnknownRequestHeaders() => new[] { new[] { _header, _value } };

            public override string GetUnknownRequestHeader(string name) => name == _header ? _value : null;
        }

        // The engine runs the MinID prefill at the form's set-up: the number from the header named in the
        // designer goes to the chosen field, locked as the lock mode says, and counts as prefilled.
        [Fact]
        public void The_form_set_up_fills_the_social_security_number_from_the_sign_in_header()
        {
            priroRo form;
            TextBox ssn;
            MinIdPrefillIntegration prefill;
            var page = new FormBuilder().Form(out form).Page();
            page.Field(out ssn);
            page.Field(out prefill);
            prefill.HttpHeaderNameSocialSecurityNumber = "X-MinId-Ssn";
            prefill.LockMode = PrefillIntegrationLockMode.LockPrefilled;
            Prefill.Using(prefill).Output(MinIdPrefillData.SocialSecurityNumber, ssn);
            CoreModel model = new ModelBuilder();
            HttpContext.Current = new HttpContext(new SignedInRequest("X-MinId-Ssn", "24078812345"));
            try
            {
                var run = ExecutionRunner.Run(form, model).GetAwaiter().GetResult();

                Assert.True(run.IsSuccess);
                Assert.Equal("24078812345", ssn.GetStringValue(model, null));
                Assert.True(ssn.IsLocked(model, null));
                Assert.True(Assert.Single(prefill.GetExecutableState(model, null).Output).Value.IsLocked);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
