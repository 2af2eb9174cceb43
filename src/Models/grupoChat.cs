/*
 * Entity for a named chat group, storing its description, creator id, creation date and the id of
 * its conversation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVRIVIA.Models
{
    /// <summary>
    /// The Table attribute fixes the table name as grupoChat instead of the name the context would
    /// derive by convention.
    /// </summary>
    [Table("grupoChat")]
    public class grupoChat
    {
        [Key]
        public long idGrupo { get; set; }

        [Required]
        [StringLength(100)]
        public string nombreGrupo { get; set; }

        [StringLength(300)]
        public string descripcionGrupo { get; set; }

        public long creadoPor { get; set; }

        /// <summary>
        /// Only the date is stored, without a time.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime fechaCreacion { get; set; }

        public long idConversacion { get; set; }

        public virtual conversacion conversacion { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
