/*
 * Agreement entry with an image path, a short description, an optional expiry date, creator and
 * state, linked to one agreement category.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("convenio")]
    public class convenio
    {
        public long convenioId { get; set; }

        public long categoriaId { get; set; }

        [Required]
        [StringLength(200)]
        public string ubicacionImagen { get; set; }

        [Required]
        [StringLength(100)]
        public string descripcion { get; set; }

        public DateTime? fechaVigencia { get; set; }

        public long? creadoPor { get; set; }

        /// <summary>
        /// Nullable bool, so the state can be true, false or unknown.
        /// </summary>
        public bool? estado { get; set; }

        public virtual categoriaConvenios categoriaConvenios { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
