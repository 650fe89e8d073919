using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.VaultAdmin;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace eDocument.Server.Administrator.eDocumentMenu.edocmenu
{
	using Util = global::eDocument.Server.Administrator.VaultAdmin.Util;
	public class MenuCreator
	{
		/// <summary>
		/// Replaced by CreateRoot on every Create call; CreateMenu appends groups to it.
		/// </summary>
		private Menu _menu;
		private readonly AdminUser _adminUser;
		private LicenseInfo _licenseInfo;
		/// <summary>
		/// Upper-cased relative paths, with ".aspx" added, gathered by CreateMenu. The list is
		/// never cleared, so a second Create on the same instance adds to the paths from the first
		/// call.
		/// </summary>
		private readonly List<string> _paths = new List<string>();

		public MenuCreator(AdminUser adminUser)
		{
			_adminUser = adminUser;
		}

		/// <summary>
		/// The roles argument is tested by substring containment, not by splitting it into separate
		/// roles. CreateRoot must run before any CreateMenu call, because CreateMenu adds groups to
		/// _menu.
		/// </summary>
		public Menu Create(string roles)
		{
			CreateRoot();

			_licenseInfo = null;

			try
			{
				// Any exception from the licence lookup is swallowed and leaves _licenseInfo null.
				// For a non-super admin that stops the menu after the root.
				_licenseInfo = ApiWrapper.GetLicenseInfo(HttpContext.Current.User, SessionData.ConsumerID);
			}
			catch
			{
			}

			// A super admin, or a roles string containing Super or ALL, gets every role-gated
			// group except the Designer2 one.
			var all = _adminUser.IsSuperAdmin || roles.Contains(UserRoles.Super) || roles.Contains(UserRoles.ALL);

			if (_licenseInfo == null && !_adminUser.IsSuperAdmin)
			{
				// licenseinfo is null, customer has missing or expired license. DO NOT show rest of menu
				return _menu;
			}

			if (all)
			{
				CreateSystemAdministrationMenu(roles);
			}

			if (all || roles.Contains(UserRoles.Super))
			{
				CreateCustomerAndUsersMenu(roles);
			}

			if (all || roles.Contains(UserRoles.Designer))
			{
				CreateFormsAndSubscriptionsMenu();
			}

			if (all || roles.Contains(UserRoles.Integration))
			{
				CreateIntegrationMenu(_licenseInfo);
			}

			if (all || roles.Contains(UserRoles.Case))
			{
				CreateCaseMenu();
			}

			// This group is outside the "all" shortcut, so only an explicit Designer2 role adds
			// it.
			if (roles.Contains(UserRoles.Designer2))
			{
				CreateDesignerMenu();
			}

			return _menu;
		}

		private void CreateCaseMenu()
		{
			// The last entry is a hidden wildcard, so every page under priroro-sak passes
			// Contains.
			CreateMenu("Saksbehandling", new List<MenuItem>
			{
				new MenuItem("Alle saker", "priroro:AllCases"),
				new MenuItem("Mine saker", "priroro:MyCases"),
				new MenuItem("Ikke tildelte saker", "priroro:UnassignedCases"),
				new MenuItem("priroro-sak/*")
			});
		}

		private void CreateDesignerMenu()
		{
			// The empty title gives a label of two spaces. The only entry is a hidden wildcard, so
			// this group registers the path and shows no links.
			CreateMenu("", new List<MenuItem>
			{
				new MenuItem("priroro-designer/*")
			});
		}

		private void CreateFormsAndSubscriptionsMenu()
		{
			CreateMenu("Skjema", new List<MenuItem>
			{
				!SessionData.CurrentConsumer.AdditionalModules.Contains("designer") ? new MenuItem("Opprett", "eDocumentTemplate/Create.aspx") : null,
				new MenuItem("Oversikt", "eDocumentTemplate/List.aspx"),
				new MenuItem("Delte skjema", "eDocumentTemplate/Shared.aspx", SessionData.CurrentConsumer.AdditionalModules.Contains("templatesSubscribe|")),
				new MenuItem("Kategori", "eDocumentTemplateCategory/List.aspx"),
				new MenuItem("Visning", "eDocumentViewer/List.aspx"),
				new MenuItem("Kataloger", "eDocumentTemplate/TemplateCatalogList.aspx", _adminUser.IsSuperAdmin),
				new MenuItem("eDocumentTemplate/*"),
				new MenuItem("eDocumentTemplateVersion/*"),
				new MenuItem("eDocumentTemplateCategory/*"),
				new MenuItem("eDocumentViewer/*"),
				new MenuItem("Solnozo.Administrator/ReadMore.aspx"),
				new MenuItem("Solnozo.Administrator/*"),
			});
		}

		private void CreateIntegrationMenu(LicenseInfo licenseInfo)
		{
			var items = new List<MenuItem>
			{
				new MenuItem("Prosess", "Process/List.aspx"),
			};

			// Any non-blank value in this app setting adds the three legacy entries.
			var hasLegacyActions = !string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["eDocument.Server.Administrator.LegacyActions"]);

			if (hasLegacyActions)
			{
				items.Add(new MenuItem("Handling (v6)", "Action/List.aspx"));
				items.Add(new MenuItem("E-post (v6)", "MailAddress/List.aspx"));
				items.Add(new MenuItem("E-post liste (v6)", "MailDistributionList/List.aspx"));
			}

			var generalItems = new List<MenuItem>
			{
				new MenuItem("Action/*"),
				new MenuItem("Process/*"),
				new MenuItem("MailAddress/*"),
				new MenuItem("MailDistributionList/*"),
				new MenuItem("E-postkvittering", "MailReceipts/List.aspx"),
				new MenuItem("MailReceipts/*"),
				new MenuItem("XSL", "XSL/List.aspx"),
				new MenuItem("Xsl/*"),
				new MenuItem("DestinationSystem/*"),
				new MenuItem("PDF/XFT", "MimelioBlankett/List.aspx"),
				new MenuItem("MimelioBlankett/*"),
			};

			items.AddRange(generalItems);

			if (_adminUser.IsSuperAdmin)
				items.Add(new MenuItem("System", "DestinationSystem/Manage.aspx"));

			// Before this call Create has already returned for non-super admins without a licence,
			// so licenseInfo can be null here only for a super admin. In that case the vault
			// entries are left out.
			if (licenseInfo != null)
			{
				var canUseVault = licenseInfo.ContainsModule("priroro-vault") && Util.IsVaultConfigured;

				if (canUseVault)
				{
					items.Add(new MenuItem("Mottak", "VapourClients/List.aspx"));
					items.Add(new MenuItem("VapourClients/*"));
				}
			}

			CreateMenu("Forsendelse", items);

			CreateMenu("Innsendte skjema", new List<MenuItem>
			{
				new MenuItem("Søk på referanse-ID", "ExecutedProcess/Search.aspx"),
				new MenuItem("Statistikk og data", "Solnozo.Administrator/Search.aspx"),
				new MenuItem("Innsendinger med feil", "AbortedProcess/List.aspx"),
				new MenuItem("Avbrutte prosesser Detaljer", "AbortedProcess/Details.aspx", false),
				new MenuItem("Mangler", "InstanceWithNoProcess/List.aspx"),
				new MenuItem("GDPR", "Consumer/ListConsumerDeleteProfiles.aspx"),

				new MenuItem("Process/Details.aspx"),
				new MenuItem("Process/Execute.aspx"),
				new MenuItem("Process/ExecuteBatch.aspx"),
				new MenuItem("AbortedProcessListItem/*"),
			});

			CreateMenu("Arbeidsflyt", new List<MenuItem>
			{
				new MenuItem("Opprett", "WorkFlow/Create.aspx"),
				new MenuItem("Oversikt", "WorkFlow/List.aspx"),
				new MenuItem("WorkFlow/*"),
			});
		}

		private void CreateSystemAdministrationMenu(string roles)
		{
			if (_adminUser.IsSuperAdmin)
			{
				CreateMenu("Systemadministrasjon", new List<MenuItem>
				{
					new MenuItem("Kundeadministrasjon", "Consumer/CustomerAdministration.aspx"),
					new MenuItem("Systemtekster og oversettelse", "Resources/SystemTextList.aspx"),
					new MenuItem("Resources", "Resources/SystemTextEdit.aspx", false),
				});
			}
		}

		private void CreateCustomerAndUsersMenu(string roles)
		{
			// On a Cloud installation only a super admin may create organisations. On any other
			// installation type, a roles string containing Super is enough.
			var allowCreateCustomer = ApiWrapper.GetInstallationType() == ApiWrapper.InstallationType.Cloud ? _adminUser.IsSuperAdmin : roles.Contains(UserRoles.Super);

			CreateMenu("Organisasjon og brukere", new List<MenuItem>
			{
				new MenuItem("Brukere", "User/List"),
				new MenuItem("User/Invite"),
				new MenuItem("Invitasjoner", "Consumer/PendingInvitations"),
				new MenuItem("User/AcceptRequestForAccess"),
				new MenuItem("User/Edit"),
				new MenuItem("User/ConnectOrganization", "User/ConnectOrganization.aspx", false),
				new MenuItem("Om organisasjonen", "Consumer/Update.aspx"),
				allowCreateCustomer ? new MenuItem("Opprett organisasjon", "Consumer/Create2.aspx") : null,
				_adminUser.IsSuperAdmin ? new MenuItem("Alle organisasjoner", "Consumer/List2.aspx", false) : null,
				new MenuItem("Consumer/*"),
				new MenuItem("Innstillinger og opsjoner", "Consumer/SettingsAndOptions.aspx"),
				new MenuItem("Tekster og språk", "Resources/List.aspx"),
				new MenuItem("Resources", "Resources/Edit.aspx", false),
				new MenuItem("Resources", "Resources/Edit.aspx/setvalue", false),
				new MenuItem("Resources", "Resources/EditPrivacy.aspx", false),
				new MenuItem("Resources", "Resources/EditHelp.aspx", false),
			});
		}

		/// <summary>
		/// The title is prefixed with two spaces. Every entry, visible or not, is recorded in
		/// _paths.
		/// </summary>
		private void CreateMenu(string title, List<MenuItem> items)
		{
			var group = new ItemGroup();

			group.Label = "  " + title;
			var g = group.Group = new GroupItem();
			group.Group.Item = new List<Item>();

			foreach (var menuItem in items)
			{
				if (menuItem == null)
				{
					continue;
				}

				// A relative URL gets ".aspx" appended unless it already ends with it, or ends
				// with "*" or "setvalue". For example, "User/List" becomes "User/List.aspx" and is
				// stored as "USER/LIST.ASPX". External URLs are stored unchanged.
				var url = menuItem.Url;

				if (menuItem.IsExternalUrl == false)
				{
					if (menuItem.Url.EndsWith("*") || menuItem.Url.EndsWith("setvalue"))
					{
						// do nothing
					}
					else
					{
						if (!menuItem.Url.EndsWith(".aspx"))
							url = url + ".aspx";
					}
				}

				_paths.Add(url.ToUpperInvariant());

				if (menuItem.IsVisible)
				{
					var i = new Item();

					// Only visible items become links. The path is made app-relative with "~/" and
					// resolved to an application-rooted path, for example "/app/User/List.aspx"
					// when the application runs under /app.
					url = "~/" + url;
					url = VirtualPathUtility.ToAbsolute(url);

					i.Label = menuItem.Display;
					i.Href = url;
					g.Item.Add(i);
				}
			}

			_menu.Group.Item.Add(group);
		}

		private void CreateRoot()
		{
			_menu = new Menu();
		}

		/// <summary>
		/// Checks if menupath exists, path gets trimmed, ie. /foo/bar trimmed to /foo/bar
		/// to check for /foo/* checks fo partial match with wilcard
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public bool Contains(string path)
		{
			if (string.IsNullOrWhiteSpace(path)) return false;

			path = path.ToUpperInvariant();

			if (path.StartsWith("~/"))
				path = path.Substring("~/".Length);

			if (_paths.Contains(path)) return true;

			var parts = path.Split(new char[] { '/' });

			if (parts.Length == 2)
			{
				var wildCardPath = parts[0] + "/*";

				return _paths.Contains(wildCardPath);
			}

			return false;
		}

		class MenuItem
		{
			/// <summary>
			/// Gives a hidden item with no label. It only adds its path for Contains.
			/// </summary>
			public MenuItem(string url) : this(null, url, false) { }

			public MenuItem(string display, string url, bool isVisible = true, bool isExternalUrl = false)
			{
				Display = display;
				Url = url;
				IsVisible = isVisible;
				IsExternalUrl = isExternalUrl;
			}

			public string Url { get; set; }
			public string Display { get; set; }
			public bool IsVisible { get; set; }
			public bool IsExternalUrl { get; set; }
		}
	}
}
