/*
 * Maps the Slide table: a required image path of at most 300 characters plus an optional
 * description of the same limit.
 */
namespace EVRIVIA.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Slide")]
    public partial class Slide
    {
        public long slideId { get; set; }

        [Required]
        [StringLength(300)]
        public string imagen { get; set; }

        [StringLength(300)]
        public string descripcion { get; set; }
    }
}
