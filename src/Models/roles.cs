/*
 * Maps roles: a role name of at most 20 characters, an optional status and the usuarios holding
 * it.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class roles
    {
        public roles()
        {
            // Starts empty so users can be attached without a null check.
            this.usuarios = new HashSet<usuarios>();
        }
    
        [Key]
        public long rolId { get; set; }
    
        [StringLength(20)]
        public string rol { get; set; }

        /// <summary>
        /// Nullable bool, so a status can be true, false or unset.
        /// </summary>
        public Nullable<bool> estado { get; set; }

        public virtual ICollection<usuarios> usuarios { get; set; }
    }
}
