/*
 * Maps URLs as controller/action/id, so the site root goes to Home's Index and id may be left out.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace GDSite
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
