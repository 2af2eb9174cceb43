/*
 * Maps the application's entity classes to a relational database through Entity Framework 6.
 * ModelDIN takes its connection from the configuration entry of the same name and exposes one
 * DbSet per table. In OnModelCreating it refines what EF's conventions would infer: many string
 * columns become non-Unicode, two directorio columns drop fractional seconds, and foreign keys
 * that conventions cannot work out are named explicitly. Required parent–child links mostly have
 * cascade delete switched off, so children must be removed or reassigned before their parent is
 * deleted. Queries and saves are translated from this mapping, so it has to agree with the actual
 * tables.
 */
namespace EVRIVIA.Models
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Each instance tracks the entities it loads and holds its own connection. An EF6 context is
    /// not thread-safe, so it is used for one unit of work and then disposed.
    /// </summary>
    public class ModelDIN : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF look only in the application's configuration for a connection
        /// string called ModelDIN. If that entry is missing, EF throws instead of falling back to a
        /// database chosen by convention.
        /// </summary>
        public ModelDIN()
            : base("name=ModelDIN")
        {
        }
    
        /// <summary>
        /// Each set is queried and saved as its own table. The sets are virtual, so a derived
        /// context or a test double can override them. Entities that are not configured in
        /// OnModelCreating, such as sysdiagrams, are mapped purely by EF's conventions.
        /// </summary>
        public virtual DbSet<biblioteca> biblioteca { get; set; }
        public virtual DbSet<categoriaBiblioteca> categoriaBiblioteca { get; set; }
        public virtual DbSet<categoriaConvenios> categoriaConvenios { get; set; }
        public virtual DbSet<categoriaRevista> categoriaRevista { get; set; }
        public virtual DbSet<categoriasBlog> categoriasBlog { get; set; }
        public virtual DbSet<comentarioResp> comentarioResp { get; set; }
        public virtual DbSet<comentariosBlog> comentariosBlog { get; set; }
        public virtual DbSet<convenio> convenio { get; set; }
        public virtual DbSet<conversacion> conversacion { get; set; }
        public virtual DbSet<directorio> directorio { get; set; }
        public virtual DbSet<eventos> eventos { get; set; }
        public virtual DbSet<grupoChat> grupoChat { get; set; }
        public virtual DbSet<Mensajes> Mensajes { get; set; }
        public virtual DbSet<periodoVacacional> periodoVacacional { get; set; }
        public virtual DbSet<postBlog> postBlog { get; set; }
        public virtual DbSet<publicaciones> publicaciones { get; set; }
        public virtual DbSet<revista> revista { get; set; }
        public virtual DbSet<roles> roles { get; set; }
        public virtual DbSet<sitios> sitios { get; set; }
        public virtual DbSet<Slide> Slide { get; set; }
        public virtual DbSet<sysdiagrams> sysdiagrams { get; set; }
        public virtual DbSet<tipoContenidoBiblioteca> tipoContenidoBiblioteca { get; set; }
        public virtual DbSet<usuarios> usuarios { get; set; }
        public virtual DbSet<integrantes> integrantes { get; set; }
        public virtual DbSet<solicitudes> solicitudes { get; set; }
        public virtual DbSet<vacaciones> vacaciones { get; set; }
        public virtual DbSet<organigrama> organigrama { get; set; }
    
        /// <summary>
        /// Kept apart from the other sets, but still part of the same model. Its columns are
        /// configured at the end of OnModelCreating, including the fixed-length Em_Sexo column.
        /// </summary>
        public virtual DbSet<talnoVex> talnoVex { get; set; }
    
        /// <summary>
        /// EF6 builds the model once per context type and caches it. This method therefore runs on
        /// the first use of ModelDIN, not on every new instance, and changes here take effect only
        /// after a restart.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // IsUnicode(false) maps the string to a varchar column and sends parameters as
            // non-Unicode. Characters outside the column's code page cannot be stored faithfully.
            // The same setting is repeated below for most text properties.
            modelBuilder.Entity<biblioteca>()
                .Property(e => e.titulo)
                .IsUnicode(false);
    
            modelBuilder.Entity<biblioteca>()
                .Property(e => e.descripcion)
                .IsUnicode(false);
    
            modelBuilder.Entity<biblioteca>()
                .Property(e => e.ubicacion)
                .IsUnicode(false);
    
            modelBuilder.Entity<biblioteca>()
                .Property(e => e.imagenPortada)
                .IsUnicode(false);
    
            modelBuilder.Entity<categoriaBiblioteca>()
                .Property(e => e.categoria)
                .IsUnicode(false);
    
            modelBuilder.Entity<categoriaBiblioteca>()
                .Property(e => e.classCategoria)
                .IsUnicode(false);
    
            // With WithRequired, EF's convention would cascade deletes from a category to its
            // biblioteca rows; WillCascadeOnDelete(false) turns that off. Deleting a
            // categoriaBiblioteca that still has books fails on SaveChanges until the books are
            // deleted or moved to another category.
            modelBuilder.Entity<categoriaBiblioteca>()
                .HasMany(e => e.biblioteca)
                .WithRequired(e => e.categoriaBiblioteca)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<categoriaConvenios>()
                .Property(e => e.categoria)
                .IsUnicode(false);
    
            modelBuilder.Entity<categoriaConvenios>()
                .HasMany(e => e.convenio)
                .WithRequired(e => e.categoriaConvenios)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<categoriaRevista>()
                .Property(e => e.categoria)
                .IsUnicode(false);
    
            modelBuilder.Entity<categoriasBlog>()
                .Property(e => e.nombre)
                .IsUnicode(false);
    
            modelBuilder.Entity<categoriasBlog>()
                .HasMany(e => e.postBlog)
                .WithRequired(e => e.categoriasBlog)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<comentarioResp>()
                .Property(e => e.comentarioResp1)
                .IsUnicode(false);
    
            modelBuilder.Entity<comentariosBlog>()
                .Property(e => e.comentario)
                .IsUnicode(false);
    
            // Replies point back to the comment they answer through responId. That name matches
            // none of EF's foreign key conventions, so without HasForeignKey EF would expect a
            // separate generated column.
            modelBuilder.Entity<comentariosBlog>()
                .HasMany(e => e.comentarioResp)
                .WithRequired(e => e.comentariosBlog)
                .HasForeignKey(e => e.responId)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<convenio>()
                .Property(e => e.ubicacionImagen)
                .IsUnicode(false);
    
            modelBuilder.Entity<convenio>()
                .Property(e => e.descripcion)
                .IsUnicode(false);
    
            // conversacion is the required parent of three child sets. Cascade is off on all
            // three, so a conversation can only be deleted after its grupoChat, integrantes and
            // Mensajes rows are gone.
            modelBuilder.Entity<conversacion>()
                .HasMany(e => e.grupoChat)
                .WithRequired(e => e.conversacion)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<conversacion>()
                .HasMany(e => e.integrantes)
                .WithRequired(e => e.conversacion)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<conversacion>()
                .HasMany(e => e.Mensajes)
                .WithRequired(e => e.conversacion)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.tipo)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_Sucursal)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.sucursal)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.direccion)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_Sucursal)
                .IsUnicode(false);
    
            // Precision 0 keeps no fractional seconds for the opening time. A value such as
            // 08:30:15.75 is not stored with its fraction, so reading it back will not equal the
            // value that was saved.
            modelBuilder.Entity<directorio>()
                .Property(e => e.horario_apertura)
                .HasPrecision(0);
    
            // Same whole-second precision for the closing time. The property name is used exactly
            // as it is spelled.
            modelBuilder.Entity<directorio>()
                .Property(e => e.horario_cierrre)
                .HasPrecision(0);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_gerente)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.gerente_zona)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_gerente)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_gerente)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_encargado1)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.encargado1)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_encargado1)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_encargado1)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_encargado2)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.encargado2)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_encargado2)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_encargado2)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_encargado3)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.encargado3)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_encargado3)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_encargado3)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_encargado4)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.encargado4)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_encargado4)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_encargado4)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cve_encargado5)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.encargado5)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.email_encargado5)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.cel_encargado5)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.telefono_suc)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.ext_suc)
                .IsUnicode(false);
    
            modelBuilder.Entity<directorio>()
                .Property(e => e.ubicacion)
                .IsUnicode(false);
    
            modelBuilder.Entity<eventos>()
                .Property(e => e.titulo)
                .IsUnicode(false);
    
            modelBuilder.Entity<eventos>()
                .Property(e => e.descripcion)
                .IsUnicode(false);
    
            modelBuilder.Entity<eventos>()
                .Property(e => e.ruta_Adjunto)
                .IsUnicode(false);
    
            modelBuilder.Entity<eventos>()
                .Property(e => e.nombre_Adjunto)
                .IsUnicode(false);
    
            modelBuilder.Entity<eventos>()
                .Property(e => e.tipo_Adjunto)
                .IsUnicode(false);
    
            modelBuilder.Entity<grupoChat>()
                .Property(e => e.nombreGrupo)
                .IsUnicode(false);
    
            modelBuilder.Entity<grupoChat>()
                .Property(e => e.descripcionGrupo)
                .IsUnicode(false);
    
            modelBuilder.Entity<Mensajes>()
                .Property(e => e.mensaje)
                .IsUnicode(false);
    
            // Defines the recipient side of a message as a many-to-many link through the
            // RecepcionMensajes table. For example, if user 3 sends message 10 to users 4 and 5,
            // the Mensajes row stores idUsuarioEmisor 3, and RecepcionMensajes gets rows (10, 4)
            // and (10, 5). The message then appears in Mensajes1 for users 4 and 5.
            modelBuilder.Entity<Mensajes>()
                .HasMany(e => e.usuarios1)
                .WithMany(e => e.Mensajes1)
                .Map(m => m.ToTable("RecepcionMensajes").MapLeftKey("idMensaje").MapRightKey("idUsuarioReceptor"));
    
            modelBuilder.Entity<periodoVacacional>()
                .Property(e => e.titulo)
                .IsUnicode(false);
    
            // A vacation period is the required parent of both solicitudes and vacaciones, with
            // cascade off on each. A period that still has requests or vacation records cannot be
            // deleted.
            modelBuilder.Entity<periodoVacacional>()
                .HasMany(e => e.solicitudes)
                .WithRequired(e => e.periodoVacacional)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<periodoVacacional>()
                .HasMany(e => e.vacaciones)
                .WithRequired(e => e.periodoVacacional)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<postBlog>()
                .Property(e => e.titulo)
                .IsUnicode(false);
    
            modelBuilder.Entity<postBlog>()
                .Property(e => e.contenido)
                .IsUnicode(false);
    
            modelBuilder.Entity<postBlog>()
                .Property(e => e.imagen)
                .IsUnicode(false);
    
            // Turning cascade on here would give comentariosBlog two delete paths from usuarios:
            // directly through creado_Por, and through postBlog. SQL Server refuses such multiple
            // cascade paths when the constraints are created.
            modelBuilder.Entity<postBlog>()
                .HasMany(e => e.comentariosBlog)
                .WithRequired(e => e.postBlog)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.titulo)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.descripcionPuesto)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.expeProfesional)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.gradoEstudios)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.conRequeridos)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.conDeseables)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.especialidad)
                .IsUnicode(false);
    
            modelBuilder.Entity<publicaciones>()
                .Property(e => e.habilidadesRequeridas)
                .IsUnicode(false);
    
            modelBuilder.Entity<revista>()
                .Property(e => e.nombreRevista)
                .IsUnicode(false);
    
            modelBuilder.Entity<revista>()
                .Property(e => e.descripcionRevista)
                .IsUnicode(false);
    
            modelBuilder.Entity<revista>()
                .Property(e => e.ubicacionPortadaRevista)
                .IsUnicode(false);
    
            modelBuilder.Entity<revista>()
                .Property(e => e.ubicacionRevista)
                .IsUnicode(false);
    
            modelBuilder.Entity<roles>()
                .Property(e => e.rol)
                .IsUnicode(false);
    
            modelBuilder.Entity<sitios>()
                .Property(e => e.nombreSitio)
                .IsUnicode(false);
    
            modelBuilder.Entity<sitios>()
                .Property(e => e.nombreContacto)
                .IsUnicode(false);
    
            modelBuilder.Entity<sitios>()
                .Property(e => e.telefonoContacto)
                .IsUnicode(false);
    
            modelBuilder.Entity<sitios>()
                .Property(e => e.direccionContacto)
                .IsUnicode(false);
    
            modelBuilder.Entity<sitios>()
                .Property(e => e.imagenLogoSitio)
                .IsUnicode(false);
    
            modelBuilder.Entity<Slide>()
                .Property(e => e.imagen)
                .IsUnicode(false);
    
            modelBuilder.Entity<Slide>()
                .Property(e => e.descripcion)
                .IsUnicode(false);
    
            modelBuilder.Entity<tipoContenidoBiblioteca>()
                .Property(e => e.tipo)
                .IsUnicode(false);
    
            // A biblioteca row has two required parents, its category and its content type. Either
            // parent blocks deletion while books still reference it.
            modelBuilder.Entity<tipoContenidoBiblioteca>()
                .HasMany(e => e.biblioteca)
                .WithRequired(e => e.tipoContenidoBiblioteca)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .Property(e => e.nickName)
                .IsUnicode(false);
    
            modelBuilder.Entity<usuarios>()
                .Property(e => e.password)
                .IsUnicode(false);
    
            modelBuilder.Entity<usuarios>()
                .Property(e => e.imagenPerfil)
                .IsUnicode(false);
    
            // WithOptional makes creadoPor a nullable key, so a category can exist with no creator
            // and a null usuarios navigation. When a user is deleted, EF clears this key on
            // dependents it has loaded. Rows it has not loaded are left to the database
            // constraint.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.categoriaConvenios)
                .WithOptional(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.categoriasBlog)
                .WithOptional(e => e.usuarios)
                .HasForeignKey(e => e.creado_Por);
    
            // creado_Por does not follow EF's naming for a usuarios key, so it is named
            // explicitly. This applies here and on each later usuarios relationship.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.comentarioResp)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creado_Por)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.comentariosBlog)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creado_Por)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.convenio)
                .WithOptional(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.conversacion)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor)
                .WillCascadeOnDelete(false);
    
            // Two separate relationships run from usuarios to eventos, one for creado_Por and one
            // for modificado_Por. EF cannot pair the navigations on its own, so each pair and its
            // key is spelled out.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.eventos)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creado_Por)
                .WillCascadeOnDelete(false);
    
            // Pairs eventos1 with usuarios1 through modificado_Por. For example, user 7 who
            // created event A and last modified event B sees A in eventos and B in eventos1. Both
            // keys are required, so every event needs a modifier as well as a creator.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.eventos1)
                .WithRequired(e => e.usuarios1)
                .HasForeignKey(e => e.modificado_Por)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.grupoChat)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor)
                .WillCascadeOnDelete(false);
    
            // This is the sender side of messages, kept distinct from the many-to-many recipient
            // link configured above. The user's Mensajes collection holds only the messages they
            // sent.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.Mensajes)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.idUsuarioEmisor)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.periodoVacacional)
                .WithOptional(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.postBlog)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creado_Por)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.publicaciones)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.creadoPor)
                .WillCascadeOnDelete(false);
    
            // Each integrantes row points to exactly one user through idIntegrante. A user who is
            // still a member of any conversation cannot be deleted.
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.integrantes)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.idIntegrante)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<usuarios>()
                .HasMany(e => e.solicitudes)
                .WithRequired(e => e.usuarios)
                .HasForeignKey(e => e.solicitadoPor)
                .WillCascadeOnDelete(false);
    
            modelBuilder.Entity<solicitudes>()
                .Property(e => e.motivo)
                .IsUnicode(false);
    
            // IsFixedLength maps Em_Sexo to a char column. A value shorter than the column width
            // comes back padded with trailing spaces.
            modelBuilder.Entity<talnoVex>()
                .Property(e => e.Em_Sexo)
                .IsFixedLength()
                .IsUnicode(false);
    
            modelBuilder.Entity<talnoVex>()
                .Property(e => e.nickName)
                .IsUnicode(false);
    
            modelBuilder.Entity<talnoVex>()
                .Property(e => e.imagenPerfil)
                .IsUnicode(false);
    
            modelBuilder.Entity<talnoVex>()
                .Property(e => e.rol)
                .IsUnicode(false);

            // A self-referencing tree. organigrama1 holds a node's children and organigrama2 its
            // parent, linked through the nullable idPadreOrganigrama. A node whose
            // idPadreOrganigrama is null is a root; node 2 with parent 1 appears in node 1's
            // organigrama1 and has node 1 as organigrama2.
            modelBuilder.Entity<organigrama>()
                .HasMany(e => e.organigrama1)
                .WithOptional(e => e.organigrama2)
                .HasForeignKey(e => e.idPadreOrganigrama);
        }
    }
}
