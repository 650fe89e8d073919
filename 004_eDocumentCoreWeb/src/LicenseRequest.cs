/*
 * Carries the identity and usage figures sent with a license request. LicenseInfo compares its
 * current counts with the licensed maxima.
 */
#region

using System.ComponentModel.DataAnnotations.Schema;

#endregion

namespace eDocument.Core.Web
{
    /// <summary>
    /// ComplexType makes Entity Framework map these properties into the owning entity's table
    /// instead of a table of their own.
    /// </summary>
    [ComplexType]
    public class LicenseRequest
    {
        public string LicenseKey { get; set; }
        public string MachineName { get; set; }
        public string AdminUserEmail { get; set; }
        public int CurrentCustomerCount { get; set; }
        public int CurrentActiveFormsCount { get; set; }
        public int CurrentAdminUserCount { get; set; }
        public int CurrentDesignerAdminUserCount { get; set; }
        public int CurrentPriroroCaseAdminUserCount { get; set; }
        public int CurrentInstanceCount { get; set; }
        public string PriroroVersion { get; set; }
    }
}
