/*
 * Entity Framework entity whose key is made of all four columns, in the order that Column(Order)
 * gives, each set by the caller because DatabaseGeneratedOption.None turns off database
 * generation. Since diasDisponibles and diasRestantes belong to the key, a row is identified by
 * its day counts as well as its two ids.
 */
namespace EVRIVIA.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class vacaciones
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long colaboradorId { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long periodoid { get; set; }
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diasDisponibles { get; set; }
        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diasRestantes { get; set; }
    
        /// <summary>
        /// Navigation to the periodoVacacional row tied to this vacaciones row.
        /// </summary>
        public virtual periodoVacacional periodoVacacional { get; set; }
    }
}
