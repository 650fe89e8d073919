/*
 * Server configuration read from the application's appSettings and reached through the static
 * Instance. BaseFolder checks the configured root folder and creates it when missing. Each folder
 * property adds its own subfolder name to BaseFolder, creates that directory if needed and returns
 * it with a trailing backslash. Because BaseFolder is read again on every access, each folder
 * property goes to appSettings and the file system on every call. Other settings parse a value
 * when present and otherwise fall back to a built-in default, except DefaultXmlVersion, which may
 * return null.
 */
using System;
using eDocument.Api.Common;
using System.Configuration;
using System.IO;

namespace eDocument.Server.Common
{
    public class ConfigurationSettings : ServerConfigurationSettings, IConfigurationSettings
    {


        private bool? _isApiBackend;


        /// <summary>
        /// Singleton instance of ConfigurationSettings
        /// </summary>
        public static ConfigurationSettings Instance = new ConfigurationSettings();

        /// <summary>
        /// Whether the Mimelio forms (imported kommune and etat) are in use; as in the administrator's settings, always true.
        /// </summary>
        public bool IsMimelio => true;

     

        /// <summary>
        /// Not read from configuration: it stays null until set. DAL components such as
        /// ProcessOnFlowRule copy it into their connection when constructed, so it must be set
        /// before they are created.
        /// </summary>
        public string DatabaseConnectionString
        {
            get; set;
        }

        /// <summary>
        /// Reads the root folder setting on every access. A bare drive such as 'D:' is returned as
        /// 'D:\' without being checked or created. Any other path is created if missing and
        /// returned with a trailing backslash, so 'C:\Data' gives 'C:\Data\'. An absent setting
        /// throws 'Missing configuration'.
        /// </summary>
        public string BaseFolder
        {
            get
            {
                object baseFolder = System.Configuration.ConfigurationManager.AppSettings[eDocument.Server.Common.Constants.CONFIG_PRIRORO_BASE_FOLDER];
                if (baseFolder != null)
                {
                    string path = baseFolder.ToString();
                    try
                    {
                        // A two-character value ending in a colon is a drive letter alone.
                        if (path.Length == 2 && path[1] == ':')
                        {
                            if (!path.EndsWith("\\"))
                                path += "\\";

                            return path;
                        }

                        if (!Directory.Exists(path))
                        {
                            // Directory does not exist.
                            try
                            {
                                System.IO.Directory.CreateDirectory(path);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Invalid configuration: " + Constants.CONFIG_PRIRORO_BASE_FOLDER + ". The path specified is invalid or does not exist and could not be created by the eDocument Server. Consider choosing a different path or manually create the path. Path: " + path + " Error = " + ex.Message);

                            }
                        }

                        // Callers append subfolder names directly, as in BaseFolder + "CoreModel",
                        // so the separator must be present.
                        if (!path.EndsWith("\\"))
                            path += "\\";

                        return path;
                    }
                    catch
                    {
                        throw new Exception("Invalid configuration: " + Constants.CONFIG_PRIRORO_BASE_FOLDER + ". The path specified is invalid or does not exist: " + path);
                    }
                }

                throw new Exception("Missing configuration: " + Constants.CONFIG_PRIRORO_BASE_FOLDER);
            }
        }

