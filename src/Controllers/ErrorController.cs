/*
 * Returns a fixed plain-text Spanish message for unauthorized access requests.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EVRIVIA.Controllers
{
    public class ErrorController : Controller
    {
        public String Page401(){
            return "acceso no autorizado";
        }
    }
}
