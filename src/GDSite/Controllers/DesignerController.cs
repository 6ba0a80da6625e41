/*
 * Serves a signed-in designer's pages, keyed by the designer id in Session["dId"]. Almost every
 * action first checks that key and renders the shared admin Error view when it is missing; Edit
 * and Delete also load the portfolio and require its d_id to match the session id. Portfolio data
 * goes through the injected designer repository, while the profile and top-portfolio pages query
 * the database context directly. Uploads pass through ImageName, which checks the extension and
 * gives each file a random name under ~/Files.
 */
using GDSite.Models;
using Ninject;
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GDSite.Controllers
{
    public class DesignerController : Controller
    {
        /// <summary>
        /// These are the allowed upload extensions, compared against the lowercased file extension.
        /// </summary>
        static string[] images = { ".jpg", ".jpeg", ".png", ".gif" };
        IDesignerRepository ir;
        Database1Entities ob = new Database1Entities();

        /// <summary>
        /// Returns a new GUID string followed by the lowercased extension, so Photo.PNG is stored
        /// as a GUID plus .png. Any other extension throws InvalidDataException carrying the
        /// original file name.
        /// </summary>
        static string ImageName(HttpPostedFileBase f)
        {
            string extension = Path.GetExtension(f.FileName).ToLower();
            if (!images.Contains(extension)) throw new InvalidDataException(f.FileName);
            return Guid.NewGuid() + extension;
        }

        public DesignerController(IDesignerRepository obj)
         {
             this.ir = obj;
        }

        // GET: Designer
        public ActionResult Index()
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            return View();
        }

        public ActionResult Portfolio()
        {

            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            int id = (int)Session["dId"];
            return View(ir.getPortfolios(id));
        }

        public ActionResult Contact()
        {


            return View();
        }

        public ActionResult About()
        {
            return View();
        }

        public ActionResult Add()
        {

            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            return View();
        }
        public ActionResult Detail(int id)
        {

            if (Session["dId"] == null)
            {
               return View("~/Views/Admin/Error.cshtml");
            }
            return View( ir.get(id));
        }
        public ActionResult EditDetail(int id)
        {

            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            return View(ir.get(id));
        }
        public ActionResult Edit(int id, string title, string desc, string detail)
        {
            // The null test runs first, so the cast is never applied to a missing session value.
            // The portfolio is then fetched and its d_id compared with the session id, so a
            // designer cannot update another designer's portfolio by id.
            if (Session["dId"] == null || ir.get(id).d_id != (int)Session["dId"])
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            ir.Update(id, title, desc, detail);
            // Redirects to Detail with the same id, which reloads the updated portfolio.
            return RedirectToAction("Detail", "Designer",new {id=id });
        }

        public ActionResult Delete(int id)
        {

            // This is the same owner check as in Edit, run before the delete.
            if (Session["dId"] == null || ir.get(id).d_id != (int)Session["dId"])
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            ir.Delete(id);
            return RedirectToAction("Portfolio");
        }
        public ActionResult AddPortfolio(Portfolio p)
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
           
                // The owner comes from the session, overriding any d_id posted with the form.
                int id = (int)Session["dId"];
                p.d_id = id;
                // Slot i holds the stored name of the i-th uploaded file. Slots with no file stay
                // null, so two uploads leave image3 as just \Files\.
                String[] s = new string[3];
            
                for (int i = 0; i < Request.Files.Count; i++)
                {
                    HttpPostedFileBase f = Request.Files[i];
                    // ImageName throws for a non-image extension and nothing here catches it, so
                    // ir.Add is not reached.
                    string fileName = ImageName(f);
                    f.SaveAs(Server.MapPath("~/Files/" + fileName));
                    s[i] = fileName;
                }

                p.image1 = @"\Files\" +s[0];
                p.image2 = @"\Files\" + s[1];
                p.image3 = @"\Files\" + s[2];
            

                ir.Add(p);


                // Renders the Index view directly instead of redirecting.
                return View("Index");
            
        }

        public ActionResult PostComment(int pid,string comment)
        {
            if (Session["dId"] == null)
            {
               return View("~/Views/Admin/Error.cshtml");
            }
            int did = (int)Session["dId"];
            // The comment is posted under the session designer's id rather than an id taken from
            // the form.
            ir.Post(did, pid, comment);


            return RedirectToAction("Detail",new { id=pid});
        }
        public ActionResult Logout()
        {

            Session["dId"] = null;
            return RedirectToAction("Index", "Home");
        }
        public ActionResult ViewProfile()
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            int id = (int)Session["dId"];
            // First throws if no account matches the id.
            var user = ob.DAccounts.Where(s => s.Id == id).First();
            return View(user);
           
        }
        public ActionResult EditProfile()
        {
            if (Session["dId"] == null)
            {
               return View("~/Views/Admin/Error.cshtml");
            }
            int id = (int)Session["dId"];
            var user = ob.DAccounts.Where(s => s.Id == id).First();
            return View(user);
        }

        public ActionResult EProfile(DAccount user)
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }
            // The account id is forced to the session id, so the posted form can only change the
            // signed-in designer's row.
            user.Id = (int)Session["dId"];
            try
            {
                // Each file overwrites user.image, so when several files are uploaded the last one
                // is kept.
                for (int i = 0; i < Request.Files.Count; i++)
                {
                    HttpPostedFileBase f = Request.Files[i];
                    string fileName = ImageName(f);
                    f.SaveAs(Server.MapPath("~/Files/" + fileName));
                    user.image = "/Files/" + fileName;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a rejected extension, falls back to the image path kept
                // in Session["image"] and still saves the other profile fields.
                user.image = (string)Session["image"];
               
                // Marking the posted entity Modified makes SaveChanges write all of its columns.
                ob.Entry(user).State = EntityState.Modified;
                ob.SaveChanges();
                return RedirectToAction("ViewProfile");
            }
            // Stores the new image path so the fallback above can reuse it on a later edit.
            Session["image"] = user.image;
            ob.Entry(user).State = EntityState.Modified;
            ob.SaveChanges();
            return RedirectToAction("ViewProfile");
        }


        public ActionResult ViewTop()
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }

            // Selects the top three portfolios by like count, highest first.
            var data = (from u in ob.Portfolios orderby u.Likes.Count() descending select u).Take(3).ToList();
          
            return View(data);
        }
        public ActionResult ViewDetail(int id)
        {
            if (Session["dId"] == null)
            {
                return View("~/Views/Admin/Error.cshtml");
            }

            // First throws when no portfolio has this id.
            Portfolio p= ob.Portfolios.Where(s => s.Id ==id).First();
            return View(p);
        }
    }
   
}
