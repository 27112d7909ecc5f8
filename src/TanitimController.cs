/*
 * Serves an introduction page, guarded by the AuthorizeMember filter, built from one introduction
 * record.
 */
namespace Sehir_Tanitim.Controllers
{
    using System.Linq;
    using System.Web.Mvc;
    using Filters;
    using Models.Siniflar;

    [AuthorizeMember]
    public class TanitimController : Controller
    {
        private BursaContext db = new BursaContext();

        public ActionResult Index()
        {
            // This is null when the table is empty, so the view then gets a null model.
            var intro = db.Introductions.FirstOrDefault();
            return View(intro);
        }
    }
}
