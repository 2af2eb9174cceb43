/*
 * Branch directory entry: the branch type, key, name, address and email, its opening and closing
 * times, the zone manager's key, name, phone and email, five optional slots for people in charge
 * each with key, name, email and phone, plus the branch phone, extension and a location text of up
 * to 900 characters. Only the type, branch key and name and the manager key and name are required;
 * every other text field may be left empty.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("directorio")]
    public class directorio
    {
        /// <summary>
        /// Explicit key because the property name does not follow the class-name-plus-Id
        /// convention.
        /// </summary>
        [Key]
        public long dirId { get; set; }

        [Required]
        [StringLength(100)]
        public string tipo { get; set; }

        [Required]
        [StringLength(50)]
        public string cve_Sucursal { get; set; }

        [Required]
        [StringLength(100)]
        public string sucursal { get; set; }

        [StringLength(300)]
        public string direccion { get; set; }

        [StringLength(50)]
        public string email_Sucursal { get; set; }

        /// <summary>
        /// TimeSpan holds a time of day here; the model itself places no order on opening and
        /// closing.
        /// </summary>
        public TimeSpan horario_apertura { get; set; }

        public TimeSpan horario_cierrre { get; set; }

        [Required]
        [StringLength(50)]
        public string cve_gerente { get; set; }

        [Required]
        [StringLength(200)]
        public string gerente_zona { get; set; }

        [StringLength(15)]
        public string cel_gerente { get; set; }

        [StringLength(50)]
        public string email_gerente { get; set; }

        /// <summary>
        /// The people in charge are kept as numbered column groups, so a sixth person would need
        /// new columns rather than a new row.
        /// </summary>
        [StringLength(50)]
        public string cve_encargado1 { get; set; }

        [StringLength(200)]
        public string encargado1 { get; set; }

        [StringLength(50)]
        public string email_encargado1 { get; set; }

        [StringLength(15)]
        public string cel_encargado1 { get; set; }

        [StringLength(50)]
        public string cve_encargado2 { get; set; }

        [StringLength(200)]
        public string encargado2 { get; set; }

        [StringLength(50)]
        public string email_encargado2 { get; set; }

        [StringLength(15)]
        public string cel_encargado2 { get; set; }

        /// <summary>
        /// Slots 3 to 5 allow keys of up to 2000 characters, while slots 1 and 2 allow 50.
        /// </summary>
        [StringLength(2000)]
        public string cve_encargado3 { get; set; }

        [StringLength(200)]
        public string encargado3 { get; set; }

        [StringLength(50)]
        public string email_encargado3 { get; set; }

        [StringLength(15)]
        public string cel_encargado3 { get; set; }

        [StringLength(2000)]
        public string cve_encargado4 { get; set; }

        [StringLength(200)]
        public string encargado4 { get; set; }

        [StringLength(50)]
        public string email_encargado4 { get; set; }

        [StringLength(15)]
        public string cel_encargado4 { get; set; }

        [StringLength(2000)]
        public string cve_encargado5 { get; set; }

        [StringLength(200)]
        public string encargado5 { get; set; }

        [StringLength(50)]
        public string email_encargado5 { get; set; }

        [StringLength(15)]
        public string cel_encargado5 { get; set; }

        /// <summary>
        /// The branch phone allows 15 characters and its extension, on the next property, 6.
        /// </summary>
        [StringLength(15)]
        public string telefono_suc { get; set; }

        [StringLength(6)]
        public string ext_suc { get; set; }

        [StringLength(900)]
        public string ubicacion { get; set; }

    }
}
