/*
 * Master page code-behind with an empty load handler and no server-side logic.
 */
using System;
using System.Web.UI;

namespace ModalPopup
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
