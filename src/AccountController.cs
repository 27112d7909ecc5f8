/*
 * Handles sign-in, registration and sign-out for members, using a BursaContext owned by each
 * controller instance. Login finds a member by exact KullaniciAdi and checks the posted password
 * against the stored hash. On success it writes the username to Session["Member"] and the admin
 * flag to Session["Admin"], the two keys the authorization filters read. Register stores a new
 * member with a hashed password and sends the user to Login, and Logout abandons the session.
 */
namespace Sehir_Tanitim.Controllers
{
    using System.Linq;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using Models;
    using Models.Siniflar;

    public class AccountController : Controller
    {
        /// <summary>
        /// One context per controller instance, released in Dispose below.
        /// </summary>
        private BursaContext db = new BursaContext();

        // GET: Account/Login
        public ActionResult Login()
        {
            return View(new Member());
        }

        // POST: Account/Login
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Login(Member p)
        {
            var member = db.Members.FirstOrDefault(m => m.KullaniciAdi == p.KullaniciAdi);
            // An unknown name, a missing password and a wrong password all re-show the form with
            // the same message; the null test comes first, so a null password never reaches the
            // hash check.
            if (member == null || p.Sifre == null || !Crypto.VerifyHashedPassword(member.Sifre, p.Sifre))
            {
                ViewBag.ErrorMessage = "Kullanıcı adı veya şifre hatalı.";
                return View(p);
            }

            Session["Member"] = member.KullaniciAdi;
            Session["Admin"] = member.IsAdmin;
            return member.IsAdmin ? RedirectToAction("Index", "Admin") : RedirectToAction("Index", "Tanitim");
        }

        // GET: Account/Register
        public ActionResult Register()
        {
            return View(new Member());
        }

        // POST: Account/Register
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Register(Member p)
        {
            // Member marks both fields Required, so a posted form with an empty name or password
            // stops here.
            if (!ModelState.IsValid)
            {
                ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
                return View(p);
            }

            if (db.Members.Any(m => m.KullaniciAdi == p.KullaniciAdi))
            {
                ViewBag.ErrorMessage = "Bu kullanıcı adı zaten alınmış.";
                return View(p);
            }

            // Only the name and the hash are copied, so a posted Id or IsAdmin is ignored and
            // every registered member starts as a non-admin.
            db.Members.Add(new Member { KullaniciAdi = p.KullaniciAdi, Sifre = Crypto.HashPassword(p.Sifre) });
            db.SaveChanges();
            TempData["SuccessMessage"] = "Kayıt başarılı, giriş yapabilirsiniz.";
            return RedirectToAction("Login");
        }

        // GET: Account/Logout
        public ActionResult Logout()
        {
            // Abandon ends the whole session, so on later requests both keys are gone and the
            // filters send the user back to Login.
            Session.Abandon();
            return RedirectToAction("Index", "Home");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
