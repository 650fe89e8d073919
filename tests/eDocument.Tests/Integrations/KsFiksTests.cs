using eDocument.Integration.KsFiks;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class KsFiksTests
    {
        // A draft built with all its parts carries its metadata, base64-encoded, in the message.
        [Fact]
        public void A_draft_built_by_its_constructor_sends_its_metadata()
        {
            var metadata = new MeldingsMetadataDraft { tittel = "Byggesøknad", url = "https://skjema.example/k/1" };
            var draft = new Draft("m-1", 4, new EksponertFor { identifikatorType = "FNR", verdi = "01017012345" }, "org-1", "sakogarkiv.byggesak", "SKJEMAKLADD_V1", metadata);

            Assert.Equal(metadata.Tobase64Jason(), (string)draft.ToJson()["meldinger"][0]["meldingMetadata"]);
        }
    }
}
