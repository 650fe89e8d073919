/*
 * Reads the administrator's settings from the application's appSettings on every property access,
 * with no caching. Missing values become fixed defaults, so callers need not handle absent keys,
 * except for the two URL settings, which come back null.
 */
using System;
using System.Configuration;

namespace Solnozo.Administrator.Common
{
	internal sealed class ConfigurationSettings
	{
		#region Constructors
        /// <summary>
        /// Private, so the class is only a holder of static properties and is never instantiated.
        /// </summary>
        private ConfigurationSettings()
		{
		}
		#endregion

		#region Properties
		public static string SolnozoUrl
		{
			get
			{      
                string baseurl = System.Configuration.ConfigurationSettings.AppSettings["Solnozo.Administrator.SolnozoUrl"];

                // A configured base of "x/app" becomes "x/app/", so callers can append a relative
                // path directly; a missing key stays null.
                if(baseurl != null)
                    if(!baseurl.EndsWith("/"))
                        baseurl = baseurl + "/";

				return baseurl;
			}
		}

		public static bool IsLight
		{
			get
			{
				bool blnIsLight;
				// A missing key, or a value TryParse cannot read as "true" or "false", falls back
				// to true.
				if (!bool.TryParse(System.Configuration.ConfigurationSettings.AppSettings["Solnozo.Administrator.IsLight"], out blnIsLight))
					blnIsLight = true;

				return blnIsLight;
			}
		}
 
        public static bool IncludeViewerAspxPart
		{
		    get
		    {
			    string topath = System.Configuration.ConfigurationSettings.AppSettings["Solnozo.Administrator.SolnozoUrl.IncludeViewerAspx"];
			    // An empty or missing value gives false; a value Convert.ToBoolean cannot read,
			    // such as "yes", throws FormatException to the caller.
			    if(!String.IsNullOrEmpty(topath))
				    return System.Convert.ToBoolean(topath);
			    else
				    return false;
		    }
        }

		public static bool ShortUrlFormat
		{
		    get
		    {
			    string topath = System.Configuration.ConfigurationSettings.AppSettings["Solnozo.Administrator.SolnozoUrl.ShortFormat"];
			    // Parsed the same way as IncludeViewerAspxPart, but an empty or missing value
			    // defaults to true.
			    if(!String.IsNullOrEmpty(topath))
				    return System.Convert.ToBoolean(topath);
			    else
					return true;
		    }
		}

		public static string PdfUrl
		{
			get
			{
				return System.Configuration.ConfigurationSettings.AppSettings["Solnozo.Administrator.PdfUrl"];
			}
		}

		public static bool HideEditCategoryName
		{
			get
			{
			    string hide = System.Configuration.ConfigurationManager.AppSettings["Solnozo.Administrator.HideEditCategoryName"];
			    if(!String.IsNullOrEmpty(hide))
				    return System.Convert.ToBoolean(hide);
			    else
				    return false;
			}
		}
        #endregion
	}
}
