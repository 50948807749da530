/*
 * Tests sign-in in the admin area. A page asked for without a session goes to the login page, a
 * wrong password shows an error, and the right password leads back to the page first asked for.
 * Signing in the same admin again ends the earlier session.
 */
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        private readonly SiteFixture site;

        public SignInTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void PageAskedBeforeSignInLeadsToSignInThenBack()
        {
            Browser browser = new Browser(site.BaseUrl);
            Page login = browser.Get("/Manage/BBS/Code.aspx");
            Assert.Equal("/Manage/Login.aspx", login.Url.AbsolutePath);
            Page refused = browser.Post(login, "BtnLogin", new() { ["TxtAdminName"] = "admin", ["TxtPassword"] = "wrong" });
            Assert.Contains("用户名或密码错误", refused.Html);
            // The refused page is posted again, so the page first asked for must survive a failed
            // attempt.
            Page code = browser.Post(refused, "BtnLogin", new() { ["TxtAdminName"] = "admin", ["TxtPassword"] = "admin888" });
            Assert.Equal("/Manage/BBS/Code.aspx", code.Url.AbsolutePath);
            Assert.Contains("验证码设置", code.Html);
        }

        [Fact]
        public void SignInElsewhereSendsTheEarlierSessionBackToSignIn()
        {
            Browser first = site.SignedIn();
            Assert.Equal("/Manage/BBS/UploadSetting.aspx", first.Get("/Manage/BBS/UploadSetting.aspx").Url.AbsolutePath);
            // Signing in as the same admin from a new browser must make the first browser's
            // session go back to the login page.
            site.SignedIn();
            Assert.Equal("/Manage/Login.aspx", first.Get("/Manage/BBS/UploadSetting.aspx").Url.AbsolutePath);
        }
    }
}
