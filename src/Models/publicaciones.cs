/*
 * Maps publicaciones: a posting with a required title and text description, optional
 * length-limited profile fields, two yes/no flags, a creator id and a publication timestamp.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class publicaciones
    {
        [Key]
        public long publicacionId { get; set; }

        [Required]
        [StringLength(100)]
        public string titulo { get; set; }

        /// <summary>
        /// Stored as text with no length cap, but required.
        /// </summary>
        [Required]
        [Column(TypeName="text")]
        public string descripcionPuesto { get; set; }

        [StringLength(150)]
        public string expeProfesional { get; set; }

        [StringLength(100)]
        public string gradoEstudios { get; set; }

        /// <summary>
        /// Non-nullable bool, so an unset value is saved as false.
        /// </summary>
        public bool dispViajar { get; set; }

        [StringLength(300)]
        public string conRequeridos { get; set; }

        [StringLength(300)]
        public string conDeseables { get; set; }

        [StringLength(100)]
        public string especialidad { get; set; }

        [StringLength(200)]
        public string habilidadesRequeridas { get; set; }

        /// <summary>
        /// Non-nullable, so every row needs a creator id; zero is saved when it is left unset.
        /// </summary>
        public long creadoPor { get; set; }

        public bool estado { get; set; }
        /// <summary>
        /// Full date and time, unlike the date-only columns in revista.
        /// </summary>
        public System.DateTime fechaPublicacion { get; set; }

        public virtual usuarios usuarios { get; set; }
    }
}
