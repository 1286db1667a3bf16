using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Model_Classic
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Called when server starts.
        /// </summary>
        void Application_Start(Object sender, EventArgs e)
        {
            // Code that runs when the application starts.
        }

        /// <summary>
        /// Called when server is shutting down.
        /// </summary>
        void Application_End(Object sender, EventArgs e)
        {
            // Code that runs when the application shuts down.
        }

        /// <summary>
        /// Called when an unhandled exception occurs in the application.
        /// </summary>
        void Application_Error(Object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs.
        }

        /// <summary>
        /// Called when session opens.
        /// </summary>
        void Session_Start(Object sender, EventArgs e)
        {
            // Code that runs when a new session is started.
        }

        /// <summary>
        /// Called when session closes.
        /// </summary>
        void Session_End(Object sender, EventArgs e)
        {
            // Code that runs when a session ends.
        }
    }//Global class
}//namespace
