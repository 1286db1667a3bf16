/*
 * Adapts BLUsuaris to ASP.NET membership. ValidateUser and CreateUser both obtain the user's
 * numeric code from BLUsuaris; the three settings properties shape what CreateUserWizard asks for,
 * and every other member throws NotSupportedException. Name is set by the inherited
 * ProviderBase.Initialize from the configured provider entry.
 */
using System;
using System.Web;
using System.Web.Security;
using AccesDadesEF.Business_Layer;

namespace Model_Classic.Account
{
    /// <summary>
    /// Membership over BLUsuaris for the Login and CreateUserWizard controls: a valid login and a
    /// new account both keep the user's code in Session["codUsuari"], which every page reads.
    /// </summary>
    public class UsuarisMembershipProvider : MembershipProvider
    {
        #region Used by Login and CreateUserWizard

        public override bool ValidateUser(string username, string password)
        {
            BLUsuaris objUsuaris = new BLUsuaris();
            // Any code above zero counts as a valid login; zero or below fails.
            int codUsuari = objUsuaris.ValidateUser(username, password);

            // HttpContext.Current is null outside a request, so this needs a live request with
            // session state; a failed login leaves any code stored by an earlier login in place.
            if (codUsuari > 0)
                HttpContext.Current.Session["codUsuari"] = codUsuari;
            return codUsuari > 0;
        }

        /// <summary>
        /// Only username, password and email are used; the question, answer, approval flag and
        /// providerUserKey are ignored.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            BLUsuaris objUsuaris = new BLUsuaris();

            // Anything other than exactly one added row is reported as ProviderError with a null
            // user.
            if (objUsuaris.AddUser(username, password, email) != 1)
            {
                status = MembershipCreateStatus.ProviderError;
                return null;
            }//if
            // Reads back the new user's code with the same credentials; unlike ValidateUser, the
            // result goes into Session with no check above zero.
            int codUsuari = objUsuaris.ValidateUser(username, password);
            HttpContext.Current.Session["codUsuari"] = codUsuari;
            status = MembershipCreateStatus.Success;
            // The code becomes the providerUserKey; the user is approved and not locked, all
            // activity dates are now and the lockout date is DateTime.MinValue.
            return new MembershipUser(Name, username, codUsuari, email, null, null, true, false,
                DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.MinValue);
        }

        /// <summary>
        /// False lets CreateUserWizard leave out the security question and answer fields.
        /// </summary>
        public override bool RequiresQuestionAndAnswer
        {
            get { return false; }
        }

        /// <summary>
        /// Reported to callers only; CreateUser itself checks no length or character rule before
        /// calling AddUser.
        /// </summary>
        public override int MinRequiredPasswordLength
        {
            get { return 1; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return 0; }
        }

        #endregion

        #region Not supported

        /// <summary>
        /// Anything that reaches a member in this region, such as Membership.GetUser or a
        /// ChangePassword control, throws NotSupportedException.
        /// </summary>
        public override string ApplicationName
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override bool EnablePasswordReset
        {
            get { throw new NotSupportedException(); }
        }

        public override bool EnablePasswordRetrieval
        {
            get { throw new NotSupportedException(); }
        }

        public override int MaxInvalidPasswordAttempts
        {
            get { throw new NotSupportedException(); }
        }

        public override int PasswordAttemptWindow
        {
            get { throw new NotSupportedException(); }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { throw new NotSupportedException(); }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RequiresUniqueEmail
        {
            get { throw new NotSupportedException(); }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            throw new NotSupportedException();
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        public override string ResetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string userName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }

        #endregion
    }//UsuarisMembershipProvider class
}//namespace
