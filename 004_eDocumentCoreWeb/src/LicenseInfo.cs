/*
 * Holds license limits and licensed modules alongside the usage figures in LicenseRequest, and
 * answers whether a limit is reached or a module is licensed. The limit checks compare current
 * counts from LicenseRequest with the matching maxima, so LicenseRequest must be set before they
 * are called. ModuleNames lists the identifiers that Modules may contain, and GetAll collects them
 * by reflection.
 */
#region

using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

#endregion

namespace eDocument.Core.Web
{
    public class LicenseInfo
    {
        public string Modules { get; set; }
        public string MachineName { get; set; }
        public int MaxActiveFormsCount { get; set; }
        public int MaxAdminUserCount { get; set; }
        public int MaxDesignerAdminUserCount { get; set; }
        public int MaxDesigner2AdminUserCount { get; set; }
        public int MaxPriroroCaseAdminUserCount { get; set; }
        public int MaxCustomerCount { get; set; }
        public LicenseRequest LicenseRequest { get; set; }
        public DateTime? RetrievedOn { get; set; }
        public int OperationModel { get; set; }

        /// <summary>
        /// Uses &gt;=, so reaching the maximum already counts: 5 admin users against a limit of 5
        /// returns true.
        /// </summary>
        public bool HasReachedMaxAdminUsers()
        {
            return LicenseRequest.CurrentAdminUserCount >= MaxAdminUserCount;
        }
        /// <summary>
        /// The same &gt;= rule applies to customers here and to active forms below.
        /// </summary>
        public bool HasReachedMaxCustomersCount()
        {
            return LicenseRequest.CurrentCustomerCount >= MaxCustomerCount;
        }

        public bool HasReachedMaxTemplates()
        {
            return LicenseRequest.CurrentActiveFormsCount >= MaxActiveFormsCount;
        }


        public bool ContainsModule(string name)
        {
            // Null, empty or blank Modules means no module is licensed.
            if (string.IsNullOrWhiteSpace(Modules))
                return false;
            // Modules is a pipe-separated list, so "dsf||ftp" splits into dsf and ftp. The match
            // is exact and case-sensitive, so "DSF" is not found.
            var arr = Modules.Split(new [] {'|'}, StringSplitOptions.RemoveEmptyEntries);
            return arr.Contains(name);
        }

        public static class ModuleNames
        {
            public const string Dsf = "dsf";
            public const string ValnoTec = "valnotec";
            public const string P360 = "p360";
            public const string NetsEasy = "netsEasy";
            public const string Oppad = "oppad";
            public const string Ftp = "ftp";
            public const string Workflow = "priroro-workflow";
            public const string PriroroCase = "priroro-case";
            public const string PriroroDesigner = "priroro-designer";
            public const string Vault = "priroro-vault";
            public const string Feide = "Kommune24-7.FeideAuth";
            public const string IdPortenSaml = "Kommune24-7.IdPortenAuth";
            public const string IdPortenOidc = "Kommune24-7.IdPortenAuth.Oidc";
            public const string Ums = "Kommune24-7.UmsAuth";
            public const string AzureAd = "Kommune24-7.AzureAdAuth";
            public const string Sign = "sign";
            public const string FellesStudentsystem = "fs";
            public const string KsMinSide = "ksMinSide";
            public const string KsSvarUt = "ksSvarUt";
            public const string Matrikkelen = "matrikkelen";
            public const string Freg = "freg";
            public const string UtenHjemmel = "utenHjemmel";
            public const string DigitalPostkasse = "dpi";
            public const string KRRApi = "krrapi";
            public const string Designer = "designer";
            public const string TemplateShare = "templatesShare";
            public const string TemplateSubscribe = "templatesSubscribe";
            public const string ImportExport = "importexport";
            public const string GraphEmail = "graphEmail";
            public static string[] GetAll()
            {
                // Only const fields pass the filter, so adding a constant here adds it to the
                // result. The order follows GetFields, which is not guaranteed.
                var type = typeof (ModuleNames);
                var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                return fields.Where(fi => fi.IsLiteral && !fi.IsInitOnly).Select(x => (string) x.GetRawConstantValue()).ToArray();

            }
        }
    }
}
