/*
 * Serves a page guarded by the AuthorizeMember filter that lists tourist places, reading up to six
 * rows through its own database context and passing them to the view.
 */
namespace Sehir_Tanitim.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Filters;
    using Models.Siniflar;

    [AuthorizeMember]
    public class TouristPlacesController : Controller
    {
        private BursaContext db = new BursaContext();

        public ActionResult Index()
        {
            List<TouristPlace> touristPlaceList = db.TouristPlaces.Take(6).ToList();
            return View(touristPlaceList);
        }
    }
}
