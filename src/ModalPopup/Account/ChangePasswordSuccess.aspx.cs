/*
 * Code-behind for a page whose load handler is empty and does nothing.
 */
using System;
using System.Web.UI;

namespace ModalPopup.Account
{
    public partial class ChangePasswordSuccess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
