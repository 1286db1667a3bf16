using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Model_Classic.Account
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set the link to the Resgister Page,
            // Saving in the querystring the page that will launch the login page,
            // so that the registration page can return to this page when it finish
            // its job.
            RegisterHyperLink.NavigateUrl =
              "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }

        /// <summary>
        /// The login control goes on to the ReturnUrl as it is; one outside this site is not
        /// followed, and the user goes to the default page instead.
        /// </summary>
        protected void LoginUser_LoggedIn(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            CommonTasks objCommon = new CommonTasks();
            if (!String.IsNullOrEmpty(returnUrl) && !objCommon.IsLocalUrl(returnUrl))
                Response.Redirect(FormsAuthentication.DefaultUrl);
        }
    }//Login class
}//namespace
