/*
 * Maps sitios: a numeric key plus name, contact, phone, address and logo-path strings, all
 * optional and each capped at the length shown.
 */
namespace EVRIVIA.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class sitios
    {
        [Key]
        public long sitioId { get; set; }

        [StringLength(80)]
        public string nombreSitio { get; set; }

        [StringLength(80)]
        public string nombreContacto { get; set; }

        /// <summary>
        /// Fifteen characters at most, held as text with no format check.
        /// </summary>
        [StringLength(15)]
        public string telefonoContacto { get; set; }

        [StringLength(100)]
        public string direccionContacto { get; set; }
        [StringLength(300)]
        public string imagenLogoSitio { get; set; }
    }
}
