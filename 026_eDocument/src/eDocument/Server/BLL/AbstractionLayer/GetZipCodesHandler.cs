/*
 * Looks up postal codes and municipalities. A given zip code returns its single entry, and a
 * municipality number returns the first zip row for that municipality. With neither, the full list
 * is returned. The full list holds only zip and city. It is cached for one hour in the ASP.NET
 * cache when an HTTP context exists, and the same array instance is then handed to every caller
 * until it expires.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using eDocument.Core.Web;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetZipCodesHandler : Handler<GetZipCodesRequest, GetZipCodesResponse>
    {
        /// <summary>
        /// The repository serves single and full lookups, while municipality lookups query the
        /// context directly.
        /// </summary>
        private readonly ZipCodeRepository _zipCodeRepository;
        private readonly IClock _clock;

        /// <summary>
        /// The clock sets the cache's absolute expiry time.
        /// </summary>
        public GetZipCodesHandler(ZipCodeRepository zipCodeRepository, IClock clock)
        {
            _zipCodeRepository = zipCodeRepository;
            _clock = clock;
        }

        public override GetZipCodesResponse Process(GetZipCodesRequest request)
        {
            eDocument.Model.ZipCode zipCode;
            // The zip code takes precedence over KommuneNr when both are sent.
            if (request.ZipCode != null)
            {
                zipCode = _zipCodeRepository.GetByZipCode(request.ZipCode);

                if (zipCode != null)
                {
                    Response.ZipCodes = new Server.Model.ZipCode[1];
                    Response.ZipCodes[0] = new Server.Model.ZipCode();
                    Response.ZipCodes[0].Zip = zipCode.Postnr;
                    Response.ZipCodes[0].City = zipCode.City;
                    Response.ZipCodes[0].Kommunenummer = zipCode.KommuneNummer;
                    Response.ZipCodes[0].Kommunenavn = zipCode.KommuneNavn;
                    // Success records the message and falls through to the final return.
                    Success("Fant kommune {0} med kommunenummer {1} ut fra angitt postnummer: {2}", zipCode.KommuneNavn, zipCode.KommuneNummer, zipCode.Postnr);
                }
                else
                    return FailFormat("Finner ingen kommune for angitt postnummer: {0}.", request.ZipCode);
            }
            else if (request.KommuneNr != null)
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    // No ordering is applied, so which of a municipality's several zip codes is
                    // returned is up to the database.
                    zipCode = db.ZipCodes.FirstOrDefault(z => z.KommuneNummer == request.KommuneNr);
                    
                    if (zipCode != null)
                    {
                        Response.ZipCodes = new Server.Model.ZipCode[1];
                        Response.ZipCodes[0] = new Server.Model.ZipCode();
                        Response.ZipCodes[0].Zip = zipCode.Postnr;
                        Response.ZipCodes[0].City = zipCode.City;
                        Response.ZipCodes[0].Kommunenummer = zipCode.KommuneNummer;
                        Response.ZipCodes[0].Kommunenavn = zipCode.KommuneNavn;
                        Success("Fant kommune {0} med kommunenummer {1}.", zipCode.KommuneNavn, zipCode.KommuneNummer);
                    }
                    else
                        return FailFormat("Finner ingen kommune for angitt kommunenummer: {0}.", request.KommuneNr);
                }
            }
            else
            {
                // Without an HTTP context both the cache read and the insert below are skipped,
                // and every call goes to the repository.
                var zipCodesInCache = HttpContext.Current?.Cache?.Get("zipCodes") as Server.Model.ZipCode[];
                if (zipCodesInCache != null)
                {
                    Response.ZipCodes = zipCodesInCache;
                    // A cache hit sets IsSuccess directly, so the response carries no message.
                    Response.IsSuccess = true;
                    return Response;
                }

                List<eDocument.Model.ZipCode> zipCodes = _zipCodeRepository.GetAll();
                // If GetAll returns null, n stays 0, ZipCodes stays unset and the call still
                // reports success.
                int n = 0;
                if (zipCodes != null)
                {
                    n = zipCodes.Count;
                    Response.ZipCodes = new Server.Model.ZipCode[zipCodes.Count];
                    for (int i = 0; i < zipCodes.Count; i++)
                    {
                        Response.ZipCodes[i] = new Server.Model.ZipCode();
                        Response.ZipCodes[i].Zip = zipCodes[i].Postnr;
                        Response.ZipCodes[i].City = zipCodes[i].City;
                    }

                    // The expiry is absolute, one hour after the clock's Now, and is not extended
                    // by later reads.
                    HttpContext.Current?.Cache?.Insert("zipCodes", Response.ZipCodes, null, _clock.Now.AddHours(1), Cache.NoSlidingExpiration);
                }

                Success("Retrieved {0} ZipCodes.", n);
            }

            return Response;
        }
    }
}
