/*
 * Entity Framework lookup entity for library content types, with a required tipo of up to 50
 * characters and the biblioteca rows that use it.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tipoContenidoBiblioteca")]
    public partial class tipoContenidoBiblioteca
    {
        public tipoContenidoBiblioteca()
        {
            // An empty set means a new instance can have entries added without a null check.
            this.biblioteca = new HashSet<biblioteca>();
        }
    
        [Key]
        public long tipoId { get; set; }
        [Required]
        [StringLength(50)]
        public string tipo { get; set; }
    
        public virtual ICollection<biblioteca> biblioteca { get; set; }
    }
}
