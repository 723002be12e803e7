/*
 * Registration page code-behind. It copies the ReturnUrl query value into the wizard. Once an
 * account is created, it signs the user in and redirects there, or to the site root when the
 * target is empty or not a local rooted path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace ModalPopup.Account
{
    public partial class Register : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            RegisterUser.ContinueDestinationPageUrl = Request.QueryString["ReturnUrl"];
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // A non-persistent cookie means the sign-in lasts only for the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            // The empty check runs first, which also keeps IsLocalUrl from indexing an empty
            // string.
            if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }

        private static bool IsLocalUrl(string url)
        {
            // Application-relative paths are resolved by Response.Redirect, so the rest after "~"
            // is checked as a rooted path.
            if (url.StartsWith("~/", StringComparison.Ordinal))
            {
                url = url.Substring(1);
            }
            // Examples: "/a" and "~/a" pass, "/" passes, and "//host" or "/\host" fail, as does
            // "a".
            return url[0] == '/' && (url.Length == 1 || (url[1] != '/' && url[1] != '\\'));
        }
    }
}
