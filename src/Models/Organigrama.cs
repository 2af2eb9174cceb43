/*
 * Maps rows of the organigrama table to an entity that can refer to another row of the same type
 * through a nullable id, with navigation properties of that type.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("organigrama")]
    public class organigrama
    {
        public organigrama()
        {
            // Starts the collection empty so children can be added without a null check.
            this.organigrama1 = new HashSet<organigrama>();
        }
        [Key]
        public long idOrganigrama { get; set; }
        public Nullable<long> idPadreOrganigrama { get; set; }
        [StringLength(100)]
        public string Puesto { get; set; }
        [StringLength(200)]
        public string departamento { get; set; }
    	
        public virtual ICollection<organigrama> organigrama1 { get; set; }
        public virtual organigrama organigrama2 { get; set; }
    }
}
