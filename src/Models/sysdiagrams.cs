/*
 * Entity Framework entity keyed by diagram_id, holding a required name of up to 128 characters,
 * two integers and raw definition bytes.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class sysdiagrams
    {
        [Required]
        [StringLength(128)]
        public string name { get; set; }
        public int principal_id { get; set; }
        [Key]
        public int diagram_id { get; set; }
        public Nullable<int> version { get; set; }
        /// <summary>
        /// Stored as an opaque byte array, never read or changed by the code here.
        /// </summary>
        public byte[] definition { get; set; }
    }
}
