/*
 * MVC controller whose only action renders its default Index view without a model.
 */
using System;
using System.Web;
using System.Web.Mvc;
namespace EVRIVIA.Controllers
{
    public class directorioDosController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
