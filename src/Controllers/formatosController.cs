/*
 * Renders the default formatos index view, with no model and no authorization attributes.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EVRIVIA.Controllers
{
    public class formatosController : Controller
    {
        // GET: /formatos/
        public ActionResult Index()
        {
            return View();
        }

    }
}
