using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Integration.Properties;

namespace eDocument.Integration.DifiSignering
{
    /// <summary>
    /// The organisations whose signing jobs the poller checks, from the setting
    /// eDocument_Integration_eSignering_orgs (organisation numbers separated by commas or
    /// semicolons).
    /// </summary>
    public class ConfigDifiSignCustomerRepository : SignPoller.ICustomerRepository
    {
        public IEnumerable<string> GetOrgs()
        {
            string orgs = Settings.Default.eDocument_Integration_eSignering_orgs ?? "";
            return orgs.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(org => org.Trim()).Where(org => org.Length > 0).ToList();
        }
    }
}
