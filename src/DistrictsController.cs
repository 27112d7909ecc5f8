/*
 * Serves a page guarded by the AuthorizeMember filter that lists districts, passing at most six
 * database rows to the Index view as its model.
 */
namespace Sehir_Tanitim.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Filters;
    using Models.Siniflar;

    [AuthorizeMember]
    public class DistrictsController : Controller
    {
        private BursaContext db = new BursaContext();

        public ActionResult Index()
        {
            // Fewer than six rows gives a shorter list.
            List<District> districtList = db.Districts.Take(6).ToList();
            return View(districtList);
        }
    }
}
