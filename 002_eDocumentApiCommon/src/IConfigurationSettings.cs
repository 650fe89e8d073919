/*
 * Declares the settings the API reads, on top of the token settings inherited from
 * IJwtConfigurationSettings. They cover the database connection, flags, service URLs, file-store
 * folders, mail settings and a few more values. Only getters are declared, so code holding the
 * interface can read settings but not change them.
 */
using System;
using eDocument.Core.Web;

namespace eDocument.Api.Common
{
    /// <summary>
    /// The settings of the API and the server (appSettings), with the token settings.
    /// </summary>
    public interface IConfigurationSettings : IJwtConfigurationSettings
    {
        string DatabaseConnectionString { get; }
        bool IsDebug { get; }
        bool IsCloud { get; }
        bool CreateApiStateTasks { get; }
        string AllowAnon { get; }
        string MasterUrl { get; }
        string VaultUrl { get; }
        string InstanceUrl { get; }
        string TrustedAppToken { get; }

        string BaseFolder { get; }
        string AttachmentRepositoryFolder { get; }
        string CoreModelFolder { get; }
        string FileSystemDirectoryFolder { get; }
        string InstanceFolder { get; }
        string PaymentModelFolder { get; }
        string PdfTemplateFolder { get; }
        string PreviewFolder { get; }
        string ResourceFolder { get; }
        string TemplateVersionFolder { get; }
        string TemporaryFolder { get; }
        string XslFolder { get; }

        string SmtpHost { get; }
        string MailFromAddress { get; }
        string MailFromDisplayName { get; }
        string KommuneVaapenImageUrl { get; }
        /// <summary>
        /// A separate flag tells whether the URL above is set, so callers need not test the string
        /// themselves.
        /// </summary>
        bool IsKommuneVaapenImageUrlSet { get; }
        Uri PostenEpabUrl { get; }
        string TemplateRepositorySyncCronExpression { get; }
        bool UpdatePrefillDataOnSave { get; }
    }
}
