/*
 * Checks the public pages' Index actions. The introduction page shows the first record, or null on
 * an empty table, while districts and tourist places show at most six rows and the population page
 * shows all of them. Seven rows are inserted each time so that the limit of six is actually
 * reached.
 */
namespace Sehir_Tanitim.Tests
{
    using System.Collections.Generic;
    using System.Web.Mvc;
    using Controllers;
    using Models.Siniflar;
    using Xunit;

    public class UyeSayfalariTests : VeritabaniTesti
    {
        private static object Model(ActionResult sonuc) => ((ViewResult)sonuc).Model;

        [Fact]
        public void TanitimIlkKaydiBosTablodaNullGosterir()
        {
            // Called before any insert, so the model is null rather than an empty object.
            Assert.Null(Model(new TanitimController().Index()));
            using (var db = new BursaContext())
            {
                db.Introductions.Add(new Introduction { Description = "Yeşil Bursa" });
                db.SaveChanges();
            }
            Assert.Equal("Yeşil Bursa", ((Introduction)Model(new TanitimController().Index())).Description);
        }

        [Fact]
        public void IlcelerEnFazlaAltiKayitGosterir()
        {
            using (var db = new BursaContext())
            {
                for (int i = 0; i < 7; i++) db.Districts.Add(new District { Ad = "İlçe" + i, Nufus = 1000 + i, YuzOlcumu = 12.5 });
                db.SaveChanges();
            }
            var ilceler = (List<District>)Model(new DistrictsController().Index());
            Assert.Equal(6, ilceler.Count);
            // 12.5 is exact in binary, so the double compares equal after the round trip.
            Assert.Equal(12.5, ilceler[0].YuzOlcumu);
        }

        [Fact]
        public void NufusTumKayitlariGosterir()
        {
            using (var db = new BursaContext())
            {
                for (int i = 0; i < 7; i++) db.Populations.Add(new Population { Yil = 2017 + i, NufusSayisi = 3000000, KadinSayisi = 1500000, ErkekSayisi = 1500000 });
                db.SaveChanges();
            }
            // No limit here: all seven inserted years come back.
            Assert.Equal(7, ((List<Population>)Model(new PopulationController().Index())).Count);
        }

        [Fact]
        public void TuristikYerlerEnFazlaAltiKayitGosterir()
        {
            using (var db = new BursaContext())
            {
                for (int i = 0; i < 7; i++) db.TouristPlaces.Add(new TouristPlace { Ad = "Yer" + i, Aciklama = "Açıklama", GorselUrl = "/yer.jpg" });
                db.SaveChanges();
            }
            Assert.Equal(6, ((List<TouristPlace>)Model(new TouristPlacesController().Index())).Count);
        }
    }
}
