using System;
using System.Collections.Generic;
using System.Configuration;
using static eDocument.Integration.DifiSignering.SignPoller;

namespace eDocument.Vapour
{
    /// <summary>
    /// The organisations whose signing jobs this agent polls: the config file's difiSignOrgs, a comma-separated
    /// list of organisation numbers.
    /// </summary>
    public class ConfigDifiSignCustomerRepository : ICustomerRepository
    {
        public IEnumerable<string> GetOrgs()
        {
            string orgs = ConfigurationManager.AppSettings["difiSignOrgs"];
            return string.IsNullOrWhiteSpace(orgs) ? new string[0] : orgs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
