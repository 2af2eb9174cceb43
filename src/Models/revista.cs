/*
 * Maps the revista table: a named item with optional description, required cover and file paths of
 * up to 300 characters, a date and an optional category.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("revista")]
    public partial class revista
    {
        public long revistaId { get; set; }

        [Required]
        [StringLength(200)]
        public string nombreRevista { get; set; }

        [StringLength(500)]
        public string descripcionRevista { get; set; }

        [Required]
        [StringLength(300)]
        public string ubicacionPortadaRevista { get; set; }

        [Required]
        [StringLength(300)]
        public string ubicacionRevista { get; set; }

        /// <summary>
        /// Date-only column and non-nullable, so the time part is dropped and a value is always
        /// stored.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime fechaPublicacion { get; set; }
        /// <summary>
        /// Nullable, so a row may have no category.
        /// </summary>
        public long? categoriaId { get; set; }

        public virtual categoriaRevista categoriaRevista { get; set; }
    }
}
