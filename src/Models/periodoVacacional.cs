/*
 * Maps the periodoVacacional table: a titled date range with an optional creator, plus the
 * solicitudes and vacaciones rows linked to it.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("periodoVacacional")]
    public partial class periodoVacacional
    {
        public periodoVacacional()
        {
            // Both collections start empty so a new instance can take children without a null
            // check.
            this.solicitudes = new HashSet<solicitudes>();
            this.vacaciones = new HashSet<vacaciones>();
        }
    
        [Key]
        public long periodoId { get; set; }
    
        [StringLength(50)]
        public string titulo { get; set; }
        /// <summary>
        /// Stored as SQL date, so any time part is dropped; either end may be null.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> iniciaPeriodo { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> finalPeriodo { get; set; }
        /// <summary>
        /// Nullable, so a period may be saved without a creator id.
        /// </summary>
        public Nullable<long> creadoPor { get; set; }
    
        public virtual usuarios usuarios { get; set; }
        public virtual ICollection<solicitudes> solicitudes { get; set; }
        public virtual ICollection<vacaciones> vacaciones { get; set; }
    }
}
