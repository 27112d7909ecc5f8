/*
 * Administration pages for five kinds of records (sliders, introductions, population figures,
 * districts and tourist places), all read and written through one Entity Framework context held in
 * a field. Each kind follows the same cycle: a list page, a blank form for a new record, a POST
 * that adds it, a POST that deletes by id, a detail page, an edit form and a POST that copies
 * chosen fields onto the stored record. After a successful add or update, the action redirects to
 * that kind's list page and passes a success message in TempData.
 */
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin.Security;
using Sehir_Tanitim.Models;
using Sehir_Tanitim.Models.Siniflar;
using Sehir_Tanitim.Filters;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Microsoft.Owin.Security.Cookies;

namespace Sehir_Tanitim.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so it applies to every action below, including the POST
    /// handlers.
    /// </summary>
    [AuthorizeAdmin]
    public class AdminController : Controller
    {

        /// <summary>
        /// A single context serves every action in this controller instance; records loaded by Find
        /// stay tracked here until SaveChanges, and Dispose releases the context at the end.
        /// </summary>
        private BursaContext c = new BursaContext();

        // GET: Admin
        public ActionResult Index()
        {
            // ToList loads every slider row at once; an empty table gives an empty list, not null,
            // so the view can always iterate.
            List<Slider> sliderlistesi = c.Sliders.ToList();
            // ActiveMenu carries a label string to the view; the actions of one section must use
            // exactly the same text for it to match.
            ViewBag.ActiveMenu = "Slider";
            return View(sliderlistesi);
        }

        // GET: Slider/YeniSlider
        [HttpGet]
        public ActionResult YeniSlider()
        {
            ViewBag.ActiveMenu = "Slider";
            // An empty Slider gives the form a non-null model to bind its fields to.
            return View(new Slider());
        }

        // POST: Slider/YeniSlider
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult YeniSlider(Slider p)
        {
            // IsValid reflects both model binding and the validation rules on Slider; on failure
            // nothing is written to the database.
            if (ModelState.IsValid)
            {
                c.Sliders.Add(p);
                c.SaveChanges();
                // TempData keeps the message through exactly one redirect, so the list page can
                // show it after the browser follows the redirect.
                TempData["SuccessMessage"] = "Slider başarıyla eklendi!"; // Toplu başarı mesajı için TempData kullanıyoruz.
                // Redirecting after the save means a browser refresh reloads the list instead of
                // posting the form again and adding a duplicate.
                return RedirectToAction("Index");
            }

            // Re-rendering with the posted object keeps what the user typed and shows the
            // ModelState errors next to the fields.
            return View(p); // Hata varsa aynı sayfaya dön
        }

        // POST: Slider/SliderSil (Slider silme işlemi)
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult SliderSil(int? id)
        {
            // The nullable id is null when the request carries no id or one that does not parse as
            // an integer, for example id=abc.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // Find checks entities already tracked by the context before querying by primary key;
            // for id=7 with no such row it returns null.
            var slider = c.Sliders.Find(id);
            if (slider == null)
            {
                return HttpNotFound();
            }

            // Remove only marks the entity as deleted; the row is removed when SaveChanges runs
            // the DELETE.
            c.Sliders.Remove(slider);
            c.SaveChanges();

            return RedirectToAction("Index");
        }

        // GET: Slider/SliderDetay (Slider Detayları)
        public ActionResult SliderDetay(int? id)
        {
            // The detail page uses the same two guards as delete: 400 for a missing id, 404 for an
            // unknown one.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var slider = c.Sliders.Find(id);
            if (slider == null)
            {
                return HttpNotFound();
            }

            return View(slider);
        }

        // GET: Slider/SliderGuncelle (Slider Güncelleme Sayfası)
        public ActionResult SliderGuncelle(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // The edit form is filled from the stored record, so its current values appear as the
            // starting input.
            var slider = c.Sliders.Find(id);
            if (slider == null)
            {
                return HttpNotFound();
            }

            return View(slider);
        }

        // POST: Slider/SliderGuncelle (Slider Güncelleme)
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult SliderGuncelle(Slider p)
        {
            // Validation covers the whole posted Slider even though only one of its fields is
            // copied below.
            if (ModelState.IsValid)
            {
                // The record is looked up by the Id posted with the form; if the form does not
                // send the Id back, it binds as 0 and the lookup falls through to 404.
                var slider = c.Sliders.Find(p.Id);
                if (slider == null)
                {
                    return HttpNotFound();
                }

                // Sadece FotoUrl'ı güncelle
                slider.FotoUrl = p.FotoUrl;

                // Change tracking sees only FotoUrl modified, so only that column is updated;
                // other stored columns keep their values.
                c.SaveChanges();
                TempData["SuccessMessage"] = "Slider başarıyla güncellendi!"; // Toplu başarı mesajı için TempData kullanıyoruz.
                return RedirectToAction("Index");
            }

            return View(p); // Hata varsa aynı sayfaya dön
        }




        /// <summary>
        /// Lists all introduction records; the add and update actions redirect back here by this
        /// action's name.
        /// </summary>
        public ActionResult TanitimGetir()
        {
            List<Introduction> introlistesi = c.Introductions.ToList();
            ViewBag.ActiveMenu = "Tanıtım";
            return View(introlistesi);
        }


        // GET: Admin/YeniIntroduction
        [HttpGet]
        public ActionResult YeniIntroduction()
        {
            ViewBag.ActiveMenu = "Tanıtım";
            return View(new Introduction());
        }

        // POST: Admin/YeniIntroduction
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult YeniIntroduction(Introduction p)
        {
            // Same add cycle as sliders: validate, add, save, set message, redirect to the
            // introduction list.
            if (ModelState.IsValid)
            {
                c.Introductions.Add(p);
                c.SaveChanges();
                TempData["SuccessMessage"] = "Tanıtım kaydı başarıyla eklendi!"; // Toplu başarı mesajı için TempData kullanıyoruz.
                return RedirectToAction("TanitimGetir");
            }

            return View(p); // Hata varsa aynı sayfaya dön
        }

        // POST: Admin/IntroductionSil (Tanıtım silme işlemi)
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IntroductionSil(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // Find returns null for an id that has no row, which becomes a 404 instead of an
            // exception from Remove.
            var introduction = c.Introductions.Find(id);
            if (introduction == null)
            {
                return HttpNotFound();
            }

            c.Introductions.Remove(introduction);
            c.SaveChanges();

            // No TempData message is set on this delete path, so the list page shows none
            // afterwards.
            return RedirectToAction("TanitimGetir");
        }

        // GET: Admin/IntroductionDetay (Tanıtım Detayları)
        public ActionResult IntroductionDetay(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var introduction = c.Introductions.Find(id);
            if (introduction == null)
            {
                return HttpNotFound();
            }

            return View(introduction);
        }

        // GET: Admin/IntroductionGuncelle (Tanıtım Güncelleme Sayfası)
        public ActionResult IntroductionGuncelle(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var introduction = c.Introductions.Find(id);
            if (introduction == null)
            {
                return HttpNotFound();
            }

            return View(introduction);
        }

        // POST: Admin/IntroductionGuncelle (Tanıtım Güncelleme)
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IntroductionGuncelle(Introduction p)
        {
            if (ModelState.IsValid)
            {
                // Loads the tracked record so that only the fields assigned below change.
                var introduction = c.Introductions.Find(p.Id);
                if (introduction == null)
                {
                    return HttpNotFound();
                }

                // Sadece Description'ı güncelle
                introduction.Description = p.Description;

                // Only Description is written; any other posted introduction field is ignored.
                c.SaveChanges();
                TempData["SuccessMessage"] = "Tanıtım kaydı başarıyla güncellendi!"; // Toplu başarı mesajı için TempData kullanıyoruz.
                return RedirectToAction("TanitimGetir");
            }

            return View(p); // Hata varsa aynı sayfaya dön
        }



        /// <summary>
        /// Loads every population record for the list page.
        /// </summary>
        public ActionResult NufusGetir()
        {
            var populations = c.Populations.ToList();
            ViewBag.ActiveMenu = "Nüfus Dağılımı";
            return View(populations);
        }

        // GET: Nufus/Yeni
        [HttpGet]
        public ActionResult YeniNufus()
        {
            ViewBag.ActiveMenu = "Nüfus Dağılımı";
            return View(new Population());
        }

        // POST: Nufus/Yeni
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult YeniNufus(Population p)
        {
            if (ModelState.IsValid)
            {
                c.Populations.Add(p);
                c.SaveChanges();
                TempData["SuccessMessage"] = "Nüfus kaydı başarıyla eklendi!";
                return RedirectToAction("NufusGetir");
            }

            // On the invalid path the view gets both a general ErrorMessage and the field-level
            // ModelState errors.
            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            return View(p);
        }

        // POST: Nufus/Sil
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult NufusSil(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // Same guards as the other deletes, followed by a success message before the redirect.
            var population = c.Populations.Find(id);
            if (population == null)
            {
                return HttpNotFound();
            }

            c.Populations.Remove(population);
            c.SaveChanges();

            // Set before the redirect so the list page shows it on the next request.
            TempData["SuccessMessage"] = "Nüfus kaydı başarıyla silindi!";
            return RedirectToAction("NufusGetir");
        }

        // GET: Nufus/Detay
        public ActionResult NufusDetay(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var population = c.Populations.Find(id);
            if (population == null)
            {
                return HttpNotFound();
            }

            // The detail page also sets the menu label, unlike the slider and introduction detail
            // pages.
            ViewBag.ActiveMenu = "Nüfus Dağılımı";
            return View(population);
        }

        // GET: Nufus/Guncelle
        public ActionResult NufusGuncelle(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var population = c.Populations.Find(id);
            if (population == null)
            {
                return HttpNotFound();
            }

            ViewBag.ActiveMenu = "Nüfus Dağılımı";
            return View(population);
        }
        // POST: Nufus/Guncelle
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult NufusGuncelle(Population p)
        {
            if (ModelState.IsValid)
            {
                // The posted record's Id selects which stored row receives the four fields below.
                var population = c.Populations.Find(p.Id);
                if (population == null)
                {
                    return HttpNotFound();
                }

                // Nüfus kaydını güncelleme
                population.Yil = p.Yil;
                // Each assigned field that differs from the stored value becomes part of the
                // UPDATE; for example, if only NufusSayisi changed, only that column is written.
                population.NufusSayisi = p.NufusSayisi;
                population.KadinSayisi = p.KadinSayisi;
                population.ErkekSayisi = p.ErkekSayisi;
                // One SaveChanges commits all four field changes together.
                c.SaveChanges();

                TempData["SuccessMessage"] = "Nüfus kaydı başarıyla güncellendi!";
                return RedirectToAction("NufusGetir");
            }

            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            return View(p); // Hata varsa aynı sayfaya dön
        }




        /// <!-- İlçeler CRUD -->

        // GET: Ilceler
        public ActionResult IlceGetir()
        {
            // Loads every district row; the view receives the full list rather than a single
            // district.
            var districts = c.Districts.ToList(); // Veritabanındaki tüm ilçeleri alıyoruz
            ViewBag.ActiveMenu = "İlçeler";
            return View(districts); // Bu model TüM ilçeleri listeleyeceğimiz bir sayfa için geçerli, tek sayfa değil

        }

        // GET: İlçe/Yeni
        [HttpGet]
        public ActionResult YeniIlce()
        {
            ViewBag.ActiveMenu = "İlçeler";
            return View(new District());
        }

        // POST: İlçe/Yeni
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult YeniIlce(District p)
        {
            // A district is added only when binding and validation both succeed; otherwise the
            // form is shown again with ErrorMessage.
            if (ModelState.IsValid)
            {
                c.Districts.Add(p);
                c.SaveChanges();
                TempData["SuccessMessage"] = "İlçe kaydı başarıyla eklendi!";
                return RedirectToAction("IlceGetir");
            }

            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            return View(p);
        }

        // POST: İlçe/Sil
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IlceSil(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // An unknown id returns 404 and leaves the table unchanged.
            var district = c.Districts.Find(id);
            if (district == null)
            {
                return HttpNotFound();
            }

            c.Districts.Remove(district);
            c.SaveChanges();

            TempData["SuccessMessage"] = "İlçe kaydı başarıyla silindi!";
            return RedirectToAction("IlceGetir");
        }

        // GET: İlçe/Detay
        public ActionResult IlceDetay(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // Detail and edit pages share this lookup; each sets the district menu label before
            // rendering.
            var district = c.Districts.Find(id);
            if (district == null)
            {
                return HttpNotFound();
            }

            ViewBag.ActiveMenu = "İlçeler";
            return View(district);
        }

        // GET: İlçe/Guncelle
        public ActionResult IlceGuncelle(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var district = c.Districts.Find(id);
            if (district == null)
            {
                return HttpNotFound();
            }

            ViewBag.ActiveMenu = "İlçeler";
            return View(district);
        }
        // POST: İlçe/Guncelle
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IlceGuncelle(District p)
        {
            if (ModelState.IsValid)
            {
                // Edits the tracked district in place, so its key and any fields not assigned
                // below stay as stored.
                var district = c.Districts.Find(p.Id);
                if (district == null)
                {
                    return HttpNotFound();
                }

                // İlçe kaydını güncelleme
                district.Ad = p.Ad;
                // Ad, Nufus and YuzOlcumu are the only district fields copied from the form.
                district.Nufus = p.Nufus;
                district.YuzOlcumu = p.YuzOlcumu;
                c.SaveChanges();

                TempData["SuccessMessage"] = "İlçe kaydı başarıyla güncellendi!";
                return RedirectToAction("IlceGetir");
            }

            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            return View(p); // Hata varsa aynı sayfaya dön
        }





        //// <!-- Gezilecek Yerler CRUD -->

        // GET: Turistik Yerler
        public ActionResult TuristikYerGetir()
        {
            // Loads every tourist place for the list page.
            var touristPlaces = c.TouristPlaces.ToList();
            ViewBag.ActiveMenu = "Turistik Yerler";
            return View(touristPlaces);
        }

        // GET: Turistik Yerler/Yeni
        [HttpGet]
        public ActionResult YeniTuristikYer()
        {
            ViewBag.ActiveMenu = "Turistik Yerler";
            return View(new TouristPlace());
        }

        // POST: Turistik Yerler/Yeni
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult YeniTuristikYer(TouristPlace p)
        {
            // Same add cycle as the other sections, redirecting to the tourist place list on
            // success.
            if (ModelState.IsValid)
            {
                c.TouristPlaces.Add(p);
                c.SaveChanges();
                TempData["SuccessMessage"] = "Turistik yer kaydı başarıyla eklendi!";
                return RedirectToAction("TuristikYerGetir");
            }

            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            return View(p);
        }


        // POST: Turistik Yerler/Sil
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult TuristikYerSil(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");


            }

            // Lookup by the nullable id; a null result becomes 404 before anything is removed.
            var touristPlace = c.TouristPlaces.Find(id);
            if (touristPlace == null)
            {
                return HttpNotFound();
            }

            c.TouristPlaces.Remove(touristPlace);
            // SaveChanges issues the DELETE; without it the removal would be lost when the context
            // is disposed.
            c.SaveChanges();

            TempData["SuccessMessage"] = "Turistik yer kaydı başarıyla silindi!";
            return RedirectToAction("TuristikYerGetir");
        }

        // GET: Turistik Yerler/Detay
        public ActionResult TuristikYerDetay(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            // The detail and edit pages both load by id and answer 404 when no row matches.
            var touristPlace = c.TouristPlaces.Find(id);
            if (touristPlace == null)
            {
                return HttpNotFound();
            }

            ViewBag.ActiveMenu = "Turistik Yerler";
            return View(touristPlace);
        }

        // GET: Turistik Yerlers/Guncelle
        public ActionResult TuristikYerGuncelle(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "ID parametresi eksik.");
            }

            var touristPlace = c.TouristPlaces.Find(id);
            if (touristPlace == null)
            {
                return HttpNotFound();
            }

            ViewBag.ActiveMenu = "Turistik Yerler";
            return View(touristPlace);
        }
        // POST: Turistik Yerler/Guncelle
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult TuristikYerGuncelle(TouristPlace p)
        {
            if (ModelState.IsValid)
            {
                // The posted Id selects the stored tourist place that receives the three copied
                // fields.
                var touristPlace = c.TouristPlaces.Find(p.Id);
                if (touristPlace == null)
                {
                    return HttpNotFound();
                }

                // Turistik yer kaydını güncelleme
                touristPlace.Ad = p.Ad;
                // Ad, Aciklama and GorselUrl are copied; other fields of the stored record are not
                // touched.
                touristPlace.Aciklama = p.Aciklama;
                touristPlace.GorselUrl = p.GorselUrl;
                // All three field changes are committed in one SaveChanges.
                c.SaveChanges();

                TempData["SuccessMessage"] = "Turistik yer kaydı başarıyla güncellendi!";
                return RedirectToAction("TuristikYerGetir");
            }

            ViewBag.ErrorMessage = "Lütfen tüm alanları doğru bir şekilde doldurun.";
            // Validation failure keeps the user's input and adds a general error message.
            return View(p); // Hata varsa aynı sayfaya dön
        }

        /// <summary>
        /// MVC disposes the controller after the request, which releases the context created with
        /// the field.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the context only when disposing is true keeps finalizer-driven calls
                // from touching managed objects.
                c.Dispose();
            }
            // The base class runs its own cleanup after the context is released.
            base.Dispose(disposing);
        }

    }
}
