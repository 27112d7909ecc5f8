namespace Sehir_Tanitim.Filters
{
    using System.Web;
    using System.Web.Mvc;

    // Bir üye (ya da yönetici) giriş yapmışsa geçirir; değilse giriş sayfasına gönderir.
    public class AuthorizeMemberAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (!Izinli(filterContext.HttpContext.Session))
            {
                filterContext.Result = new RedirectResult("/Account/Login");
            }
        }

        protected virtual bool Izinli(HttpSessionStateBase session) => session["Member"] != null;
    }
}
