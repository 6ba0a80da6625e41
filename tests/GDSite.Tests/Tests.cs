/*
 * xUnit tests that run controllers through the MVC dependency resolver against a new SQLite
 * database per test, built by the site's SQL script in a randomly named folder. The test class is
 * also the session: it overrides HttpSessionStateBase's indexer over a Hashtable, and a mocked
 * HttpContext returns it, so a login by one controller is seen by those resolved after it. Uploads
 * come from the files array.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using GDSite.App_Start;
using GDSite.Controllers;
using GDSite.Models;
using Moq;
using Xunit;

namespace GDSite.Tests
{
    public class Tests : HttpSessionStateBase
    {
        const string Error = "~/Views/Admin/Error.cshtml";
        Hashtable session = new Hashtable();
        string[] files;
        Mock<HttpContextBase> http = new Mock<HttpContextBase>();
        /// <summary>
        /// xUnit makes a new instance for each test, so each gets its own folder, database and
        /// session.
        /// </summary>
        string dir = Guid.NewGuid().ToString();

        static Tests()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            new Database1Entities().Database.Connection.ToString();
            NinjectWebCommon.Start();
        }

        public Tests()
        {
            Directory.CreateDirectory(dir + "/Files");
            // Connection strings using |DataDirectory| now point into this test's folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            var db = new SQLiteConnection("Data Source=" + dir + "/Database1.db");
            db.Open();
            // The script must seed the accounts the tests log in with; its path is relative to the
            // working directory.
            new SQLiteCommand(File.ReadAllText("../../../src/GDSite/App_Data/Database1.sql"), db).ExecuteNonQuery();
            http.Setup(h => h.Session).Returns(this);
            // Drops the leading ~: ~/Files/a.png maps to dir + /Files/a.png.
            http.Setup(h => h.Server.MapPath(It.IsAny<string>())).Returns<string>(p => dir + p.Substring(1));
            // Both lambdas read files at call time, so setting files just before an action decides
            // what it uploads.
            http.Setup(h => h.Request.Files.Count).Returns(() => files.Length);
            http.Setup(h => h.Request.Files[It.IsAny<int>()]).Returns<int>(i => new Posted { Name = files[i] });
        }

        public override object this[string name]
        {
            // A missing key gives null from the Hashtable, which the controllers' login checks
            // rely on.
            get { return session[name]; }
            set { session[name] = value; }
        }

        T Controller<T>() where T : Controller
        {
            // Each call resolves a new controller but gives it the shared mocked context, so
            // session and uploads carry across.
            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(http.Object, new RouteData(), controller);
            return controller;
        }

        static dynamic Model(ActionResult result) { return ((ViewResult)result).Model; }

        class Posted : HttpPostedFileBase
        {
            public string Name;
            public override string FileName { get { return Name; } }
            /// <summary>
            /// An upload's content is its own name, so saved files can be found on disk.
            /// </summary>
            public override void SaveAs(string path) { File.WriteAllText(path, Name); }
        }

        [Fact]
        public void DesignerJobs()
        {
            Assert.Equal(Error, ((ViewResult)Controller<DesignerController>().Portfolio()).ViewName);
            var home = Controller<HomeController>();
            Assert.Equal("Index", ((ViewResult)home.Login("designer@gd.site", "wrong", "designer")).ViewName);
            home.Login("designer@gd.site", "123456", "designer");
            var designer = Controller<DesignerController>();
            // Three uploads of one name must still leave three files in Files, as asserted below.
            files = new[] { "a.png", "a.png", "a.png" };
            designer.AddPortfolio(new Portfolio());
            int id = Model(designer.Portfolio())[0].Id;
            designer.Edit(id, "Q", "", "");
            designer.PostComment(id, "nice");
            // As designer 2, editing or deleting designer 1's portfolio must give the error view.
            session["dId"] = 2;
            Assert.Equal(Error, ((ViewResult)designer.Edit(id, "X", "", "")).ViewName);
            Assert.Equal(Error, ((ViewResult)designer.Delete(id)).ViewName);
            session["dId"] = 1;
            var edited = Model(Controller<DesignerController>().Detail(id));
            Assert.Equal("Q designer", edited.portfolioName + " " + Enumerable.Single(edited.Comments).type);
            Assert.True(File.Exists(dir + edited.image3.Replace('\\', '/')));
            Assert.Equal(3, Directory.GetFiles(dir + "/Files").Length);
            Controller<DesignerController>().Delete(id);
            Assert.Empty(Model(designer.Portfolio()));
            // Whether the upload is a png, an empty name or an aspx file, the profile image must
            // still end in .png.
            foreach (var file in new[] { "new.png", "", "new.aspx" })
            {
                files = new[] { file };
                Controller<DesignerController>().EProfile(new DAccount { Id = 2 });
                Assert.EndsWith(".png", Model(Controller<DesignerController>().ViewProfile()).image);
            }
        }

        [Fact]
        public void AdminJobs()
        {
            foreach (var email in new[] { null, "admin@gd.site" })
            {
                session["admin"] = email;
                var context = new ActionExecutingContext();
                ((IActionFilter)Controller<AdminController>()).OnActionExecuting(context);
                // Without the admin key the filter must set a result that stops the action; with
                // it, Result stays null.
                Assert.Equal(email == null, context.Result != null);
            }
            // Deleting designer 1 later must take this portfolio with it, as the empty
            // ViewPortfolio asserts.
            new DesignerRepository().Add(new Portfolio { d_id = 1 });
            Assert.Single(Model(Controller<AdminController>().Main()));
            Assert.Single(Model(Controller<AdminController>().ViewAll()));
            Controller<AdminController>().DeleteU(1);
            Controller<AdminController>().DeleteD(1);
            var admin = Controller<AdminController>();
            Assert.Empty(Model(admin.Delete()));
            Assert.Empty(Model(admin.DeleteDesigner()));
            Assert.Empty(Model(admin.ViewPortfolio()));
        }

        [Fact]
        public void UserJobs()
        {
            new DesignerRepository().Add(new Portfolio { d_id = 1 });
            Controller<HomeController>().Login("user@gd.site", "123456", "user");
            var user = Controller<UserController>();
            int id = Model(user.Index())[0].Id;
            user.PostComment(id, "love it");
            Assert.Equal("Dina", Model(user.Designers())[0].name);
            user.AddFavourite(1);
            user = Controller<UserController>();
            Assert.Equal("user", Enumerable.Single(Model(user.Detail(id)).Comments).type);
            Assert.Equal("Dina", Model(user.Favourites())[0].DAccount.name);
            user.Logout();
            Assert.Equal(Error, ((ViewResult)user.Index()).ViewName);
        }

        [Fact]
        public void ChartJob()
        {
            new DesignerRepository().Add(new Portfolio { d_id = 1, Likes = { new Like { userId = 1 } } });
            // A bare HttpContext.Current for the site root, for code that reads the static context
            // rather than the controller's.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(null));
            var chart = ((FileContentResult)Controller<AdminController>().DrawChart()).FileContents;
            Assert.Equal(new Size(400, 200), new Bitmap(new MemoryStream(chart)).Size);
        }
    }
}
