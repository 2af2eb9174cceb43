/*
 * Starts the MVC application. Database initializers are set to null for both contexts, so Entity
 * Framework does not create or check the schema, and the default route sends an empty path to
 * sesiones/Index. On each request, after authentication, the forms cookie is decrypted and the
 * user is rebuilt as a GenericPrincipal whose only role is the ticket's UserData.
 */
using System;
using System.Data.Entity;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using EVRIVIA.Models;

namespace EVRIVIA
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // El esquema viene de App_Data/evrivia.sql, no de Entity Framework.
            Database.SetInitializer<ModelDIN>(null);
            Database.SetInitializer<ModelDBDIN>(null);
            AreaRegistration.RegisterAllAreas();
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "sesiones", action = "Index", id = UrlParameter.Optional });
        }

        // El ticket de formularios guarda el rolId del usuario; [Authorize(Roles = "1")] lo lee de aquí.
        protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies[FormsAuthentication.FormsCookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie.Value)) return;
            FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
            // A missing cookie or an expired ticket leaves Context.User untouched, so no role from
            // the ticket is applied.
            if (ticket == null || ticket.Expired) return;
            Context.User = new GenericPrincipal(new FormsIdentity(ticket), new[] { ticket.UserData });
        }
    }
}
