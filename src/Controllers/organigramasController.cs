using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;
using ICSharpCode.SharpZipLib.Zip;


namespace EVRIVIA.Controllers
{
    public class organigramasController : Controller
    {
        private ModelDIN db = new ModelDIN();

        // GET: organigramas
        public ActionResult lista()
        {
            return View();
        }


    }
}
