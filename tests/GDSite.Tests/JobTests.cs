using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using GDSite.Controllers;
using GDSite.Models;
using Xunit;

namespace GDSite.Tests
{
    public class JobTests : Site
    {
        [Fact]
        public void DesignerPageWithoutLoginShowsError()
        {
            Assert.Equal("~/Views/Admin/Error.cshtml", ((ViewResult)Controller<DesignerController>().Portfolio()).ViewName);
        }

        [Fact]
        public void DesignerLogsInAddsEditsCommentsDeletesAndChangesPicture()
        {
            Assert.Equal("Index", ((ViewResult)Controller<HomeController>().Login("designer@gd.site", "wrong", "designer")).ViewName);
            Controller<HomeController>().Login("designer@gd.site", "123456", "designer");
            var designer = Controller<DesignerController>();
            Upload("a.png", "b.png", "c.png");
            designer.AddPortfolio(new Portfolio());
            var added = Model(designer.Portfolio())[0];
            Assert.Equal(@"\Files\c.png", added.image3);
            Assert.True(File.Exists(Dir + "/Files/c.png"));
            designer.Edit(added.Id, "Q", "desc", "detail");
            designer.PostComment(added.Id, "nice");
            var edited = Model(Controller<DesignerController>().Detail(added.Id));
            Assert.Equal("Q", edited.portfolioName);
            Assert.Equal("designer", Enumerable.Single(edited.Comments).type);
            Controller<DesignerController>().Delete(added.Id);
            Assert.Empty(Model(designer.Portfolio()));
            foreach (var file in new[] { "new.png", "" })
            {
                Upload(file);
                Controller<DesignerController>().EProfile(new DAccount { Id = 1 });
                Assert.Equal("/Files/new.png", Model(Controller<DesignerController>().ViewProfile()).image);
            }
        }

        [Fact]
        public void AdminListsAndDeletesAccountsWithWhatIsTheirs()
        {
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
        public void UserLogsInCommentsKeepsFavouritesAndLogsOut()
        {
            new DesignerRepository().Add(new Portfolio { d_id = 1 });
            Controller<HomeController>().Login("user@gd.site", "123456", "user");
            var user = Controller<UserController>();
            int id = Model(user.Index())[0].Id;
            user.PostComment(id, "love it");
            user.AddFavourite(Model(user.Designers())[0].Id);
            user = Controller<UserController>();
            Assert.Equal("user", Enumerable.Single(Model(user.Detail(id)).Comments).type);
            Assert.Equal("Dina", Model(user.Favourites())[0].DAccount.name);
            user.Logout();
            Assert.Equal("~/Views/Admin/Error.cshtml", ((ViewResult)user.Index()).ViewName);
        }

        [Fact]
        public void DrawChartAnswersWithAPngOfTheChartsSize()
        {
            new DesignerRepository().Add(new Portfolio { d_id = 1, Likes = { new Like { userId = 1 } } });
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(null));
            var png = Image.FromStream(new MemoryStream(((FileContentResult)Controller<AdminController>().DrawChart()).FileContents));
            Assert.Equal(new Size(400, 200), png.Size);
        }
    }
}
