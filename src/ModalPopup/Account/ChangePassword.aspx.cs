using System;
using System.Web.UI;

namespace ModalPopup.Account
{
    public partial class ChangePassword : Page
    {
        /// <summary>
        /// Left empty; the page relies on the ChangePassword control declared in markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mono's ChangePassword control shows its success view instead of going to SuccessPageUrl,
        /// so the page goes there itself.
        /// </summary>
        protected void ChangeUserPassword_ChangedPassword(object sender, EventArgs e)
        {
            Response.Redirect(ChangeUserPassword.SuccessPageUrl);
        }
    }
}
