/*
 * Serves a page guarded by the AuthorizeMember filter that shows population rows, loaded into a
 * list and passed to the Index view.
 */
namespace Sehir_Tanitim.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Filters;
    using Models.Siniflar;

    [AuthorizeMember]
    public class PopulationController : Controller
    {
        private BursaContext db = new BursaContext();

        public ActionResult Index()
        {
            // No row limit applies here, unlike the district and tourist place lists.
            List<Population> populationList = db.Populations.ToList();
            return View(populationList);
        }
    }
}
