/*
 * Declares two lookups keyed by a fødselsnr string, both returning a model Result.
 */
using eDocument.Integration.Dsf.Model;

namespace eDocument.Integration.Dsf
{
    public interface IDsfServiceV6
    {
        Result HentDetaljer(string fødselsnr, bool inkluderEktefelle);
        Result HentBarn(string fødselsnr, bool fellesBarnMedEktefelle, int maksAlder);
    }
}
