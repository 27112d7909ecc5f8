// Stand-in: empty namespaces for ASP.NET Identity and OWIN, which AdminController imports but never calls
// and which are not served here. Nothing is declared in them.
namespace Microsoft.AspNet.Identity.Owin { }
namespace Microsoft.Owin.Security.Cookies { }
