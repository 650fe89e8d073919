/*
 * Exposes the IDsfServiceV6 lookups by forwarding each call, with its arguments unchanged, to one
 * FregService built from the given consumer, then returning the Result member of whatever that
 * service call returns.
 */
using eDocument.Core.Actions;
using eDocument.Integration.Dsf.Freg.HentBarn;
using eDocument.Integration.Dsf.Freg.HentDetaljer;
using eDocument.Integration.Dsf.Model;
using Result = eDocument.Integration.Dsf.Model.Result;
using Status = eDocument.Integration.Dsf.Freg.HentDetaljer.Status;

namespace eDocument.Integration.Dsf.Freg
{
    public class FregServiceWrapper : IDsfServiceV6
    {
        private readonly FregService _fregService;

        public FregServiceWrapper(IConsumer consumer)
        {
            // The consumer is only passed on here, and the wrapper keeps no other state, so both
            // lookups share this single service instance.
            _fregService = new FregService(consumer);
        }

        public Result HentDetaljer(string fødselsnr, bool inkluderEktefelle)
        {
            return _fregService.HentDetaljer(fødselsnr, inkluderEktefelle).Result;
        }

        public Result HentBarn(string fødselsnr, bool fellesBarnMedEktefelle, int maksAlder)
        {
            return _fregService.HentBarn(fødselsnr, fellesBarnMedEktefelle, maksAlder).Result;
        }
    }
}
