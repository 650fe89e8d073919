/*
 * Decides what a customer's license allows and exchanges license and usage data with the license
 * source. GetLicenseInfo resolves a customer to its license key, creating a minimal cloud license
 * on first use in cloud mode. It then builds a LicenseRequest through CreateLicenseRequest and
 * passes it to the injected ILicenseInfoProvider. HasLicenseFor uses that result to map specific
 * integration and action objects to the module names the license must contain.
 * GetLicenseResponseFromRequest is the receiving side: it checks an incoming request against the
 * stored license, records the requesting machine and its usage counts on the customer row, and
 * returns the license.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Integration.Dsf;
using eDocument.Integration.P360;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;

namespace eDocument.Server
{
    public class LicenseHandler : IApiService
    {
        /// <summary>
        /// Each method opens and disposes its own PriroroContext through this factory, so no
        /// context is shared between calls or kept on the instance.
        /// </summary>
        private readonly IDbFactory _dbFactory;
        /// <summary>
        /// The provider chooses where LicenseInfo comes from; GetLicenseInfo hands it the built
        /// request together with the installation type.
        /// </summary>
        private readonly ILicenseInfoProvider _licenseInfoProvider;
        /// <summary>
        /// All activation and request timestamps written here come from this clock.
        /// </summary>
        private readonly IClock _clock;
        /// <summary>
        /// The IsCloud setting alone decides InstallationType.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;

        /// <summary>
        /// Prefix for the web-cache entry. LicenseInfoProvider appends an underscore and the first
        /// 8 characters of the license key to it.
        /// </summary>
        public const string PRIRORO_LICENSEKEY_CACHE_KEY = "____priroro:licenseKey";

        public LicenseHandler(IDbFactory dbFactory, ILicenseInfoProvider licenseInfoProvider, IClock clock, IConfigurationSettings configurationSettings)
        {
            _dbFactory = dbFactory;
            _licenseInfoProvider = licenseInfoProvider;
            _clock = clock;
            _configurationSettings = configurationSettings;
        }

        public enum InstallationType
        {
            Cloud,
            OnPremise,
        }

        public InstallationType GetInstallationType()
        {
            if (_configurationSettings.IsCloud)
                return InstallationType.Cloud;
            else
                return InstallationType.OnPremise;
        }


        /// <summary>
        /// Checks whether the customer's license covers the module that obj requires. A null obj or
        /// a blank username throws ArgumentNullException before any lookup, and useCache is passed
        /// on unchanged.
        /// </summary>
        public async Task<bool> HasLicenseFor(string customerUsername, object obj, bool useCache)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            if (string.IsNullOrWhiteSpace(customerUsername)) throw new ArgumentNullException("customerUsername");

            // The license is fetched before obj's type is examined, so an unknown username or an
            // on-premise customer without a key throws even for types that need no module.
            LicenseInfo licenses = await this.GetLicenseInfo(customerUsername, useCache).ConfigureAwait(false);

            // Either prefill type passes if the license has any one of dsf, freg or utenHjemmel;
            // for example, a license that lists only freg returns true for DsfBarnPrefill.
            if (obj is DsfPrefill || obj is DsfBarnPrefill)
            {
                return licenses.ContainsModule("dsf") ||
                       licenses.ContainsModule("freg") ||
                       licenses.ContainsModule("utenHjemmel");
            }
            if (obj is EnhetsregisteretIntegration) return licenses.ContainsModule("valnotec");
            if (obj is P360Action) return licenses.ContainsModule("p360");
            if (obj is FtpSendAction) return licenses.ContainsModule("ftp");
            // Any type not matched above needs no module and is always allowed. A new integration
            // is gated only once it is added to these checks.
            return true;
        }

        /// <summary>
        /// Builds the usage report that is sent with a license lookup. If no customer matches the
        /// key, the request is returned with only key, machine name, admin email and version filled
        /// in, and every count left at its default.
        /// </summary>
        public LicenseRequest CreateLicenseRequest(string key, string adminUserEmail)
        {
            LicenseRequest licenseRequest;
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                licenseRequest = new LicenseRequest()
                {
                    LicenseKey = key,
                    MachineName = Environment.MachineName,
                    AdminUserEmail = adminUserEmail,
                };
                var assembly = Assembly.GetExecutingAssembly();
                // The ?. operator yields null when the attribute is missing; the version string is
                // then the assembly's full name followed by a trailing space.
                var productVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                licenseRequest.PriroroVersion = assembly.FullName + " " + productVersion;
                // The key is compared with the stored Guid as text. SingleOrDefault returns null
                // for no match but throws if two customers share the key.
                var customer = db.Customers.AsNoTracking().SingleOrDefault(c => c.LicenseKey != null && c.LicenseKey.ToString() == key);
                if (customer == null)
                    return licenseRequest;
                // With OperationModel 0 the counts are computed live from this database. Any other
                // model reports the counts last stored on the customer row, which
                // GetLicenseResponseFromRequest writes.
                if (customer.OperationModel == 0)
                {
                    // In this branch the customer count is fixed at 1 rather than counted.
                    licenseRequest.CurrentCustomerCount = 1;
                    // A form counts as active only when this customer both subscribed to and
                    // created it, and both the subscriber and the publisher flags are true.
                    licenseRequest.CurrentActiveFormsCount = db.Subscriptions.Count(s => s.SubscribedByCustomerId == customer.Id &&
                                                                                        s.SubscriberIsActive == true &&
                                                                                        s.PublisherIsActive == true &&
                                                                                        s.CreatedByCustomerId == customer.Id);
                    var adminUserOnCustomers = db.AdminUserOnCustomer.AsNoTracking().Where(u => u.CustomerId == customer.Id);
                    // Admin users are counted once each through Distinct, while the designer and
                    // case counts below count link rows. For example, one user linked twice with
                    // the Designer role gives 1 admin but 2 designers.
                    licenseRequest.CurrentAdminUserCount = adminUserOnCustomers.Select(u => u.AdminUserId).Distinct().Count();
                    licenseRequest.CurrentDesignerAdminUserCount = adminUserOnCustomers.Where(u => u.Roles.Contains(UserRoles.Designer)).Count();
                    licenseRequest.CurrentPriroroCaseAdminUserCount = adminUserOnCustomers.Where(u => u.Roles.Contains(UserRoles.Case)).Count();
                    licenseRequest.CurrentInstanceCount = db.Instances.Count(i => i.CustomerId == customer.Id);
                }
                else
                {
                    licenseRequest.CurrentCustomerCount = customer.LicenseCurrentCustomerCount;
                    licenseRequest.CurrentActiveFormsCount = customer.LicenseCurrentActiveFormsCount;
                    licenseRequest.CurrentAdminUserCount = customer.LicenseCurrentAdminUserCount;
                    licenseRequest.CurrentDesignerAdminUserCount = customer.LicenseCurrentDesignerAdminUserCount;
                    licenseRequest.CurrentPriroroCaseAdminUserCount = customer.LicenseCurrentPriroroCaseAdminUserCount;
                    licenseRequest.CurrentInstanceCount = customer.LicenseCurrentInstanceCount;
                }
                return licenseRequest;
            }
        }


        /// <summary>
        /// Returns license based using customers username.
        /// </summary>
        /// <param name="customerUsername">Username of customer</param>
        /// <param name="useCache">If true, info is fetched from cache if present</param>
        /// <returns></returns>
        public async Task<LicenseInfo> GetLicenseInfo(string customerUsername, bool useCache)
        {
            if (string.IsNullOrWhiteSpace(customerUsername)) throw new ArgumentNullException("customerUsername");

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Single throws when no customer, or more than one, has this username, so an
                // unknown user ends in an exception rather than a null license. The id overload is
                // then called with no admin email.
                var customer = db.Customers.AsNoTracking().Single(c => c.Username == customerUsername);
                return await GetLicenseInfo(customer.Id, null, useCache).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Create a default Cloud license with minimum allowed resources.
        /// If we create a brand new installation we want the customer to be able to login make some minimal changes, and create a new license.
        /// </summary>
        void CreateDefaultInitialCloudLicense(Customer customer)
        {
            // Assigns a new random key and sets every listed limit to 1. Nothing is saved here;
            // the caller's SaveChanges persists the change.
            customer.LicenseKey = Guid.NewGuid();
            customer.LicenseMaxActiveFormsCount = 1;
            customer.LicenseMaxAdminUserCount = 1;
            customer.LicenseMaxCustomerCount = 1;
            customer.LicenseMaxPriroroCaseAdminUserCount = 1;
            customer.LicenseMaxDesignerAdminUserCount = 1;
            customer.IsLicenseActive = true;
            customer.LicenseKeyActivatedOn = _clock.Now;
        }

        /// <summary>
        /// Returns license based using customers id.
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="adminUserEmail"></param>
        /// <param name="useCache">If true, info is fetched from cache if present</param>
        /// <returns></returns>
        public async Task<LicenseInfo> GetLicenseInfo(Guid customerId, string adminUserEmail, bool useCache)
        {
            // The installation type is read once here and passed to the provider after the
            // database block.
            InstallationType installation = GetInstallationType();
            string key;
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Unlike the other lookups this load is tracked, so the default license assigned
                // below is written back by SaveChanges.
                Customer customer = db.Customers.Single(c => c.Id == customerId);
                // A customer without a key gets a default license in cloud mode. On premise the
                // key must have been set beforehand, otherwise this throws.
                if (!customer.LicenseKey.HasValue)
                {
                    if (GetInstallationType() == InstallationType.Cloud)
                    {
                        CreateDefaultInitialCloudLicense(customer);
                        db.SaveChanges();
                    }
                    else
                    {
                        throw new Exception("Failed to obtain licenseInfo, no licenseKey was set. Please use priroro-admin to set a valid licenseKey.");
                    }
                }
                // Only the key text leaves this block; the context is disposed before
                // CreateLicenseRequest opens its own.
                key = customer.LicenseKey.Value.ToString();
            }

            // The request is built from the key just read, so in cloud mode a newly created
            // default key is already saved and can be found by CreateLicenseRequest.
            var licenseRequest = CreateLicenseRequest(key, adminUserEmail);
            LicenseInfo licenseInfo = await _licenseInfoProvider.GetLicenseInfo(licenseRequest, installation, adminUserEmail, useCache).ConfigureAwait(false);
            return licenseInfo;
        }

        /// <summary>
        /// Runs synchronously and wraps its result in a completed task. The request must carry a
        /// license key and a machine name, or it throws before the license is read.
        /// </summary>
        public Task<LicenseResponse> GetLicenseResponseFromRequest(LicenseRequest licenseRequest)
        {
            if (string.IsNullOrWhiteSpace(licenseRequest.LicenseKey)) throw new Exception("Missing value for 'licenseKey' in request.");
            if (string.IsNullOrWhiteSpace(licenseRequest.MachineName)) throw new Exception("Missing value for 'machineName' in request.");

            // Get cloud-license from master-db (not for on-premise)
            LicenseInfo licenseInfo = _licenseInfoProvider.GetLicenseFromDb(licenseRequest.LicenseKey);

            // Only licenses whose OperationModel is 3 are served through this path; any other
            // value throws.
            if (licenseInfo.OperationModel != 3) throw new Exception("License is activated for cloud-usage only, not for on-premise.");

            // If the license activates a specific machinename, verify that we are the correct machine
            if (!string.IsNullOrWhiteSpace(licenseInfo.MachineName) && licenseInfo.MachineName.Trim().ToUpperInvariant() != licenseRequest.MachineName.Trim().ToUpperInvariant())
                throw new Exception("License is activated for machineName '" + licenseInfo.MachineName + "', and is not valid for the requesting '" + licenseRequest.MachineName + "'");

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Single throws if no customer, or more than one, has the key in this text form.
                var customer = db.Customers.Single(c => c.LicenseKey != null && c.LicenseKey.ToString() == licenseRequest.LicenseKey);

                //saves first machine to run api
                if (string.IsNullOrWhiteSpace(licenseInfo.MachineName))
                {
                    // The activation fields are written only while no machine is bound, so the
                    // first requesting machine binds the license. Its name is stored trimmed and
                    // upper-cased, matching the normalisation used in the comparison above; for
                    // example " srv01" is saved as "SRV01".
                    customer.LicenseKeyActivatedOnMachineName = licenseRequest.MachineName.Trim().ToUpperInvariant();
                    customer.LicenseKeyActivatedOn = _clock.Now;
                    customer.LicenseKeyActivatedByAdminUserEmail = licenseRequest.AdminUserEmail;
                }
                // Version, last-request time and all usage counts are overwritten on every
                // accepted request; these are the stored values that CreateLicenseRequest reports
                // for other operation models.
                customer.OnPremisePriroroVersion = licenseRequest.PriroroVersion;
                customer.LicenseLastRequestedOn = _clock.Now;
                customer.LicenseCurrentCustomerCount = licenseRequest.CurrentCustomerCount;
                customer.LicenseCurrentActiveFormsCount = licenseRequest.CurrentActiveFormsCount;
                customer.LicenseCurrentAdminUserCount = licenseRequest.CurrentAdminUserCount;
                customer.LicenseCurrentDesignerAdminUserCount = licenseRequest.CurrentDesignerAdminUserCount;
                customer.LicenseCurrentPriroroCaseAdminUserCount = licenseRequest.CurrentPriroroCaseAdminUserCount;
                customer.LicenseCurrentInstanceCount = licenseRequest.CurrentInstanceCount;

                db.SaveChanges();

                // The reply carries the machine name as it is now stored, so the first requester
                // gets back its own name instead of the empty value read before saving.
                licenseInfo.MachineName = customer.LicenseKeyActivatedOnMachineName;

                LicenseResponse retVal = new LicenseResponse()
                {
                    LicenseInfo = licenseInfo,
                    Checksum = "TODO",
                };

                return Task.FromResult(retVal);
            }
        }

        /// <summary>
        /// Shape of the license reply. LicenseInfoProvider deserialises the master API's JSON into
        /// this type, so its property names must match that JSON.
        /// </summary>
        public class LicenseResponse
        {
            public LicenseInfo LicenseInfo { get; set; }
            public string Checksum { get; set; }
        }
    }
}
