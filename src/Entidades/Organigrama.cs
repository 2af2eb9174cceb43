/*
 * Plain data class holding a long id, a nullable pid and two text fields.
 */
using System.Web;

namespace EVRIVIA.Entidades
{
    public class Organigrama
    {
        public long id { get; set; }
        public long? pid { get; set; }
        public string departamento { get; set; }
        public string puesto { get; set; }
    }
}
