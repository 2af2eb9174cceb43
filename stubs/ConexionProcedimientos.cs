// STAND-IN: SQL Server's stored procedures for LINQ to SQL over SQLite. ProcedimientosDataContext sends a procedure
// call as "EXEC @RETURN_VALUE = [dbo].[NOMBRE]"; this connection runs App_Data/NOMBRE.sql in its place and returns 0
// in @RETURN_VALUE. Every other command passes through to the SQLite connection.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;

namespace EVRIVIA.Stubs
{
    public class ConexionProcedimientos : DbConnection
    {
        internal readonly SQLiteConnection Interna;

        public ConexionProcedimientos(string connectionString)
        {
            Interna = new SQLiteConnection(connectionString);
        }

        public override string ConnectionString { get { return Interna.ConnectionString; } set { Interna.ConnectionString = value; } }
        public override string Database { get { return Interna.Database; } }
        public override string DataSource { get { return Interna.DataSource; } }
        public override string ServerVersion { get { return Interna.ServerVersion; } }
        public override ConnectionState State { get { return Interna.State; } }
        public override void ChangeDatabase(string databaseName) { Interna.ChangeDatabase(databaseName); }
        public override void Open() { Interna.Open(); }
        public override void Close() { Interna.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Interna.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new ComandoProcedimiento(this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Interna.Dispose();
            base.Dispose(disposing);
        }
    }

    internal class ComandoProcedimiento : DbCommand
    {
        private static readonly Regex Exec = new Regex(@"^\s*EXEC\s+@RETURN_VALUE\s*=\s*\[\w+\]\.\[(\w+)\]\s*$", RegexOptions.IgnoreCase);
        private ConexionProcedimientos conexion;
        private readonly SqlParameterCollection parametros = new SqlCommand().Parameters;

        internal ComandoProcedimiento(ConexionProcedimientos conexion) { this.conexion = conexion; }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout is stored but never passed to the SQLite command, so it limits nothing
        /// here, unlike SqlCommand, which applies it to each execution.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return conexion; } set { conexion = (ConexionProcedimientos)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parametros; } }
        protected override DbTransaction DbTransaction { get; set; }
        /// <summary>
        /// Cancel and Prepare do nothing here, unlike SqlCommand, which tries to stop a running
        /// command on Cancel and prepares the statement on the server on Prepare.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }

        private SQLiteCommand Interno(string texto)
        {
            SQLiteCommand comando = new SQLiteCommand(texto, conexion.Interna, DbTransaction as SQLiteTransaction);
            foreach (SqlParameter p in parametros)
                comando.Parameters.AddWithValue(p.ParameterName, p.Value);
            return comando;
        }

        public override int ExecuteNonQuery()
        {
            Match procedimiento = Exec.Match(CommandText);
            if (!procedimiento.Success)
                using (SQLiteCommand comando = Interno(CommandText)) return comando.ExecuteNonQuery();
            string archivo = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), procedimiento.Groups[1].Value + ".sql");
            int filas;
            using (SQLiteCommand comando = new SQLiteCommand(File.ReadAllText(archivo), conexion.Interna, DbTransaction as SQLiteTransaction))
                filas = comando.ExecuteNonQuery();
            // @RETURN_VALUE is set to 0 whatever the script does, where SQL Server would return
            // the procedure's own return value.
            parametros["@RETURN_VALUE"].Value = 0;
            return filas;
        }

        public override object ExecuteScalar()
        {
            using (SQLiteCommand comando = Interno(CommandText)) return comando.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Interno(CommandText).ExecuteReader(behavior);
        }
    }
}
