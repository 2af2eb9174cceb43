/*
 * Maps the SOLRENEX database through LINQ to SQL and exposes two of its stored procedures as
 * methods that return each procedure's integer return value. Every constructor passes a
 * connection, either a string or an IDbConnection, plus a mapping source to the base DataContext,
 * then runs the OnCreated hook.
 */
namespace EVRIVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SOLRENEX")]
	public partial class ProcedimientosDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by all instances built without their own mapping source; it reads procedure
		/// mappings from attributes such as the Function attributes below.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
    #region Extensibility Method Definitions
    /// <summary>
    /// Runs last in each constructor; calls do nothing unless another part of this partial class
    /// gives it a body.
    /// </summary>
    partial void OnCreated();
    #endregion
    /// <summary>
    /// Reads the SOLRENEXConnectionString entry; if that name is absent from configuration, the
    /// indexer returns null and the constructor throws.
    /// </summary>
    public ProcedimientosDataContext() : 
				base(System.Configuration.ConfigurationManager.ConnectionStrings["SOLRENEXConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}

    public ProcedimientosDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ProcedimientosDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

    /// <summary>
    /// The parameter shadows the static field, so the caller's mapping source is used instead of
    /// the shared one.
    /// </summary>
    public ProcedimientosDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ProcedimientosDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
    #region Stored Procedure Methods
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RESINCRONIZAR_NICKNAMES")]
		public int RESINCRONIZAR_NICKNAMES()
		{
			// ExecuteMethodCall reads the Function attribute of the running method to find which
			// procedure to call, and ReturnValue holds its return code as an object, unboxed here
			// to int.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SINCRONIZAR_USUARIOS")]
		public int SINCRONIZAR_USUARIOS()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
    #endregion
	}
}
#pragma warning restore 1591
