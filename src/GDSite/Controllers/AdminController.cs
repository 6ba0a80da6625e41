/*
 * Serves the admin area. Every action is gated by OnActionExecuting, which replaces the result
 * with the Error view unless Session["admin"] is set. Most actions forward to the injected admin
 * repository and pass its result to a view, while the two delete actions redirect back to their
 * listing pages. DrawChart queries the database context directly and renders a bar chart of
 * portfolio likes as a PNG image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using GDSite.Models;
using System.Data;
using System.Web.Security;
using System.Data.Entity;
using System.Web.Helpers;


namespace GDSite.Controllers
{
    public class AdminController : Controller
    {
        IAdminRepository ir;
        /// <summary>
        /// This context is used only by DrawChart; other data goes through the repository.
        /// </summary>
        Database1Entities ob = new Database1Entities();


        public AdminController(IAdminRepository obj)
        {
            this.ir = obj;
        }
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Setting Result short-circuits the request, so the action body never runs without an
            // admin session.
            if (Session["admin"] == null)
            {
                filterContext.Result = View("Error");
            }
        }
        // GET: Admin
       public ActionResult Index()
        {
            return View();
        }
        public ActionResult Logout()
        {
            // Clearing the key makes the next admin request fail the session check in
            // OnActionExecuting.
            Session["admin"] = null;
            return RedirectToAction("Index", "Home");
        }
        public ActionResult Delete()
        {
            return View(ir.Delete());
        }
        public ActionResult Main()
        {
            return View(ir.Main());
        }

        public ActionResult DeleteDesigner()
        {
            return View(ir.DeleteDesigner());
        }

        public ActionResult ViewAll()
        {
            return View(ir.ViewAll());
        }
        public ActionResult DeleteD(int id)
        {
            ir.DeleteD(id);

            return RedirectToAction("DeleteDesigner");
        }
        public ActionResult DeleteU(int id)
        {
            ir.DeleteU(id);
            return RedirectToAction("Delete");
        }

        public ActionResult ViewTop()
        {
            return View();
        }
        public ActionResult DrawChart()
        {
            // Portfolio names, sorted by like count from highest to lowest, become the bar labels.
            var data = (from x in ob.Portfolios orderby x.Likes.Count descending select x).ToList();
            List<string> l = new List<string>();
            foreach (var t in data)
            {
                l.Add(t.portfolioName);
            }

            var xdata = l.ToArray();
            // The counts are queried separately but sorted the same way, so the i-th count is the
            // i-th largest. The i-th name has that same count, and ties also pair correctly: two
            // portfolios with 3 likes each get 3 and 3.
            var ydata = ((from x in ob.Portfolios select x.Likes.Count).ToList()).OrderByDescending(y => y).ToArray();
            var chart = new Chart(width: 400, height: 200)
               .AddSeries(
                    chartType: "bar",
                    xValue: xdata,
                    yValues: ydata);
            // Renders the chart to PNG bytes and returns them as the response body.
            return File(chart.GetBytes("png"), "image/bytes");
        }
        public ActionResult ViewPortfolio()
        {
            return View("ViewPortfolio",ir.ViewPortfolio());
        }

    }
}
