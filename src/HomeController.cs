/*
 * Serves the home page, which has no AuthorizeMember filter, with up to three slider rows as its
 * view model.
 */
namespace Sehir_Tanitim.Controllers
{
	using Models.Siniflar;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Mvc;

	public class HomeController : Controller
    {
        private BursaContext db = new BursaContext();
        public ActionResult Index()
        {
            List<Slider> sliders = db.Sliders.Take(3).ToList();
            return View(sliders);
        }
    }
}
