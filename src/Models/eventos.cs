/*
 * Entity for a scheduled event. It holds a title, a required description, optional attachment
 * path, name and type, start and end times, and ids and timestamps for creation and last change,
 * plus two user navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EVRIVIA.Models
{
    public class eventos
    {
               
        [Key]
        public long eventoId { get; set; }
 
        [StringLength(50)]
        public string titulo { get; set; }

        /// <summary>
        /// Required rejects null and empty or whitespace-only text, and the description may be at
        /// most 600 characters.
        /// </summary>
        [Required]
        [StringLength(600)]
        public string descripcion { get; set; }

        /// <summary>
        /// The attachment fields are optional and only limited in length, so an event may have
        /// none.
        /// </summary>
        [StringLength(300)]
        public string ruta_Adjunto { get; set; }

        [StringLength(50)]
        public string nombre_Adjunto { get; set; }

        [StringLength(50)]
        public string tipo_Adjunto { get; set; }

        public DateTime fecha_Inicio { get; set; }

        public DateTime fecha_final { get; set; }

        public long creado_Por { get; set; }

        public long modificado_Por { get; set; }

        public DateTime fecha_creado { get; set; }

        public DateTime fecha_mod { get; set; }

        public virtual usuarios usuarios { get; set; }

        public virtual usuarios usuarios1 { get; set; }
    }
}
