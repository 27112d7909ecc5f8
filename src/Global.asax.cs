/*
 * At start-up, maps the single default route (Home/Index, optional id) and runs the whole
 * App_Data/schema.sql script as one command through a short-lived BursaContext, so the tables
 * exist before any controller queries them.
 */
namespace Sehir_Tanitim
{
    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Models.Siniflar;

    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            using (var db = new BursaContext())
            {
                db.Database.ExecuteSqlCommand(File.ReadAllText(Server.MapPath("~/App_Data/schema.sql")));
            }
        }
    }
}
