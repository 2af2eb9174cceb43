/*
 * Reply to a blog comment, tied to the parent comment and to the replying user, with its text,
 * creation time and an active flag.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("comentarioResp")]
    public class comentarioResp
    {
        [Key]
        public long comentarioId { get; set; }

        public long responId { get; set; }

        /// <summary>
        /// A C# member cannot share its class's name, so the property is suffixed and mapped back
        /// to the "comentarioResp" column.
        /// </summary>
        [Column("comentarioResp")]
        [Required]
        [StringLength(300)]
        public string comentarioResp1 { get; set; }

        public DateTime fecha_Creado { get; set; }

        public long creado_Por { get; set; }

        public bool estado { get; set; }

        public virtual comentariosBlog comentariosBlog { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
