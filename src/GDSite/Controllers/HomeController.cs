/*
 * Signs in one of three roles chosen by type: designers and users by email and password in their
 * tables, the admin by the adminEmail and adminPassword app settings. A match stores the id, or
 * the admin's email, in session and redirects to that role's controller.
 */
using GDSite.Models;
using System.Linq;
using System.Web.Configuration;
using System.Web.Mvc;

namespace GDSite.Controllers
{
    public class HomeController : Controller
    {
        Database1Entities ob = new Database1Entities();

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Login(string email, string password, string type)
        {
            // Only the table named by type is queried; any other type leaves both null.
            var designer = type == "designer" ? ob.DAccounts.FirstOrDefault(s => s.email == email && s.password == password) : null;
            var user = type == "user" ? ob.UAccounts.FirstOrDefault(s => s.email == email && s.password == password) : null;
            if (designer != null)
            {
                Session["dId"] = designer.Id;
                Session["image"] = designer.image;
                return RedirectToAction("Index", "Designer");
            }
            if (user != null)
            {
                Session["uId"] = user.Id;
                return RedirectToAction("Index", "User");
            }
            if (type == "admin" && email == WebConfigurationManager.AppSettings["adminEmail"] && password == WebConfigurationManager.AppSettings["adminPassword"])
            {
                Session["admin"] = email;
                return RedirectToAction("Index", "Admin");
            }
            // Any failure shows the Index view again with this message.
            ViewBag.Message = "Wrong email or password";
            return View("Index");
        }
    }
}
