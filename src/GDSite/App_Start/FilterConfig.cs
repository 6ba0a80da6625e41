/*
 * Registers HandleErrorAttribute as a global MVC filter, so unhandled action exceptions go through
 * MVC's error-view handling.
 */
namespace GDSite
{
    using System.Web;
    using System.Web.Mvc;

    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
