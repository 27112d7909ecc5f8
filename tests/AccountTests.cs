/*
 * Drives AccountController through register, login and logout against a fresh database and a fake
 * HTTP context, checking redirects, view error messages and what lands in the session. The tests
 * expect schema.sql to seed exactly one member, admin, flagged as administrator.
 */
namespace Sehir_Tanitim.Tests
{
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Controllers;
    using Models;
    using Models.Siniflar;
    using Xunit;

    public class AccountTests : VeritabaniTesti
    {
        /// <summary>
        /// Shared by every controller this test builds, so a session written by Login is still
        /// there for the assertions and for Logout.
        /// </summary>
        private readonly SahteBaglam baglam = new SahteBaglam();

        private AccountController Controller()
        {
            var controller = new AccountController();
            controller.ControllerContext = new ControllerContext(baglam, new RouteData(), controller);
            return controller;
        }

        [Fact]
        public void KayitOlupGirisYapanUyeOturumAcar()
        {
            // Calling the action directly runs no model binding, so ModelState is empty and valid
            // and Register reaches the save.
            Assert.IsType<RedirectToRouteResult>(Controller().Register(new Member { KullaniciAdi = "ayse", Sifre = "gizli" }));

            var sonuc = (RedirectToRouteResult)Controller().Login(new Member { KullaniciAdi = "ayse", Sifre = "gizli" });

            Assert.Equal("Tanitim", sonuc.RouteValues["controller"]);
            Assert.Equal("ayse", baglam.Oturum["Member"]);
            // The stored value is the member's bool itself, boxed, which is the form the admin
            // filter's bool? check reads.
            Assert.Equal(false, baglam.Oturum["Admin"]);

            Controller().Logout();
            // The fake only records Abandon and keeps its values, so this flag is the check rather
            // than the keys being gone.
            Assert.True(baglam.Oturum.Kapatildi);
        }

        [Fact]
        public void YoneticiPanelineYonlendirilir()
        {
            var sonuc = (RedirectToRouteResult)Controller().Login(new Member { KullaniciAdi = "admin", Sifre = "bursa16" });

            Assert.Equal("Admin", sonuc.RouteValues["controller"]);
            Assert.Equal(true, baglam.Oturum["Admin"]);
        }

        [Fact]
        public void YanlisSifreOturumAcmaz()
        {
            var sonuc = (ViewResult)Controller().Login(new Member { KullaniciAdi = "admin", Sifre = "yanlis" });

            Assert.Equal("Kullanıcı adı veya şifre hatalı.", sonuc.ViewData["ErrorMessage"]);
            Assert.Null(baglam.Oturum["Member"]);
        }

        [Fact]
        public void AlinmisKullaniciAdiReddedilir()
        {
            var sonuc = (ViewResult)Controller().Register(new Member { KullaniciAdi = "admin", Sifre = "baska" });

            Assert.Equal("Bu kullanıcı adı zaten alınmış.", sonuc.ViewData["ErrorMessage"]);
            using (var db = new BursaContext())
            {
                // One row: the seeded admin, with nothing added by the rejected registration.
                Assert.Equal(1, db.Members.Count());
            }
        }
    }
}
