/*
 * Entity Framework context that opens its database through a connection string named ModelDBDIN
 * and exposes five employee-related tables as sets. OnModelCreating refines the mapping those
 * classes imply. It sets decimal precision on money and numeric fields and maps single-character
 * flag fields to fixed-length non-Unicode columns. It also makes each Empleado require a
 * department, group, position and branch, with cascade delete turned off on all four links.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace EVRIVIA.Models
{
    public class ModelDBDIN : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework take the connection string from configuration and
        /// fail if no entry has that name, rather than creating a database by convention.
        /// </summary>
        public ModelDBDIN()
            : base("name=ModelDBDIN")
        {
        }

        /// <summary>
        /// Queries and saves for these tables go through these sets; being virtual lets test
        /// doubles or proxies override them.
        /// </summary>
        public virtual DbSet<Departamento_Empleado> Departamento_Empleado { get; set; }
        public virtual DbSet<Empleado> Empleado { get; set; }
        public virtual DbSet<Grupo_Empleado> Grupo_Empleado { get; set; }
        public virtual DbSet<Puesto_Empleado> Puesto_Empleado { get; set; }
        public virtual DbSet<Sucursal> Sucursal { get; set; }

        /// <summary>
        /// Entity Framework runs this once per context type when it first builds the model, then
        /// caches the result, so a change here affects every instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Precision 18 with scale 9 allows 18 digits with 9 after the point, leaving 9 before
            // it: 123456789.5 fits, 1234567890 does not.
            modelBuilder.Entity<Departamento_Empleado>()
                .Property(e => e.De_UserDef_3)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Departamento_Empleado>()
                .Property(e => e.De_UserDef_4)
                .HasPrecision(18, 9);

            // Every Empleado must point to a department. Without cascade delete, deleting a
            // department that still has employees fails at the database instead of removing those
            // employees.
            modelBuilder.Entity<Departamento_Empleado>()
                .HasMany(e => e.Empleado)
                .WithRequired(e => e.Departamento_Empleado)
                .WillCascadeOnDelete(false);

            // IsFixedLength together with IsUnicode(false) maps to char rather than nvarchar, so a
            // value shorter than the column comes back padded with spaces.
            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Sexo)
                .IsFixedLength()
                .IsUnicode(false);

            // Scale 0 stores no fractional digits, so this count is kept as a whole number.
            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Num_Dependientes)
                .HasPrecision(18, 0);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Fuentes_Empleo)
                .HasPrecision(18, 0);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Cambio_Residencia)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Disposicion_Viajar)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Checa_Tarjeta)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Sindicalizado)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Tipo_Jornada)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Declaracion_Anual)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Tiene_Casa)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Unidad_Medica_Familiar)
                .HasPrecision(18, 0);

            // The three salary fields keep nine decimal places, matching the other money columns
            // in this context.
            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Sueldo_Integrado)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Sueldo_Nominal)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Sueldo_Mensual)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Contrato_Tipo)
                .IsFixedLength()
                .IsUnicode(false);

            // The contract value shares the salary precision; its meaning depends on
            // Em_Contrato_Tipo.
            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Contrato_Valor)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_Incluir_PTU)
                .IsFixedLength()
                .IsUnicode(false);

            // The employee UserDef decimals keep only four decimal places, while the UserDef
            // decimals of the other four entities keep nine.
            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_UserDef_3)
                .HasPrecision(18, 4);

            modelBuilder.Entity<Empleado>()
                .Property(e => e.Em_UserDef_4)
                .HasPrecision(18, 4);

            modelBuilder.Entity<Grupo_Empleado>()
                .Property(e => e.Gre_UserDef_3)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Grupo_Empleado>()
                .Property(e => e.Gre_UserDef_4)
                .HasPrecision(18, 9);

            // The same required, non-cascading rule as for departments applies to groups: a group
            // with employees cannot be deleted.
            modelBuilder.Entity<Grupo_Empleado>()
                .HasMany(e => e.Empleado)
                .WithRequired(e => e.Grupo_Empleado)
                .WillCascadeOnDelete(false);

            // The minimum and maximum salary use the same 18,9 precision as Empleado salaries, so
            // values compare without scale loss.
            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_Sueldo_Minimo)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_Sueldo_Maximo)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_Categoria)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_UserDef_3)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_UserDef_4)
                .HasPrecision(18, 9);

            // Scale 0 keeps this risk value whole.
            modelBuilder.Entity<Puesto_Empleado>()
                .Property(e => e.Pe_Riesgo_Puesto)
                .HasPrecision(18, 0);

            // A position that still has employees cannot be deleted, for the same reason as
            // departments and groups.
            modelBuilder.Entity<Puesto_Empleado>()
                .HasMany(e => e.Empleado)
                .WithRequired(e => e.Puesto_Empleado)
                .WillCascadeOnDelete(false);

            // The three Sucursal flags are fixed-length non-Unicode columns like the Empleado
            // flags, so they may need trimming when compared.
            modelBuilder.Entity<Sucursal>()
                .Property(e => e.Sc_Sucursal_Remota)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Sucursal>()
                .Property(e => e.Sc_Call_Center_Webservice)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Sucursal>()
                .Property(e => e.Sc_Analizar)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Sucursal>()
                .Property(e => e.Sc_UserDef_3)
                .HasPrecision(18, 9);

            modelBuilder.Entity<Sucursal>()
                .Property(e => e.Sc_UserDef_4)
                .HasPrecision(18, 9);

            // A branch that still has employees cannot be deleted, which completes the four
            // required parents of every Empleado.
            modelBuilder.Entity<Sucursal>()
                .HasMany(e => e.Empleado)
                .WithRequired(e => e.Sucursal)
                .WillCascadeOnDelete(false);

        }
    }
}
