namespace Sehir_Tanitim.Filters
{
    using System.Web;

    // Yalnızca yöneticiyi geçirir; diğer herkes giriş sayfasına gönderilir.
    public class AuthorizeAdminAttribute : AuthorizeMemberAttribute
    {
        protected override bool Izinli(HttpSessionStateBase session) => session["Admin"] as bool? == true;
    }
}
