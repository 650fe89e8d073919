using Xunit;

namespace eDocument.Tests.Admin
{
    /// <summary>The administrator's start and pages over HTTP, through nginx and fastcgi-mono-server4 (see AdminSite).</summary>
    public class AdminSiteTests : IClassFixture<AdminSite>
    {
        private readonly AdminSite _site;

        public AdminSiteTests(AdminSite site)
        {
            _site = site;
        }

        private Browser LogIn(string username)
        {
            var browser = _site.NewBrowser();
            browser.Get("User/LogIn.aspx");
            browser.Post("btnLogIn", ("txtUsername", username), ("txtPassword", AdminSite.Password));
            return browser;
        }

        [Fact]
        public void The_start_asks_for_a_log_in_that_refuses_a_wrong_password_and_takes_the_right_one_to_the_home_page()
        {
            var browser = _site.NewBrowser();
            browser.Get("");
            Assert.EndsWith("/User/LogIn.aspx", browser.Address.AbsolutePath);

            browser.Post("btnLogIn", ("txtUsername", AdminSite.Member), ("txtPassword", "feil"));
            Assert.EndsWith("/User/LogIn.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Feil brukernavn eller passord", browser.Page);

            browser.Post("btnLogIn", ("txtUsername", AdminSite.Member), ("txtPassword", AdminSite.Password));
            Assert.EndsWith("/User/Home.aspx", browser.Address.AbsolutePath);
        }

        [Fact]
        public void The_user_list_shows_the_customers_administrators_from_the_database()
        {
            var page = LogIn(AdminSite.Super).Get("User/List.aspx");

            Assert.Contains(AdminSite.Member, page);
            Assert.Contains(AdminSite.Super, page);
            Assert.Contains("Redaktør, Sending", page);
        }

        [Fact]
        public void Without_a_licence_from_the_API_a_customers_administrator_gets_no_menu_and_is_turned_away_from_its_pages()
        {
            var browser = LogIn(AdminSite.Member);

            Assert.DoesNotContain("@Href", browser.Get("eDocumentMenu/Menu.aspx"));
            browser.Get("eDocumentTemplate/List.aspx");
            Assert.EndsWith("/_Main/Forbidden.aspx", browser.Address.AbsolutePath);
            Assert.Contains("reason=2", browser.Address.Query);

            Assert.Contains("@Href", LogIn(AdminSite.Super).Get("eDocumentMenu/Menu.aspx"));
        }
    }
}
