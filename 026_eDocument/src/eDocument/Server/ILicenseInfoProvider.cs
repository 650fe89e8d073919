/*
 * License lookup for a license key. There is an async general lookup with a cache flag and
 * installation type, a synchronous database read, and an async master API call with a cache flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Web;
using Newtonsoft.Json;

namespace eDocument.Server
{
    public interface ILicenseInfoProvider
    {
        Task<LicenseInfo> GetLicenseInfo(LicenseRequest licenseRequest, LicenseHandler.InstallationType installationType, string adminUserEmail, bool useCache);

        LicenseInfo GetLicenseFromDb(string licenseKey);

        Task<LicenseInfo> GetLicenseFromMasterApi(string key, string adminUserEmail, bool useCache, LicenseRequest licenseRequest);
    }
}
