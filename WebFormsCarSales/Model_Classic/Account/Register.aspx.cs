using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Model_Classic.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A return address outside this site is dropped, so a new user is sent home instead.
            string returnUrl = Request.QueryString["ReturnUrl"];
            CommonTasks objCommon = new CommonTasks();
            RegisterUser.ContinueDestinationPageUrl = objCommon.IsLocalUrl(returnUrl) ? returnUrl : null;
        }

        /// <summary>
        /// This is managed by the wizard triggered event.
        /// It will be fired up after the user was created.
        /// So we can authenticate the user, and redirect to the correct page(Current or Main)
        /// Remember that we dont regular Login Process IF WE USE THIS.
        /// (The other possibility would be just to set the redirect URL at the wizard creation)
        /// </summary>
        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // Set Authentication Cookie, without Persisting It ("False")
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false);

            // Check whether to save the referral URL
            string continueUrl = RegisterUser.ContinueDestinationPageUrl;

            if (String.IsNullOrEmpty(continueUrl))
            {
                continueUrl = "~/";
            }

            Response.Redirect(continueUrl);
        }
    }//Register class
}//Namespace
