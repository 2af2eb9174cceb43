/*
 * Action filter that sends the request to the close-session route whenever the session has no
 * "usuario" entry.
 */
using System.Web;
using System.Web.Mvc;

namespace EVRIVIA.Seguridad
{
    public class SessionTimeoutAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (HttpContext.Current.Session["usuario"] == null)
            {
                // Setting Result stops the action from running, and returning skips the base call.
                filterContext.Result = new RedirectResult("~/sesiones/cerrarSession");
                return;
            }
            base.OnActionExecuting(filterContext);
        }
    }

}
