/*
 * Maps solicitudes, keyed by eight columns together: id, both dates, both day counts, periodoid,
 * solicitadoPor and estado.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class solicitudes
    {
        /// <summary>
        /// Key columns flagged DatabaseGenerated None take their values from the application, so
        /// solicitudId must be set before saving.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long solicitudId { get; set; }

        /// <summary>
        /// The Order values 0 to 7 fix each column's position in the composite key, which Find and
        /// similar lookups use.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public System.DateTime fechaInicio { get; set; }
        [Key]
        [Column(Order = 2)]
        public System.DateTime fechaFinal { get; set; }

        [StringLength(50)]
        public string motivo { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diasSolicitados { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diasRestantes { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long periodoid { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long solicitadoPor { get; set; }

        /// <summary>
        /// Part of the key, so Entity Framework will not change it on a tracked row; saving a
        /// different estado needs the row removed and added again.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int estado { get; set; }
        /// <summary>
        /// Nullable and outside the key, so it can be set or changed after the row is saved.
        /// </summary>
        public Nullable<long> JefeAutorizador { get; set; }

        public virtual periodoVacacional periodoVacacional { get; set; }
        public virtual usuarios usuarios { get; set; }
    }
}
