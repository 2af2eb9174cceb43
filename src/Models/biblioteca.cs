/*
 * Library item with a title, an optional description, location and cover-image paths, and links to
 * one category through categoriaId and to one content type.
 */
namespace EVRIVIA.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("biblioteca")]
    public class biblioteca
    {
        /// <summary>
        /// No [Key] is needed because Entity Framework treats a property named after the class plus
        /// "Id" as the key.
        /// </summary>
        public long bibliotecaId { get; set; }

        [Required]
        [StringLength(100)]
        public string titulo { get; set; }

        [StringLength(300)]
        public string descripcion { get; set; }

        public long tipoId { get; set; }

        [Required]
        [StringLength(600)]
        public string ubicacion { get; set; }

        public long categoriaId { get; set; }

        [Required]
        [StringLength(600)]
        public string imagenPortada { get; set; }

        //virtual. nos permite generar el relaccional
        public virtual categoriaBiblioteca categoriaBiblioteca { get; set; }

        public virtual tipoContenidoBiblioteca tipoContenidoBiblioteca { get; set; }
    }
}
