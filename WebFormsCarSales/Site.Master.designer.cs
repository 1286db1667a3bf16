namespace WebFormsCarSales
{
    public partial class Site
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm MainForm;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContentPH;
    }
}
