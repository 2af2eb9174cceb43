/*
 * Chat conversation created by one user on a given day, owning its group-chat records, its members
 * and its messages.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("conversacion")]
    public class conversacion
    {
        public conversacion()
        {
            // All three collections start empty so members and messages can be attached before the
            // conversation is saved.
            this.grupoChat = new HashSet<grupoChat>();
            this.integrantes = new HashSet<integrantes>();
            this.Mensajes = new HashSet<Mensajes>();
        }

        [Key]
        public long idConversacion { get; set; }

        /// <summary>
        /// Mapped to a SQL date column, so only the calendar day is kept and any time of day is
        /// dropped.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime fechaCreacion { get; set; }

        public long creadoPor { get; set; }

        public virtual usuarios usuarios { get; set; }

        public virtual ICollection<grupoChat> grupoChat { get; set; }

        public virtual ICollection<integrantes> integrantes { get; set; }

        public virtual ICollection<Mensajes> Mensajes { get; set; }
    }
}
