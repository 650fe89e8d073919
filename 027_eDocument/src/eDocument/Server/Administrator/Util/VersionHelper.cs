using System;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Util
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    /// <summary>
    /// A template's current and latest versions, as the AdministratorService returns them, and
    /// their version numbers as the template pages show them.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>What a version number reads when the template has no such version.</summary>
        public const string NoVersionText = "[Ingen versjon]";

        /// <summary>The template's most recent version, or null when it has none.</summary>
        public static eDocumentDataSet.eDocumentTemplateVersionRow GetLatestVersion(Guid eDocumentTemplateID)
        {
            return FirstVersion(ServiceLocator.GetService().GetLatestEDocumentTemplateVersion(eDocumentTemplateID));
        }

        /// <summary>The version the template is published with, or null when it has none.</summary>
        public static eDocumentDataSet.eDocumentTemplateVersionRow GetCurrentVersion(Guid eDocumentTemplateID)
        {
            return FirstVersion(ServiceLocator.GetService().GetCurrentEDocumentTemplateVersion(eDocumentTemplateID));
        }

        public static string GetLatestVersionAsString(Guid eDocumentTemplateID)
        {
            return VersionText(GetLatestVersion(eDocumentTemplateID));
        }

        public static string GetCurrentVersionAsString(Guid eDocumentTemplateID)
        {
            return VersionText(GetCurrentVersion(eDocumentTemplateID));
        }

        private static eDocumentDataSet.eDocumentTemplateVersionRow FirstVersion(eDocumentDataSet ds)
        {
            return ds != null && ds.eDocumentTemplateVersion.Count > 0 ? ds.eDocumentTemplateVersion[0] : null;
        }

        private static string VersionText(eDocumentDataSet.eDocumentTemplateVersionRow version)
        {
            return version == null ? NoVersionText : version.Version.ToString();
        }
    }
}
