/*
 * Blog category whose name is required, with its optional creator and the posts filed under it.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("categoriasBlog")]
    public class categoriasBlog
    {
        public categoriasBlog()
        {
            this.postBlog = new HashSet<postBlog>();
        }

        [Key]
        public long categoriaId { get; set; }

        [Required]
        [StringLength(50)]
        public string nombre { get; set; }

        /// <summary>
        /// Nullable, so the usuarios navigation may be empty for a category.
        /// </summary>
        public long? creado_Por { get; set; }

        public virtual usuarios usuarios { get; set; }

        public virtual ICollection<postBlog> postBlog { get; set; }
    }
}
