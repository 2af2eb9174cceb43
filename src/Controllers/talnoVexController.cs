/*
 * Lists talnoVex records and runs user maintenance tasks, all limited to role "1" and marked with
 * SessionTimeout, each returning to Index. Entity reads and writes go through a ModelDIN context,
 * while the two synchronization actions call stored procedures on a separate data context.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;

namespace EVRIVIA.Controllers
{
    public class talnoVexController : Controller
    {

        private ModelDIN db = new ModelDIN();
        /// <summary>
        /// Built from the SOLRENEXConnectionString configuration entry when the controller is
        /// constructed, so that entry must exist for any action here to run.
        /// </summary>
        private ProcedimientosDataContext dtc = new ProcedimientosDataContext(new EVRIVIA.Stubs.ConexionProcedimientos(System.Configuration.ConfigurationManager.ConnectionStrings["SOLRENEXConnectionString"].ConnectionString));

        // GET: /talnoVex/

        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            return View(db.talnoVex.ToList());
        }

        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Sincronizar_Usuarios()
        {
            dtc.SINCRONIZAR_USUARIOS();

            return RedirectToAction("Index");
        }

        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Resincronizar_Nicknames()
        {
            dtc.RESINCRONIZAR_NICKNAMES();
            return RedirectToAction("Index");
        }

        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult restablecerPass(long usuarioId){
            usuarios user = db.usuarios.Find(usuarioId);
            // Overwrites the password with a fixed default passed through Encriptacion.Encripta
            // with mode "E", then saves the whole entity as modified.
            user.password = Encriptacion.Encripta("12345", "E");
            db.Entry(user).State = EntityState.Modified;
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
