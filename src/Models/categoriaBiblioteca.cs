/*
 * Library category whose optional classCategoria string sits beside the name, with the library
 * items filed under it.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("categoriaBiblioteca")]
    public class categoriaBiblioteca
    {
        public categoriaBiblioteca()
        {
            // Starting with an empty set keeps the navigation from being null on new instances.
            this.biblioteca = new HashSet<biblioteca>();
        }

        [Key]
        public long categoriaId { get; set; }

        [Required]
        [StringLength(200)]
        public string categoria { get; set; }

        [StringLength(200)]
        public string classCategoria { get; set; }

        public virtual ICollection<biblioteca> biblioteca { get; set; }
    }
}
