/*
 * User pages for portfolios, their detail and comments, designers and favourites, all gated by the
 * uId session key that HomeController.Login sets. Data goes through the repository injected into
 * the constructor, and each write ends in a redirect to the page showing its result.
 */
using GDSite.Models;
using System.Web.Mvc;

namespace GDSite.Controllers
{
    public class UserController : Controller
    {
        /// <summary>
        /// With no uId, every action shows this admin error view instead of redirecting to login.
        /// </summary>
        const string Error = "~/Views/Admin/Error.cshtml";
        IUserRepository ir;

        public UserController(IUserRepository obj)
        {
            this.ir = obj;
        }

        public ActionResult Index()
        {
            if (Session["uId"] == null) return View(Error);
            return View(ir.GetPortfolios());
        }

        public ActionResult Detail(int id)
        {
            if (Session["uId"] == null) return View(Error);
            return View(ir.GetDetail(id));
        }

        public ActionResult PostComment(int pid, string comment)
        {
            if (Session["uId"] == null) return View(Error);
            ir.Post((int)Session["uId"], pid, comment);
            return RedirectToAction("Detail", new { id = pid });
        }

        public ActionResult Designers()
        {
            if (Session["uId"] == null) return View(Error);
            return View(ir.GetDesigners());
        }

        public ActionResult AddFavourite(int id)
        {
            if (Session["uId"] == null) return View(Error);
            // id is a designer's id.
            ir.AddFavourties(id, (int)Session["uId"]);
            return RedirectToAction("Favourites");
        }

        public ActionResult Favourites()
        {
            if (Session["uId"] == null) return View(Error);
            return View(ir.GetFavourties((int)Session["uId"]));
        }

        public ActionResult Logout()
        {
            // Only uId is cleared; other session keys stay set.
            Session["uId"] = null;
            return RedirectToAction("Index", "Home");
        }
    }
}
