/*
 * Entity linking a member id to a conversation, identified by conversation, member and date
 * together, so one pair can repeat under a different date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVRIVIA.Models
{
    public class integrantes
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long idConversacion { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long idIntegrante { get; set; }

        /// <summary>
        /// Column Order gives the sequence of the three-part key. The ids are not generated by the
        /// database and must be set before saving.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "date")]
        public DateTime fechaIntegradoConv { get; set; }

        public virtual conversacion conversacion { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