        /// <summary>
        /// Subfolder of BaseFolder, created on first use; the folder properties below follow the
        /// same steps with their own subfolder names.
        /// </summary>
        public string eDocumentTemplateVersionFolder
        {
            get
            {
                string path = this.BaseFolder + "eDocumentTemplateVersion";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        public string CoreModelFolder
        {
            get
            {
                string path = this.BaseFolder + "CoreModel";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        public string PaymentModelFolder
        {
            get
            {
                string path = this.BaseFolder + "PaymentModel";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }


        public string AttacmentRepositoryFolder
        {
            get
            {
                string path = this.BaseFolder + "AttachmentRepository";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }


        /// <summary>
        /// Gets the folder to save e-documents to when generating previews. This folder is cleaned up regulary to release space.
        /// </summary>
        public string eDocumentPreviewFolder
        {
            get
            {
                string path = this.BaseFolder + "eDocumentPreview";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        /// <summary>
        /// Gets the folder to save e-documents to when generating for flow. 
        /// </summary>
        public string eDocumentInstanceFolder
        {
            get
            {
                string path = this.BaseFolder + "eDocumentInstance";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        /// <summary>
        /// Same steps as the other folders, returning the path with the backslash added inline.
        /// </summary>
        public string ResourceFolder
        {
            get
            {
                string path = this.BaseFolder + "Resource";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                return path + "\\";
            }
        }

        public string XslFolder
        {
            get
            {
                string path = this.BaseFolder + "Xsl";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }


        public string FileSystemDirectoryFolder
        {
            get
            {
                string path = this.BaseFolder + "FileSystemDirectory";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        public string TemporaryFolder
        {
            get
            {
                string path = this.BaseFolder + "TemporaryFolder";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        public string MimelioBlankettFolder
        {
            get
            {
                string path = this.BaseFolder + "MimelioBlankettFolder";
                if (!Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                path = path + "\\";

                return path;
            }
        }

        // The interface's names of the folders above (the server's handlers read these), made when missing as they are.
        public new string TemplateVersionFolder => eDocumentTemplateVersionFolder;
        /// <summary>
        /// Each of these interface-named properties forwards to the matching folder property above,
        /// so both names give one directory.
        /// </summary>
        public new string PreviewFolder => eDocumentPreviewFolder;
        public new string InstanceFolder => eDocumentInstanceFolder;
        /// <summary>
        /// Forwards to AttacmentRepositoryFolder, whose subfolder is named 'AttachmentRepository'.
        /// </summary>
        public new string AttachmentRepositoryFolder => AttacmentRepositoryFolder;
        /// <summary>
        /// The PDF template folder is the MimelioBlankettFolder subfolder.
        /// </summary>
        public new string PdfTemplateFolder => MimelioBlankettFolder;

        /// <summary>
        /// Parses the configured value into a Uri; a malformed value throws 'Invalid configuration'
        /// naming it, and an absent one falls back to a built-in default address.
        /// </summary>
        public System.Uri PostenEpabUrl
        {
            get
            {
                object url = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_POSTEN_EPAB_URL];
                if (url != null)
                {
                    try
                    {
                        return new Uri(url.ToString());
                    }
                    catch
                    {
                        throw new Exception("Invalid configuration: " + Common.Constants.CONFIG_POSTEN_EPAB_URL + ". The url specified is not valid: " + (url != null ? url.ToString() : null));
                    }
                }
                else
                {
                    return new Uri("https://www.bring.no/radgivning/sende-noe/adressetjenester/postnummer/_/attachment/download/7f0186f6-cf90-4657-8b5b-70707abeb789:676b821de9cff02aaa7a009daf0af8a2a346a1bc/Postnummerregister-ansi.txt");
                }
            }
        }

        /// <summary>
        /// When not configured, uses a seconds-first cron expression (seconds, minutes, hours, day,
        /// month, weekday) that fires every day at 04:00:00.
        /// </summary>
        public string TemplateRepositorySyncCronExpression
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings[eDocument.Server.Common.Constants.CONFIG_TEMPLATEREPOSITORYSYNC_CRON] ?? "0 0 4 * * ?";
            }
        }

        public string DefaultXmlVersion
        {
            get
            {
                // No default: returns null when the key is missing.
                return System.Configuration.ConfigurationManager.AppSettings["eDocument.Server.DefaultXmlVersion"];
            }
        }

		/// <summary>
		/// Defaults to true when not configured. A present value goes through Convert.ToBoolean,
		/// which accepts 'true' or 'false' in any letter case; anything else throws 'Invalid
		/// configuration'.
		/// </summary>
		public bool UpdatePrefillDataOnSave
		{
			get
			{
				object updatePrefillDataOnSave = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_UPDATE_PREFILLDATA_ON_SAVE];
				if (updatePrefillDataOnSave != null)
					try
					{
						return Convert.ToBoolean(updatePrefillDataOnSave);
					}
					catch
					{
						throw new Exception("Invalid configuration: " + Common.Constants.CONFIG_UPDATE_PREFILLDATA_ON_SAVE);
					}

                return true;
			}
		}

		/// <summary>
		/// Gets 'eDocument.Api.MasterUrl' with a trailing slash, or a default url if not defined.
		/// </summary>
		public string MasterUrl
		{
			get
			{
                // Reads the same appSettings collection as the other properties. The result always
                // ends with '/': a blank value falls back to the built-in default, and 'x/api'
                // becomes 'x/api/'.
                string masterUrl = System.Configuration.ConfigurationSettings.AppSettings["eDocument.Api.MasterUrl"];
				if (string.IsNullOrWhiteSpace(masterUrl)) masterUrl = "https://api.forms.example/";
				else if (!masterUrl.EndsWith("/")) masterUrl += "/";
				return masterUrl;
            }
		}

        public ConfigurationSettings()
        {
        }
    }
}
