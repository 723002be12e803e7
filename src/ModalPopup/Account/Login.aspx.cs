/*
 * Login page code-behind that passes the incoming ReturnUrl query value on to the registration
 * link, URL-encoded.
 */
using System;
using System.Web;
using System.Web.UI;

namespace ModalPopup.Account
{
    public partial class Login : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
