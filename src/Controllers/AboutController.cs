/*
 * Serves the About page by rendering the view named after the action, without a model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EVRIVIA.Controllers
{
    public class AboutController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
