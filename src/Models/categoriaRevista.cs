/*
 * Magazine category, a required name of up to 50 characters, with the magazine records linked to
 * it.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("categoriaRevista")]
    public class categoriaRevista
    {
        public categoriaRevista()
        {
            // An empty set lets magazines be added before the category is saved.
            this.revista = new HashSet<revista>();
        }

        [Key]
        public long categoriaId { get; set; }

        [Required]
        [StringLength(50)]
        public string categoria { get; set; }

        public virtual ICollection<revista> revista { get; set; }
    }
}
