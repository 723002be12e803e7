using System;
using System.Web.UI;

namespace ModalPopup
{
    /// <summary>
    /// Every event handler is left empty; only Session_End carries a note on when it fires.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {

        }

        private void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        private void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs

        }

        private void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started

        }

        private void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.

        }

    }
}
