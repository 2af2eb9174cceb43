/*
 * Maps rows of the talnoVex database object for Entity Framework as one flat shape. It holds
 * employee columns with the same names and lengths as Empleado, then department, position and
 * group descriptions, user account fields, branch address columns, and the nullable edad and
 * duracion. Every property except imagenPerfil, rol, edad and duracion belongs to a single
 * 45-column composite key, so EF identifies and tracks a row only by all of those values together.
 * No navigation properties exist, so related data arrives already joined as plain columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

using System.ComponentModel.DataAnnotations.Schema;

namespace EVRIVIA.Models
{
    [Table("talnoVex")]
    public class talnoVex
    {
        /// <summary>
        /// Em_Cve_Empleado alone does not identify a row here. For example, rows that share this
        /// value but have rolId 1 and rolId 2 are two separate entities.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(10)]
        public string Em_Cve_Empleado { get; set; }
        /// <summary>
        /// Column(Order) numbers 0 to 44 fix each key column's position. EF needs them for a
        /// composite key, and DbSet.Find takes its values in this order, so a new key column needs
        /// an unused number.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string Em_Codigo_Alterno { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(15)]
        public string Em_Password { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string Em_Nombre { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(30)]
        public string Em_Apellido_Paterno { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(30)]
        public string Em_Apellido_Materno { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(4)]
        public string De_Cve_Departamento_Empleado { get; set; }
        [Key]
        [Column(Order = 7)]
        [StringLength(4)]
        public string Pe_Cve_Puesto_Empleado { get; set; }
        [Key]
        [Column(Order = 8)]
        [StringLength(4)]
        public string Sc_Cve_Sucursal { get; set; }
        /// <summary>
        /// Dates are key parts too, so two rows that differ only in Em_Fecha_Nacimiento or
        /// Em_Fecha_Ingreso are distinct entities.
        /// </summary>
        [Key]
        [Column(Order = 9)]
        public DateTime Em_Fecha_Nacimiento { get; set; }
        [Key]
        [Column(Order = 10)]
        [StringLength(2)]
        public string Em_Sexo { get; set; }
        [Key]
        [Column(Order = 11)]
        [StringLength(30)]
        public string Em_R_F_C { get; set; }
        [Key]
        [Column(Order = 12)]
        [StringLength(30)]
        public string Em_CURP { get; set; }
        [Key]
        [Column(Order = 13)]
        public DateTime Em_Fecha_Ingreso { get; set; }
        [Key]
        [Column(Order = 14)]
        [StringLength(20)]
        public string Em_Telefono_3 { get; set; }
        [Key]
        [Column(Order = 15)]
        [StringLength(10)]
        public string Em_Extension_Telefono { get; set; }
        [Key]
        [Column(Order = 16)]
        [StringLength(50)]
        public string Em_Ciudad { get; set; }
        [Key]
        [Column(Order = 17)]
        [StringLength(30)]
        public string Em_Estado { get; set; }
        [Key]
        [Column(Order = 18)]
        [StringLength(50)]
        public string Em_Email { get; set; }
        [Key]
        [Column(Order = 19)]
        [StringLength(50)]
        public string Em_Email_2 { get; set; }
        [Key]
        [Column(Order = 20)]
        [StringLength(50)]
        public string Em_Telefono_Contacto_1 { get; set; }
        [Key]
        [Column(Order = 21)]
        [StringLength(150)]
        public string Em_Direccion_Contacto_1 { get; set; }
        [Key]
        [Column(Order = 22)]
        [StringLength(50)]
        public string Em_Telefono_Contacto_2 { get; set; }
        [Key]
        [Column(Order = 23)]
        [StringLength(150)]
        public string Em_Direccion_Contacto_2 { get; set; }
        [Key]
        [Column(Order = 24)]
        [StringLength(50)]
        public string Em_Sitio_Web { get; set; }
        [Key]
        [Column(Order = 25)]
        [StringLength(30)]
        public string Em_Cuenta_Contable { get; set; }
        [Key]
        [Column(Order = 26)]
        [StringLength(30)]
        public string Em_Cuenta_Contable_2 { get; set; }
        [Key]
        [Column(Order = 27)]
        [StringLength(30)]
        public string Em_Cuenta_Contable_3 { get; set; }
        [Key]
        [Column(Order = 28)]
        [StringLength(6)]
        public string Em_Centro_Costo { get; set; }
        [Key]
        [Column(Order = 29)]
        [StringLength(4)]
        public string Es_Cve_Estado { get; set; }

        //relaciones

        [Key]
        [Column(Order = 30)]
        [StringLength(50)]
        public string De_Descripcion { get; set; }
        [Key]
        [Column(Order = 31)]
        [StringLength(50)]
        public string Pe_Descripcion { get; set; }
        /// <summary>
        /// Gre_Cve_Grupo_Empleado comes after the descriptions in this key, so its position differs
        /// from Empleado's property order. Find arguments must follow these Order numbers.
        /// </summary>
        [Key]
        [Column(Order = 32)]
        [StringLength(4)]
        public string Gre_Cve_Grupo_Empleado { get; set; }
        [Key]
        [Column(Order = 33)]
        [StringLength(50)]
        public string Gre_Descripcion { get; set; }
        /// <summary>
        /// DatabaseGeneratedOption.None tells EF that these Int64 key parts come from the source
        /// rather than being produced by the database on insert.
        /// </summary>
        [Key]
        [Column(Order = 34)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int64 usuarioId { get; set; }
        [Key]
        [Column(Order = 35)]
        [StringLength(60)]
        public string nickName { get; set; }
        /// <summary>
        /// imagenPerfil and rol are outside the key, so they may be null or change without altering
        /// the row's identity.
        /// </summary>
        [StringLength(300)]
        public string imagenPerfil { get; set; }
        [StringLength(20)]
        public string rol { get; set; }
        [Key]
        [Column(Order = 36)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int64 rolId { get; set; }
        /// <summary>
        /// Sucursal here is a text column of up to 50 characters, not a navigation property as it
        /// is on Empleado.
        /// </summary>
        [Key]
        [Column(Order = 37)]
        [StringLength(50)]
        public string Sucursal { get; set; }
        [Key]
        [Column(Order = 38)]
        [StringLength(150)]
        public string Sc_Direccion_1 { get; set; }
        [Key]
        [Column(Order = 39)]
        [StringLength(150)]
        public string colonia { get; set; }
        [Key]
        [Column(Order = 40)]
        [StringLength(150)]
        public string Codigo_Postal { get; set; }
        [Key]
        [Column(Order = 41)]
        [StringLength(4)]
        public string Sc_Centro_Distribucion { get; set; }
        [Key]
        [Column(Order = 42)]
        [StringLength(50)]
        public string Sc_Municipio { get; set; }
        [Key]
        [Column(Order = 43)]
        [StringLength(50)]
        public string Sc_Estado { get; set; }
        [Key]
        [Column(Order = 44)]
        [StringLength(20)]
        public string Sc_Telefono_1 { get; set; }
        /// <summary>
        /// edad and duracion are nullable ints outside the key, so a row without a value maps to
        /// null.
        /// </summary>
        public int? edad { get; set; }
        public int? duracion { get; set; }
    }
}
