/*
 * Exercises AdminController's create, update and delete actions for each content table, reading
 * results back through its list actions. It also checks that every delete action demands a POST
 * with an anti-forgery token, that an invalid form saves nothing, and that missing or unknown ids
 * give 400 or 404. Each test starts from an empty database, so a list holding exactly one row
 * proves an update replaced the row rather than adding one.
 */
namespace Sehir_Tanitim.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Controllers;
    using Models.Siniflar;
    using Xunit;

    // Her işlem yeni bir AdminController ile yapılır; okumalar böylece kaydedilen satırı görür.
    public class AdminTests : VeritabaniTesti
    {
        /// <summary>
        /// A property, not a field: every use builds a new controller.
        /// </summary>
        private static AdminController Admin => new AdminController();

        /// <summary>
        /// Casts the view model straight to List&lt;T&gt;, so an action returning another model
        /// type fails with a cast exception rather than an assertion.
        /// </summary>
        private static List<T> Liste<T>(ActionResult sonuc) => (List<T>)((ViewResult)sonuc).Model;

        [Fact]
        public void SliderEklenirGuncellenirSilinir()
        {
            Admin.YeniSlider(new Slider { FotoUrl = "/a.jpg" });
            // The id is looked up by content because the database assigns it.
            var id = Liste<Slider>(Admin.Index()).Single(s => s.FotoUrl == "/a.jpg").Id;
            // The update gets a new object that shares only the id, as a posted edit form would,
            // rather than the tracked row.
            Admin.SliderGuncelle(new Slider { Id = id, FotoUrl = "/b.jpg" });
            Assert.Equal("/b.jpg", Liste<Slider>(Admin.Index()).Single().FotoUrl);
            Admin.SliderSil(id);
            Assert.Empty(Liste<Slider>(Admin.Index()));
        }

        [Fact]
        public void TanitimEklenirGuncellenirSilinir()
        {
            Admin.YeniIntroduction(new Introduction { Description = "Yeşil Bursa" });
            var id = Liste<Introduction>(Admin.TanitimGetir()).Single(t => t.Description == "Yeşil Bursa").Id;
            Admin.IntroductionGuncelle(new Introduction { Id = id, Description = "Uludağ" });
            Assert.Equal("Uludağ", Liste<Introduction>(Admin.TanitimGetir()).Single().Description);
            Admin.IntroductionSil(id);
            Assert.Empty(Liste<Introduction>(Admin.TanitimGetir()));
        }

        [Fact]
        public void NufusEklenirGuncellenirSilinir()
        {
            Admin.YeniNufus(new Population { Yil = 2023, NufusSayisi = 3, KadinSayisi = 2, ErkekSayisi = 1 });
            var id = Liste<Population>(Admin.NufusGetir()).Single(p => p.Yil == 2023).Id;
            Admin.NufusGuncelle(new Population { Id = id, Yil = 2024, NufusSayisi = 7, KadinSayisi = 4, ErkekSayisi = 3 });
            var nufus = Liste<Population>(Admin.NufusGetir()).Single();
            // All four numbers differ from the inserted ones, so an update that skips any field
            // fails here.
            Assert.Equal(new[] { 2024, 7, 4, 3 }, new[] { nufus.Yil, nufus.NufusSayisi, nufus.KadinSayisi, nufus.ErkekSayisi });
            Admin.NufusSil(id);
            Assert.Empty(Liste<Population>(Admin.NufusGetir()));
        }

        [Fact]
        public void IlceEklenirGuncellenirSilinir()
        {
            Admin.YeniIlce(new District { Ad = "Nilüfer", Nufus = 500000, YuzOlcumu = 500.25 });
            var id = Liste<District>(Admin.IlceGetir()).Single(d => d.Ad == "Nilüfer").Id;
            Admin.IlceGuncelle(new District { Id = id, Ad = "İnegöl", Nufus = 300000, YuzOlcumu = 1081.5 });
            var ilce = Liste<District>(Admin.IlceGetir()).Single();
            Assert.Equal("İnegöl", ilce.Ad);
            Assert.Equal(300000, ilce.Nufus);
            // Exact equality on the double holds because 1081.5 is exactly representable in
            // binary.
            Assert.Equal(1081.5, ilce.YuzOlcumu);
            Admin.IlceSil(id);
            Assert.Empty(Liste<District>(Admin.IlceGetir()));
        }

        [Fact]
        public void TuristikYerEklenirGuncellenirSilinir()
        {
            Admin.YeniTuristikYer(new TouristPlace { Ad = "Ulu Cami", Aciklama = "Tarihi", GorselUrl = "/u.jpg" });
            var id = Liste<TouristPlace>(Admin.TuristikYerGetir()).Single(t => t.Ad == "Ulu Cami").Id;
            Admin.TuristikYerGuncelle(new TouristPlace { Id = id, Ad = "Yeşil Türbe", Aciklama = "Çini", GorselUrl = "/y.jpg" });
            var yer = Liste<TouristPlace>(Admin.TuristikYerGetir()).Single();
            Assert.Equal(new[] { "Yeşil Türbe", "Çini", "/y.jpg" }, new[] { yer.Ad, yer.Aciklama, yer.GorselUrl });
            Admin.TuristikYerSil(id);
            Assert.Empty(Liste<TouristPlace>(Admin.TuristikYerGetir()));
        }

        [Fact]
        public void SilmeYalnizcaAntiForgeryTokenliPostIleYapilir()
        {
            // Picks every public method whose name ends in Sil, inherited ones included; the
            // expected count of five means adding or renaming a delete action requires changing
            // this number.
            var silmeler = typeof(AdminController).GetMethods().Where(m => m.Name.EndsWith("Sil")).ToList();
            Assert.Equal(5, silmeler.Count);
            // IsDefined with inherit false looks only at attributes placed on the method itself;
            // the method name is the failure message.
            Assert.All(silmeler, m => Assert.True(m.IsDefined(typeof(HttpPostAttribute), false) && m.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), false), m.Name));
        }

        [Fact]
        public void GecersizFormAyniSayfayiHataylaDonerVeKaydetmez()
        {
            var admin = Admin;
            // Direct calls bind nothing, so the missing-name error that binding would record is
            // added by hand.
            admin.ModelState.AddModelError("Ad", "The Ad field is required.");

            var sonuc = (ViewResult)admin.YeniIlce(new District { Nufus = 1 });

            Assert.Equal("Lütfen tüm alanları doğru bir şekilde doldurun.", sonuc.ViewData["ErrorMessage"]);
            // Read through a new controller so the check sees the database, not the context used
            // above.
            Assert.Empty(Liste<District>(Admin.IlceGetir()));
        }

        [Fact]
        public void EksikIdIcin400BilinmeyenIdIcin404Doner()
        {
            // Null means no id was given (400); 99 matches no row in the empty database (404).
            Assert.Equal(400, ((HttpStatusCodeResult)Admin.TuristikYerDetay(null)).StatusCode);
            Assert.Equal(404, ((HttpStatusCodeResult)Admin.TuristikYerDetay(99)).StatusCode);
            // The update action is expected to check that the id exists before saving.
            Assert.Equal(404, ((HttpStatusCodeResult)Admin.NufusGuncelle(new Population { Id = 99 })).StatusCode);
        }
    }
}
