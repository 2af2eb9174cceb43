/*
 * Describes one employee record for Entity Framework: each property maps to a column of the
 * Empleado table, [StringLength] caps text length, and [Required] rejects missing text when EF
 * validates before saving. Every text column except the key carries [Required]. Numbers and most
 * dates are non-nullable value types; only Em_Ingreso_IMSS, Em_Fecha_Baja and Fecha_Baja can be
 * null. The Gre_, De_, Pe_ and Sc_ code columns sit beside four virtual navigation properties to
 * the related entity classes.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVRIVIA.Models
{
    /// <summary>
    /// [Table] fixes the table name, so renaming the class does not change which table EF reads and
    /// writes.
    /// </summary>
    [Table("Empleado")]
    public class Empleado
    {
        /// <summary>
        /// This is the primary key. Because it is a string, the database does not generate it, so
        /// the caller must set it, at most 10 characters, before adding the entity.
        /// </summary>
        [Key]
        [StringLength(10)]
        public string Em_Cve_Empleado { get; set; }

        /// <summary>
        /// [Required] with default settings fails validation for null, empty or whitespace-only
        /// strings. Every required text column therefore needs real content on insert and update,
        /// even when no value applies. By default, a [StringLength] or [Required] failure stops
        /// SaveChanges with a validation error.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string Em_Codigo_Alterno { get; set; }

        /// <summary>
        /// This has the same 15-character limit as the Oper_ audit fields, and validation rejects
        /// anything longer. Any value written here must fit, in whatever form it is stored.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string Em_Password { get; set; }

        [Required]
        [StringLength(10)]
        public string Em_Persona { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Nombre { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Apellido_Paterno { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Apellido_Materno { get; set; }

        [Required]
        [StringLength(4)]
        public string Gre_Cve_Grupo_Empleado { get; set; }

        [Required]
        [StringLength(4)]
        public string De_Cve_Departamento_Empleado { get; set; }

        [Required]
        [StringLength(4)]
        public string Pe_Cve_Puesto_Empleado { get; set; }

        [Required]
        [StringLength(4)]
        public string Sc_Cve_Sucursal { get; set; }

        /// <summary>
        /// This has the same maximum length as Em_Cve_Empleado, but no relationship is declared for
        /// it in this class. EF therefore does not check that it names an existing employee.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string Em_Reporta { get; set; }

        /// <summary>
        /// This date is non-nullable, so a record that never set it carries DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime Em_Fecha_Nacimiento { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Sexo { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Estado_Civil { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Tipo_Sangre { get; set; }

        [Required]
        [StringLength(100)]
        public string Em_Escolaridad { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Cedula_Profesional { get; set; }

        [Required]
        [StringLength(250)]
        public string Em_Lugar_Nacimiento { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Nacionalidad { get; set; }

        /// <summary>
        /// Decimal counts and amounts like this one default to 0 when unset, so a stored zero
        /// cannot be told apart from a value that was never entered.
        /// </summary>
        public decimal Em_Num_Dependientes { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Transporte { get; set; }

        public decimal Em_Fuentes_Empleo { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Cambio_Residencia { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Disposicion_Viajar { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Num_IMSS { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Checa_Tarjeta { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Sindicalizado { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Licencia { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Grupo_IMSS { get; set; }

        [Required]
        [StringLength(4)]
        public string Em_Regimen { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cruzamiento_1 { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cruzamiento_2 { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Tipo_Jornada { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Numero_Interior { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Numero_Exterior { get; set; }

        /// <summary>
        /// This date is nullable, unlike Em_Fecha_Ingreso and the contract dates, so it may
        /// legitimately be absent.
        /// </summary>
        public DateTime? Em_Ingreso_IMSS { get; set; }

        [Required]
        [StringLength(4)]
        public string Ntc_Cve_Nomina_Tipo_Contrato { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Credito_FONACOT { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Credito_INFONAVIT { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Declaracion_Anual { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Tiene_Casa { get; set; }

        public decimal Em_Unidad_Medica_Familiar { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_R_F_C { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cedula_Fiscal { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_CURP { get; set; }

        /// <summary>
        /// The three salary amounts are independent properties, and nothing in this class derives
        /// one from another or keeps them consistent.
        /// </summary>
        public decimal Em_Sueldo_Integrado { get; set; }

        public decimal Em_Sueldo_Nominal { get; set; }

        public decimal Em_Sueldo_Mensual { get; set; }

        public DateTime Em_Fecha_Ingreso { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Contrato_Tipo { get; set; }

        public decimal Em_Contrato_Valor { get; set; }

        /// <summary>
        /// Start and end are separate non-nullable dates, and nothing here checks that
        /// Em_Contrato_Vence is on or after Em_Contrato_Inicia.
        /// </summary>
        public DateTime Em_Contrato_Inicia { get; set; }

        public DateTime Em_Contrato_Vence { get; set; }

        public DateTime? Em_Fecha_Baja { get; set; }

        /// <summary>
        /// Em_Fecha_Baja may be null, but Em_Causa_Baja is required. A record with no leaving date
        /// still needs non-blank text here to pass validation.
        /// </summary>
        [Required]
        [StringLength(4)]
        public string Em_Causa_Baja { get; set; }

        [Required]
        [StringLength(150)]
        public string Em_Direccion_1 { get; set; }

        [Required]
        [StringLength(150)]
        public string Em_Direccion_2 { get; set; }

        [Required]
        [StringLength(150)]
        public string Em_Direccion_3 { get; set; }

        [Required]
        [StringLength(20)]
        public string Em_Telefono_1 { get; set; }

        [Required]
        [StringLength(20)]
        public string Em_Telefono_2 { get; set; }

        [Required]
        [StringLength(20)]
        public string Em_Telefono_3 { get; set; }

        [Required]
        [StringLength(10)]
        public string Em_Extension_Telefono { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Ciudad { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Estado { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Email { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Email_2 { get; set; }

        [Required]
        [StringLength(15)]
        public string Em_Operador { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Telefono_Contacto_1 { get; set; }

        [Required]
        [StringLength(150)]
        public string Em_Direccion_Contacto_1 { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Telefono_Contacto_2 { get; set; }

        [Required]
        [StringLength(150)]
        public string Em_Direccion_Contacto_2 { get; set; }

        [Required]
        [StringLength(20)]
        public string Em_Pais { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Sitio_Web { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Contacto_1 { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_email_Contacto_1 { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_Contacto_2 { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_email_Contacto_2 { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cuenta_Contable { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cuenta_Contable_2 { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Cuenta_Contable_3 { get; set; }

        [Required]
        [StringLength(6)]
        public string Em_Centro_Costo { get; set; }

        [Required]
        [StringLength(10)]
        public string Em_Deudor { get; set; }

        [Required]
        [StringLength(10)]
        public string Em_Proyecto { get; set; }

        [Required]
        [StringLength(6)]
        public string Em_UEN { get; set; }

        [Required]
        [StringLength(30)]
        public string Em_Barras { get; set; }

        [Required]
        [StringLength(100)]
        public string Em_Identificacion_Oficial { get; set; }

        [Required]
        [StringLength(2)]
        public string Em_Incluir_PTU { get; set; }

        [Required]
        [StringLength(6)]
        public string Em_Entidad_Federativa { get; set; }

        /// <summary>
        /// These generic text fields are also required, so callers must supply non-blank text even
        /// when they are unused.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Em_UserDef_1 { get; set; }

        [Required]
        [StringLength(50)]
        public string Em_UserDef_2 { get; set; }

        public decimal Em_UserDef_3 { get; set; }

        public decimal Em_UserDef_4 { get; set; }

        /// <summary>
        /// Like Em_UserDef_6, this date is non-nullable, so an unused one still holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Em_UserDef_5 { get; set; }

        public DateTime Em_UserDef_6 { get; set; }

        /// <summary>
        /// Oper_Alta, Oper_Ult_Modif and Oper_Baja are all required. Oper_Baja must therefore be
        /// non-blank even while Fecha_Baja is null.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string Oper_Alta { get; set; }

        /// <summary>
        /// Fecha_Alta and Fecha_Ult_Modif are plain properties that nothing here sets
        /// automatically, so the code saving the record must fill them.
        /// </summary>
        public DateTime Fecha_Alta { get; set; }

        [Required]
        [StringLength(15)]
        public string Oper_Ult_Modif { get; set; }

        public DateTime Fecha_Ult_Modif { get; set; }

        [Required]
        [StringLength(15)]
        public string Oper_Baja { get; set; }

        public DateTime? Fecha_Baja { get; set; }

        [Required]
        [StringLength(4)]
        public string Es_Cve_Estado { get; set; }

        /// <summary>
        /// These are virtual so that EF proxies can lazy-load the related rows on first access when
        /// lazy loading is enabled. Otherwise the query must request them, for example with
        /// Include.
        /// </summary>
        public virtual Departamento_Empleado Departamento_Empleado { get; set; }
        public virtual Grupo_Empleado Grupo_Empleado { get; set; }
        public virtual Puesto_Empleado Puesto_Empleado { get; set; }
        public virtual Sucursal Sucursal { get; set; }
    }
}
