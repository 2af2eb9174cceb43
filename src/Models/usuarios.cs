/*
 * Entity Framework entity for a user row: required codigo_Alterno, nickName and password with
 * length limits, a rolId, a bool estado, an optional profile image path, and navigation
 * collections to the user's related rows. The constructor gives every collection an empty HashSet,
 * so a new instance can take related entities without null checks, while the virtual navigations
 * let Entity Framework load them lazily from the database.
 */
namespace EVRIVIA.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class usuarios
    {
        public usuarios()
        {
            this.categoriaConvenios = new HashSet<categoriaConvenios>();
            this.categoriasBlog = new HashSet<categoriasBlog>();
            this.comentarioResp = new HashSet<comentarioResp>();
            this.comentariosBlog = new HashSet<comentariosBlog>();
            this.convenio = new HashSet<convenio>();
            this.conversacion = new HashSet<conversacion>();
            this.eventos = new HashSet<eventos>();
            // eventos and eventos1 are separate navigations to the same type, each with its own
            // set of related rows.
            this.eventos1 = new HashSet<eventos>();
            this.grupoChat = new HashSet<grupoChat>();
            this.Mensajes = new HashSet<Mensajes>();
            this.periodoVacacional = new HashSet<periodoVacacional>();
            this.postBlog = new HashSet<postBlog>();
            this.publicaciones = new HashSet<publicaciones>();
            this.integrantes = new HashSet<integrantes>();
            this.solicitudes = new HashSet<solicitudes>();
            // Mensajes1 is a second navigation to Mensajes, apart from Mensajes.
            this.Mensajes1 = new HashSet<Mensajes>();
        }
    
        [Key]
        public long usuarioId { get; set; }
        [Required]
        [StringLength(30)]
        public string codigo_Alterno { get; set; }
        [Required]
        [StringLength(60)]
        public string nickName { get; set; }
        /// <summary>
        /// Capped at 200 characters; the code here does not check what format the stored value
        /// takes.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string password { get; set; }
        /// <summary>
        /// A plain long value, stored next to the roles navigation.
        /// </summary>
        public long rolId { get; set; }
        public bool estado { get; set; }
        [StringLength(300)]
        public string imagenPerfil { get; set; }
    
        public virtual ICollection<categoriaConvenios> categoriaConvenios { get; set; }
        public virtual ICollection<categoriasBlog> categoriasBlog { get; set; }
        public virtual ICollection<comentarioResp> comentarioResp { get; set; }
        public virtual ICollection<comentariosBlog> comentariosBlog { get; set; }
        public virtual ICollection<convenio> convenio { get; set; }
        public virtual ICollection<conversacion> conversacion { get; set; }
        public virtual ICollection<eventos> eventos { get; set; }
        public virtual ICollection<eventos> eventos1 { get; set; }
        public virtual ICollection<grupoChat> grupoChat { get; set; }
        public virtual ICollection<Mensajes> Mensajes { get; set; }
        public virtual ICollection<periodoVacacional> periodoVacacional { get; set; }
        public virtual ICollection<postBlog> postBlog { get; set; }
        public virtual ICollection<publicaciones> publicaciones { get; set; }
        /// <summary>
        /// The only single-valued navigation here; it stays null on a new instance until it is
        /// assigned or loaded.
        /// </summary>
        public virtual roles roles { get; set; }
        public virtual ICollection<integrantes> integrantes { get; set; }
        public virtual ICollection<solicitudes> solicitudes { get; set; }
        public virtual ICollection<Mensajes> Mensajes1 { get; set; }
    }
}
