using System;
using System.Web.UI;

namespace ModalPopup.Account
{
    public partial class ChangePassword : Page
    {
        /// <summary>
        /// Left empty; the page relies entirely on the ChangePassword control declared in markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
