/*
 * Comment on a blog post: required text up to 300 characters, creation time, author, an active
 * flag, and the set of replies made to it.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("comentariosBlog")]
    public class comentariosBlog
    {
        public comentariosBlog()
        {
            // The replies collection starts empty so new comments never expose a null set.
            this.comentarioResp = new HashSet<comentarioResp>();
        }

        [Key]
        public long comentarioId { get; set; }

        public long postId { get; set; }

        [Required]
        [StringLength(300)]
        public string comentario { get; set; }

        public DateTime fecha_Creado { get; set; }

        /// <summary>
        /// Unlike the category tables, the author id is not nullable, so every comment needs a
        /// user.
        /// </summary>
        public long creado_Por { get; set; }

        public bool estado { get; set; }

        public virtual ICollection<comentarioResp> comentarioResp { get; set; }

        public virtual postBlog postBlog { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
