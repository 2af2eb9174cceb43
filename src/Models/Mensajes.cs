/*
 * Entity for one chat message, holding its text, the sender and conversation ids, and the emission
 * date, plus navigation properties to a conversation and to users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVRIVIA.Models
{
    public class Mensajes
    {
        public Mensajes()
        {
            // The collection starts empty so callers can add users without checking for null
            // first.
            usuarios1 = new HashSet<usuarios>();
        }
       
        [Key]
        public long idMensaje { get; set; }

        [Required]
        [StringLength(1000)]
        public string mensaje { get; set; }

        public long idUsuarioEmisor { get; set; }

        public long idConversacion { get; set; }

        /// <summary>
        /// A SQL date column holds no time of day, so the time part is lost when saved.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime fechaEmision { get; set; }

        public virtual conversacion conversacion { get; set; }

        public virtual usuarios usuarios { get; set; }

        public virtual ICollection<usuarios> usuarios1 { get; set; }
    }
}
