using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using GDSite.App_Start;
using GDSite.Models;
using Moq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GDSite.Tests
{
    public class Site : HttpSessionStateBase
    {
        readonly Dictionary<string, object> session = new Dictionary<string, object>();
        readonly Mock<HttpContextBase> http = new Mock<HttpContextBase>();
        protected readonly string Dir = Path.GetTempPath() + Guid.NewGuid();

        static Site()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            new Database1Entities().Database.Connection.ToString();
            NinjectWebCommon.Start();
        }

        public Site()
        {
            Directory.CreateDirectory(Dir + "/Files");
            AppDomain.CurrentDomain.SetData("DataDirectory", Dir);
            var db = new SQLiteConnection("Data Source=" + Dir + "/Database1.db");
            db.Open();
            new SQLiteCommand(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/../../../src/GDSite/App_Data/Database1.sql"), db).ExecuteNonQuery();
            db.Close();
            http.Setup(h => h.Session).Returns(this);
            http.Setup(h => h.Server.MapPath(It.IsAny<string>())).Returns<string>(p => Dir + p.Substring(1));
        }

        public override object this[string name]
        {
            get { object value; session.TryGetValue(name, out value); return value; }
            set { session[name] = value; }
        }

        protected T Controller<T>() where T : Controller
        {
            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(http.Object, new RouteData(), controller);
            return controller;
        }

        protected static dynamic Model(ActionResult result) { return ((ViewResult)result).Model; }

        protected void Upload(params string[] names)
        {
            http.Setup(h => h.Request.Files.Count).Returns(names.Length);
            http.Setup(h => h.Request.Files[It.IsAny<int>()]).Returns<int>(i => new Posted { Name = names[i] });
        }

        class Posted : HttpPostedFileBase
        {
            public string Name;
            public override string FileName { get { return Name; } }
            public override void SaveAs(string path) { File.WriteAllText(path, Name); }
        }
    }
}
