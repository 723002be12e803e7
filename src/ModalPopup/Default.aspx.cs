/*
 * Demo page that opens the popup control with a title, an icon, a button set and a preselected
 * choice. It then shows the choice the user confirmed.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ModalPopup
{
    public partial class _Default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            PopMessageControl1.Title = "This is the title";
            PopMessageControl1.ImageUrl = "~/images/User_Male_Information.png";
            PopMessageControl1.PopupButtonSet = PopupButtonSet.OkPostback;
            // Set the selected value in the dropdown (optional, can be set by user)
            PopMessageControl1.SelectedValue = "Correct";
            PopMessageControl1.Show();
        }

        protected void PopMessageControl1_OK(object sender, PopupMessageArgs e)
        { 
            // The cast expects the popup control as sender. Its OK handler copies the dropdown's
            // selected text into SelectedValue before raising the event.
            PopMessageControl ctrl = (PopMessageControl)sender;
            if (!string.IsNullOrEmpty(ctrl.SelectedValue))
            {
                lblAction.Text = "You chose: '" + ctrl.SelectedValue + "'";
            }
        }
    }
}
