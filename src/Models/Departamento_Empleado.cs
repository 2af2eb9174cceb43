/*
 * Department record holding cost-centre and two accounting-account codes, generic user-defined
 * text, number and date slots, audit columns for who created, last changed and deactivated it, a
 * state code, and the employees attached to it. The constructor fills the Empleado collection, so
 * code can add employees to a new instance before anything is loaded.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class Departamento_Empleado
    {
        public Departamento_Empleado()
        {
            this.Empleado = new HashSet<Empleado>();
        }

        /// <summary>
        /// The key is a caller-supplied string of at most 4 characters rather than a generated
        /// number.
        /// </summary>
        [Key]
        [StringLength(4)]
        public string De_Cve_Departamento_Empleado { get; set; }

        [Required]
        [StringLength(50)]
        public string De_Descripcion { get; set; }

        [Required]
        [StringLength(6)]
        public string De_Centro_Costo { get; set; }

        [Required]
        [StringLength(30)]
        public string De_Cuenta_Contable { get; set; }

        [Required]
        [StringLength(30)]
        public string De_Cuenta_Contable_2 { get; set; }

        [Required]
        [StringLength(50)]
        public string De_UserDef_1 { get; set; }

        [Required]
        [StringLength(50)]
        public string De_UserDef_2 { get; set; }

        /// <summary>
        /// The decimal and DateTime slots are not nullable, so unset values stay 0 or
        /// DateTime.MinValue.
        /// </summary>
        public decimal De_UserDef_3 { get; set; }

        public decimal De_UserDef_4 { get; set; }

        public DateTime De_UserDef_5 { get; set; }

        public DateTime De_UserDef_6 { get; set; }

        [Required]
        [StringLength(15)]
        public string Oper_Alta { get; set; }

        public DateTime Fecha_Alta { get; set; }

        [Required]
        [StringLength(15)]
        public string Oper_Ult_Modif { get; set; }

        public DateTime Fecha_Ult_Modif { get; set; }

        [Required]
        [StringLength(15)]
        public string Oper_Baja { get; set; }

        /// <summary>
        /// This is the only audit date that may be absent, while Oper_Baja must still hold a
        /// non-empty value.
        /// </summary>
        public DateTime? Fecha_Baja { get; set; }

        [Required]
        [StringLength(4)]
        public string Es_Cve_Estado { get; set; }

        public virtual ICollection<Empleado> Empleado { get; set; }
    }
}
