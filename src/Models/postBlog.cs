/*
 * Maps the postBlog table: a titled post with body text, an optional image path, creation data, a
 * status flag and a category, plus its comments, category and user navigation.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("postBlog")]
    public partial class postBlog 
    {
        public postBlog()
        {
            // Starts empty so comments can be added to a new post without a null check.
            this.comentariosBlog = new HashSet<comentariosBlog>();
        }
    
        [Key]
        public long postId { get; set; }
    
        [Required]
        [StringLength(255)]
        public string titulo { get; set; }
    
        /// <summary>
        /// Stored as text with no length cap, but still required.
        /// </summary>
        [Required]
        [Column(TypeName="text")]
        public string contenido { get; set; }

        [StringLength(300)]
        public string imagen { get; set; }
    
        public System.DateTime fecha_Creacion { get; set; }
        /// <summary>
        /// Non-nullable, so every post must carry a creator id; zero is saved when it is left
        /// unset.
        /// </summary>
        public long creado_Por { get; set; }

        /// <summary>
        /// Non-nullable bool; left unset it is false.
        /// </summary>
        public bool estado { get; set; }

        public long categoriaId { get; set; }

        public virtual categoriasBlog categoriasBlog { get; set; }
        public virtual ICollection<comentariosBlog> comentariosBlog { get; set; }
        public virtual usuarios usuarios { get; set; }
    }
}
