/*
 * Agreement category with an optional creator and the agreements filed under it.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class categoriaConvenios
    {
        public categoriaConvenios()
        {
            this.convenio = new HashSet<convenio>();
        }

        [Key]
        public long categoriaId { get; set; }

        [StringLength(100)]
        public string categoria { get; set; }

        /// <summary>
        /// Nullable, so a category can exist with no creating user recorded.
        /// </summary>
        public long? creadoPor { get; set; }

        public virtual usuarios usuarios { get; set; }

        public virtual ICollection<convenio> convenio { get; set; }
    }
}
