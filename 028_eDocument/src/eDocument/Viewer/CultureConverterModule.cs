using System;
using System.Web;
using Common.Logging;

namespace eDocument.Viewer
{
	/// <summary>
	///  Utility module to replace the norwegian culture names bokmål (nb, no-bok) and nynorsk (nn, no-nyn) with 
	///  the specific cultures norwegian bokmål (nb-NO) and norwegian nynorsk (nn-NO).
	///  The module does not overrule specific culture requests. 
	///  To add this module to a web site (pre 3.0 .net framework), add the following to the httpModules section of the site web.config-file:
	///  <add name="cultureconverter" type="eDocument.Viewer.CultureConverterModule,eDocument.Viewer" />
	/// </summary>
	public sealed class CultureConverterModule : IHttpModule
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof (CultureConverterModule).FullName);

		public void Init(HttpApplication context)
		{
			_log.Debug("Init() start");
			// Runs before the handler executes, so the handler sees the replaced languages.
			context.PreRequestHandlerExecute += application_PreRequestHandlerExecute;
			_log.Info("Registered eventhandler for HttpContext.PreRequestHandlerExecute");
			_log.Debug("Init() end");
		}

		private static void application_PreRequestHandlerExecute(object sender, EventArgs e)
		{
			// Check whether user request included preferred languages
			if (HttpContext.Current.Request.UserLanguages != null)
			{
				// Check all user requested languages for both "nb" or "nn" and replace with nb-NO or nn-NO.
				// This is done in the array user provided us to make sure all languages are checked.
				for (int i = 0; i < HttpContext.Current.Request.UserLanguages.Length; i++)
				{
					// Debug language of each preferred browser language
					var userLanguage = HttpContext.Current.Request.UserLanguages[i];
					// The guard skips the string.Format work when debug logging is off.
					if (_log.IsDebugEnabled)
					{
						_log.Debug(string.Format("Language[{0}]={1}", i, userLanguage));
					}
					if (!string.IsNullOrEmpty(userLanguage))
					{
						// Only the exact ";q=" text is cut off. Any other form of the entry is
						// compared as it stands.
						var indexOfq = userLanguage.IndexOf(";q=");
						if (indexOfq != -1)
						{
							// Remove any trailing ;q=0.8
							userLanguage = userLanguage.Remove(indexOfq);
						}
						// Now, compare with known cultures and replace any with known culture. 
						var languageChanged = false;
						// Ordinal comparison is case-sensitive, so only these exact lowercase
						// codes are replaced. "NB" and specific cultures such as "nb-NO" stay
						// unchanged.
						if (string.CompareOrdinal(userLanguage, "nb") == 0)
						{
							// nb override
							userLanguage = "nb-NO";
							languageChanged = true;
						}
						else if (string.CompareOrdinal(userLanguage, "nn") == 0)
						{
							// nn overrride
							userLanguage = "nn-NO";
							languageChanged = true;
						}
						else if (string.CompareOrdinal(userLanguage, "no-bok") == 0)
						{
							// norwegian bokmål
							userLanguage = "nb-NO";
							languageChanged = true;
						}
						else if (string.CompareOrdinal(userLanguage, "no-nyn") == 0)
						{
							// norwegian nynorsk
							userLanguage = "nn-NO";
							languageChanged = true;
						}
						if (languageChanged)
						{
							if (_log.IsDebugEnabled)
							{
								// This reads the array before the assignment below, so the log
								// shows the original entry, such as "nb;q=0.8".
								_log.Debug(string.Format("Replaced {0} with {1}.", HttpContext.Current.Request.UserLanguages[i],
								                         userLanguage));
							}
							// Entries are overwritten in place. A replaced entry loses its weight,
							// so "nb;q=0.8" becomes "nb-NO" and no longer carries q=0.8.
							HttpContext.Current.Request.UserLanguages[i] = userLanguage;
						}
					}
				}
			}
		}

		#region IHttpModule Members

		public void Dispose()
		{
		}

		#endregion
	}
}
