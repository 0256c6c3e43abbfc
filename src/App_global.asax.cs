/*
 * Builds a site map node on demand for members.aspx requests, titled from the request's "param"
 * value, through a resolve handler registered once at application start; returning null leaves
 * other pages to the provider's normal lookup. The remaining lifecycle handlers are empty.
 */
using System.Web;

namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class global_asax : System.Web.HttpApplication {
        private void Application_Start(object sender, System.EventArgs e)
        {
            System.Web.SiteMap.SiteMapResolve += new System.Web.SiteMapResolveEventHandler(HandleUnmappedNodes);
        }

        private void Application_End(object sender, System.EventArgs e)
        {
        }

        private void Application_BeginRequest(object sender, System.EventArgs e)
        {
        }

        private void Application_Error(object sender, System.EventArgs e)
        {
        }

        private void Session_Start(object sender, System.EventArgs e)
        {
        }

        private void Session_End(object sender, System.EventArgs e)
        {
        }

        public static System.Web.SiteMapNode HandleUnmappedNodes(object sender, System.Web.SiteMapResolveEventArgs e)
        {
            HttpContext context = HttpContext.Current;

            // Lowercasing makes the match case-insensitive, and Contains also matches paths such
            // as "/OldMembers.aspx".
            if (context.Request.Path.ToLower().Contains("members.aspx"))
            {
                // The indexer searches query string, form, cookies and server variables in turn.
                string message = context.Request["param"];
                if (string.IsNullOrEmpty(message)) message = "Unmapped Page";
                SiteMapNode sNode = new SiteMapNode(SiteMap.Provider, "~/Members.aspx", "~/Members.aspx", message);
                // Attaching to the root gives breadcrumbs a two-level trail: root, then this page.
                sNode.ParentNode = SiteMap.Provider.RootNode;
                return sNode;
            }
            return null;
        }

        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                // Casts the context's profile to the default profile type.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
    }
}
