/*
 * Code-behind for the home page; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;

namespace WebFormsCarSales
{
    public partial class Home : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e) 
        { 
        }
    }
}
