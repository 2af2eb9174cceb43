/*
 * Maps the Sucursal table: one row of string settings keyed by the four-character Sc_Cve_Sucursal,
 * covering address, fiscal, series, format, remote server and audit columns, plus the Empleado
 * rows linked to it. Nearly every string is both Required and length-limited, so Entity Framework
 * validation rejects a save when any of them is null, empty or too long. The four user-defined
 * numeric and date columns and most audit dates are non-nullable value types. Empleado starts as
 * an empty set in the constructor.
 */
namespace EVRIVIA.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Sucursal")]
    public partial class Sucursal
    {
        public Sucursal()
        {
            // Starting with an empty set lets callers add Empleado items to a new instance without
            // a null check.
            this.Empleado = new HashSet<Empleado>();
        }
    
        /// <summary>
        /// Primary key; more than four characters fails validation, so "S0001" is rejected while
        /// "S001" passes.
        /// </summary>
        [Key]
        [StringLength(4)]
        public string Sc_Cve_Sucursal { get; set; }
    
        /// <summary>
        /// Required string: the default DataAnnotations check fails on null and on an empty string,
        /// so placeholder values must hold at least one non-blank character.
        /// </summary>
        [Required]
        [StringLength(4)]
        public string Zn_Cve_Zona { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Em_Cve_Empresa { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Gs_Cve_Grupo_Sucursal { get; set; }
    
        /// <summary>
        /// Six characters here, unlike the four-character Cve columns around it.
        /// </summary>
        [Required]
        [StringLength(6)]
        public string Sc_Centro_Costo { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Centro_Distribucion { get; set; }
    
        /// <summary>
        /// Up to 30 characters; it is a string, so no numeric format is checked.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string Sc_Cuenta_Contable { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Grupo_Impuesto { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Condicion_Venta { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Descripcion { get; set; }
    
        /// <summary>
        /// All three address lines are required, so a record with only one line of address must
        /// still fill the other two.
        /// </summary>
        [Required]
        [StringLength(150)]
        public string Sc_Direccion_1 { get; set; }
    
        [Required]
        [StringLength(150)]
        public string Sc_Direccion_2 { get; set; }
    
        [Required]
        [StringLength(150)]
        public string Sc_Direccion_3 { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Ciudad { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Municipio { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Estado { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Pais { get; set; }
    
        /// <summary>
        /// All three phone columns are required and capped at 20 characters, so every phone number
        /// must be filled in.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string Sc_Telefono_1 { get; set; }
    
        [Required]
        [StringLength(20)]
        public string Sc_Telefono_2 { get; set; }
    
        [Required]
        [StringLength(20)]
        public string Sc_Telefono_3 { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Gerente { get; set; }
    
        /// <summary>
        /// Stored as ntext with no StringLength, so this is the only string here without a length
        /// cap, though it is still required.
        /// </summary>
        [Required]
        [Column(TypeName="ntext")]
        public string Sc_Comentario { get; set; }
    
        /// <summary>
        /// Two characters at most.
        /// </summary>
        [Required]
        [StringLength(2)]
        public string Sc_Prefijo_General { get; set; }
    
        /// <summary>
        /// The serie columns allow 10 characters and the matching formato columns below allow 30.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string Sc_Factura_Serie { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Nota_Credito_Serie { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Comprobante_Pago_Serie { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Factura_Serie_Web { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Factura { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Nota_Credito { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Comprobante_Pago { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Factura_Web { get; set; }
    
        /// <summary>
        /// Capped at two characters like Sc_Prefijo_General, Sc_Call_Center_Webservice and
        /// Sc_Analizar.
        /// </summary>
        [Required]
        [StringLength(2)]
        public string Sc_Sucursal_Remota { get; set; }
    
        /// <summary>
        /// Held as a plain string up to 100 characters; nothing here checks that it is a
        /// well-formed URL.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string Sc_Url_Servidor_Remoto { get; set; }
    
        [Required]
        [StringLength(20)]
        public string Sc_Servidor_Id { get; set; }
    
        [Required]
        [StringLength(100)]
        public string Sc_Servidor { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Usuario { get; set; }
    
        /// <summary>
        /// A plain required string of at most 50 characters, persisted as given.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Sc_Password { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Empresa { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Calle { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Numero_Exterior { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Numero_Interior { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Colonia { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Referencia { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Municipio_Fiscal { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Codigo_Postal { get; set; }
    
        /// <summary>
        /// At 255 characters this is the longest capped column in the class.
        /// </summary>
        [Required]
        [StringLength(255)]
        public string Sc_Razon_Social { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Ciudad_Fiscal { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Estado_Fiscal { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Pais_Fiscal { get; set; }
    
        /// <summary>
        /// A plain string up to 30 characters; no format is checked beyond length.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string Sc_R_F_C { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Plantilla_Mail_CFD { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Bcc_Mail_CFD { get; set; }
    
        [Required]
        [StringLength(2)]
        public string Sc_Call_Center_Webservice { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Plantilla_XML { get; set; }
    
        /// <summary>
        /// Same four-character limit as Sc_Plantilla_XML.
        /// </summary>
        [Required]
        [StringLength(4)]
        public string Sc_Plantilla_XML2 { get; set; }
    
        /// <summary>
        /// Latitude and longitude are strings up to 50 characters, so any numeric parsing happens
        /// outside this class.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Sc_Latitud { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_Longitud { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Recibo_Nomina_Serie { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Recibo_Nomina { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Retencion_Serie { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Retencion { get; set; }
    
        [Required]
        [StringLength(2)]
        public string Sc_Analizar { get; set; }
    
        /// <summary>
        /// The Cve location codes allow six characters, the country ones four, and the colonia and
        /// postal-code expedicion ones ten.
        /// </summary>
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Ciudad { get; set; }
    
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Municipio { get; set; }
    
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Estado { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Cve_Pais { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Cve_Colonia_Expedicion { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Cve_Codigo_Postal_Expedicion { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Cve_Colonia { get; set; }
    
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Ciudad_Fiscal { get; set; }
    
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Municipio_Fiscal { get; set; }
    
        [Required]
        [StringLength(6)]
        public string Sc_Cve_Estado_Fiscal { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Sc_Cve_Pais_Fiscal { get; set; }
    
        /// <summary>
        /// Up to 30 characters, wider than the ten allowed for Sc_Cve_Codigo_Postal_Expedicion.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string Sc_Cve_Codigo_Postal { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_UserDef_1 { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Sc_UserDef_2 { get; set; }
    
        /// <summary>
        /// Non-nullable decimal, so an unset value is saved as zero rather than null.
        /// </summary>
        public decimal Sc_UserDef_3 { get; set; }
    
        public decimal Sc_UserDef_4 { get; set; }
    
        /// <summary>
        /// Non-nullable DateTime, so an unset value is saved as the type's default, not null.
        /// </summary>
        public System.DateTime Sc_UserDef_5 { get; set; }
    
        public System.DateTime Sc_UserDef_6 { get; set; }
    
        /// <summary>
        /// Audit operator columns are required strings of at most 15 characters.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string Oper_Alta { get; set; }
    
        public System.DateTime Fecha_Alta { get; set; }
    
        [Required]
        [StringLength(15)]
        public string Oper_Ult_Modif { get; set; }
    
        public System.DateTime Fecha_Ult_Modif { get; set; }
    
        /// <summary>
        /// Required even though Fecha_Baja below may be null, so a record with no baja date still
        /// needs a non-empty Oper_Baja.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string Oper_Baja { get; set; }
    
        /// <summary>
        /// The only nullable date here; Fecha_Alta and Fecha_Ult_Modif must always hold a value.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Baja { get; set; }
    
        [Required]
        [StringLength(4)]
        public string Es_Cve_Estado { get; set; }
    
        /// <summary>
        /// Six characters, wider than the four allowed for Sc_Plantilla_Mail_CFD.
        /// </summary>
        [Required]
        [StringLength(6)]
        public string Sc_Plantilla_Mail_CFD_Cancelado { get; set; }
    
        [Required]
        [StringLength(10)]
        public string Sc_Traslado_Serie { get; set; }
    
        [Required]
        [StringLength(30)]
        public string Sc_Formato_Traslado { get; set; }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load it through a proxy; the constructor sets it to
        /// an empty set.
        /// </summary>
        public virtual ICollection<Empleado> Empleado { get; set; }
    }
}
