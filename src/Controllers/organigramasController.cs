/*
 * Loads every org-chart row and projects it into an Organigrama object with id, parent id,
 * department and position for the list view.
 */
using System.Data.Entity;
using System.Linq;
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
            // pid holds the parent row's id, which links the rows to one another.
            return View(db.organigrama.Select(o => new EVRIVIA.Entidades.Organigrama { id = o.idOrganigrama, pid = o.idPadreOrganigrama, departamento = o.departamento, puesto = o.Puesto }).ToList());
        }


    }
}
