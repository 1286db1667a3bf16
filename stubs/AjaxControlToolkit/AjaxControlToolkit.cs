// Stand-in for AjaxControlToolkit, which NuGet does not serve: the ModalPopupExtender and
// AsyncFileUpload that the pages use, with plain postbacks in place of the toolkit's scripts.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Renders its popup panel hidden unless Show() was called on the server or the postback came
    /// from a control inside the panel (a list that posts back keeps the popup open); a click on
    /// its target shows the panel in the browser.
    /// </summary>
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string TargetControlID { get; set; }

        public string PopupControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebControl popup = NamingContainer.FindControl(PopupControlID) as WebControl;
            Control target = NamingContainer.FindControl(TargetControlID);
            if (popup == null) return;
            // The style is kept in view state, so it is set or removed on every request.
            if (shown || PostedFromInside(popup))
                popup.Style.Remove(HtmlTextWriterStyle.Display);
            else
                popup.Style[HtmlTextWriterStyle.Display] = "none";
            if (target != null)
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID, string.Format(
                    "document.getElementById('{0}').onclick = function () {{ document.getElementById('{1}').style.display = 'block'; return false; }};\n",
                    target.ClientID, popup.ClientID), true);
        }

        private bool PostedFromInside(Control popup)
        {
            string eventTarget = Page.Request.Form["__EVENTTARGET"];
            Control source = string.IsNullOrEmpty(eventTarget) ? null : Page.FindControl(eventTarget);
            for (; source != null; source = source.Parent)
                if (source == popup) return true;
            return false;
        }
    }

    /// <summary>
    /// A file input whose file arrives with the form's post; UploadedComplete is raised on load,
    /// before the postback's click handlers.
    /// </summary>
    public class AsyncFileUpload : FileUpload
    {
        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;

        /// <summary>
        /// The file that came with the post, or null when none came.
        /// </summary>
        public new HttpPostedFile PostedFile
        {
            get
            {
                HttpPostedFile file = base.PostedFile;
                return file != null && !string.IsNullOrEmpty(file.FileName) ? file : null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Page.IsPostBack && PostedFile != null && UploadedComplete != null)
                UploadedComplete(this, new AsyncFileUploadEventArgs());
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.Form.Enctype = "multipart/form-data";
        }
    }

    public class AsyncFileUploadEventArgs : EventArgs
    {
    }
}
