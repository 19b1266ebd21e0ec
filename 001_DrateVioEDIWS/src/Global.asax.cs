/*
 * Holds the ASP.NET application and session event handlers; only Application_BeginRequest does any
 * work, and the rest are empty.
 */
using System;
using System.Web;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using System.IO;

namespace DrateVio.EDIWS
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Runs on every request and points Ambiente.AppDirectory at the parent of
            // Ambiente.BinDirectory. For example, site\bin gives site, so code relying on
            // AppDirectory works from the site root rather than from bin.
            Ambiente.AppDirectory = new DirectoryInfo(Path.Combine(Ambiente.BinDirectory.FullName, ".."));
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
