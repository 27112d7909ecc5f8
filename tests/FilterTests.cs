/*
 * Runs the two authorization filters against fake sessions: a null Result means the request
 * passes, and a RedirectResult to /Account/Login means it is turned away. No database is involved,
 * so the class does not derive from VeritabaniTesti.
 */
namespace Sehir_Tanitim.Tests
{
    using System.Web.Mvc;
    using Filters;
    using Xunit;

    public class FilterTests
    {
        /// <summary>
        /// A null uye or admin leaves that session key unset, as when nobody has logged in.
        /// </summary>
        private static ActionResult Calistir(IAuthorizationFilter filtre, string uye, bool? admin)
        {
            var baglam = new SahteBaglam();
            if (uye != null) baglam.Oturum["Member"] = uye;
            if (admin != null) baglam.Oturum["Admin"] = admin;
            var context = new AuthorizationContext { HttpContext = baglam };
            filtre.OnAuthorization(context);
            return context.Result;
        }

        [Fact]
        public void UyeFiltresiGirisYapmisHerkesiGecirir()
        {
            Assert.Equal("/Account/Login", ((RedirectResult)Calistir(new AuthorizeMemberAttribute(), null, null)).Url);
            Assert.Null(Calistir(new AuthorizeMemberAttribute(), "ayse", false));
            Assert.Null(Calistir(new AuthorizeMemberAttribute(), "admin", true));
        }

        [Fact]
        public void AdminFiltresiYalnizcaYoneticiyiGecirir()
        {
            Assert.Equal("/Account/Login", ((RedirectResult)Calistir(new AuthorizeAdminAttribute(), null, null)).Url);
            // AuthorizeAdminAttribute replaces Izinli outright, so only the Admin key decides; a
            // logged-in member whose flag is false is redirected.
            Assert.Equal("/Account/Login", ((RedirectResult)Calistir(new AuthorizeAdminAttribute(), "ayse", false)).Url);
            Assert.Null(Calistir(new AuthorizeAdminAttribute(), "admin", true));
        }
    }
}
