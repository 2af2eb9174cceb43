// STAND-IN: bridges Entity Framework 6 to SQLite in place of SQL Server, which can't run on these
// machines. It wraps the served System.Data.SQLite.EF6 provider and adds what it lacks for this
// model: the store types text, ntext, date and time, and the function changes() in place of
// last_rows_affected(), which only the native SQLite.Interop library defines; a value cast to text (x.ToString())
// becomes '' || x, because the provider drops that cast and SQLite never finds an integer equal to a text.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace EVRIVIA.Stubs
{
    public sealed class ProveedorSQLite : DbProviderServices
    {
        public static readonly ProveedorSQLite Instance = new ProveedorSQLite();

        private readonly DbProviderServices original =
            (DbProviderServices)((IServiceProvider)new SQLiteProviderFactory()).GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return original.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new ManifiestoSQLite(original.GetProviderManifest(manifestToken));
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbQueryCommandTree consulta = commandTree as DbQueryCommandTree;
            if (consulta != null)
            {
                // Only query trees are passed through ComoTexto, so casts in insert, update,
                // delete or function trees reach the SQLite provider unchanged.
                commandTree = new DbQueryCommandTree(consulta.MetadataWorkspace, consulta.DataSpace, consulta.Query.Accept(new ComoTexto()));
            }
            DbCommand comando = original.CreateCommandDefinition(((ManifiestoSQLite)providerManifest).Original, commandTree).CreateCommand();
            comando.CommandText = comando.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(comando);
        }
    }

    internal sealed class ComoTexto : DefaultExpressionVisitor
    {
        public override DbExpression Visit(DbCastExpression expression)
        {
            DbExpression resultado = base.Visit(expression);
            bool aTexto = ((PrimitiveType)expression.ResultType.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.String;
            bool desdeTexto = ((PrimitiveType)expression.Argument.ResultType.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.String;
            return aTexto && !desdeTexto ? EdmFunctions.Concat(DbExpression.FromString(""), resultado) : resultado;
        }
    }

    internal sealed class ManifiestoSQLite : DbXmlEnabledProviderManifest
    {
        internal readonly DbProviderManifest Original;

        internal ManifiestoSQLite(DbProviderManifest original) : base(Leer())
        {
            Original = original;
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Returns null for every information type, whereas the SQL Server provider manifest
            // returns its store schema definition and mapping XML here.
            return null;
        }

        private static XmlReader Leer()
        {
            XDocument xml;
            using (Stream s = typeof(SQLiteProviderFactory).Assembly.GetManifestResourceStream("System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml"))
            {
                xml = XDocument.Load(s);
            }
            XNamespace ns = xml.Root.Name.Namespace;
            XElement tipos = xml.Root.Element(ns + "Types");
            tipos.Add(Cadena(ns, "text", false), Cadena(ns, "ntext", true),
                new XElement(ns + "Type", new XAttribute("Name", "date"), new XAttribute("PrimitiveTypeKind", "DateTime"),
                    new XElement(ns + "FacetDescriptions", new XElement(ns + "Precision", new XAttribute("DefaultValue", "3"), new XAttribute("Constant", "true")))),
                new XElement(ns + "Type", new XAttribute("Name", "time"), new XAttribute("PrimitiveTypeKind", "Time"),
                    new XElement(ns + "FacetDescriptions", new XElement(ns + "Precision", new XAttribute("Minimum", "0"), new XAttribute("Maximum", "7"),
                        new XAttribute("DefaultValue", "7"), new XAttribute("Constant", "false")))));
            return xml.CreateReader();
        }

        private static XElement Cadena(XNamespace ns, string nombre, bool unicode)
        {
            return new XElement(ns + "Type", new XAttribute("Name", nombre), new XAttribute("PrimitiveTypeKind", "String"),
                new XElement(ns + "FacetDescriptions",
                    new XElement(ns + "MaxLength", new XAttribute("DefaultValue", "2147483647"), new XAttribute("Constant", "true")),
                    new XElement(ns + "Unicode", new XAttribute("DefaultValue", unicode ? "true" : "false"), new XAttribute("Constant", "true")),
                    new XElement(ns + "FixedLength", new XAttribute("DefaultValue", "false"), new XAttribute("Constant", "true"))));
        }

        private PrimitiveType Tipo(string nombre)
        {
            return GetStoreTypes().First(t => t.Name == nombre);
        }

        private static Facet Faceta(TypeUsage tipo, string nombre)
        {
            Facet f;
            return tipo.Facets.TryGetValue(nombre, false, out f) && f.Value != null && !f.IsUnbounded ? f : null;
        }

        private static TypeUsage Decimal(PrimitiveType tipo, TypeUsage origen)
        {
            Facet precision = Faceta(origen, "Precision"), escala = Faceta(origen, "Scale");
            return precision == null ? TypeUsage.CreateDecimalTypeUsage(tipo)
                : TypeUsage.CreateDecimalTypeUsage(tipo, (byte)precision.Value, escala == null ? (byte)0 : (byte)escala.Value);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            PrimitiveType tipo = (PrimitiveType)storeType.EdmType;
            PrimitiveType edm = PrimitiveType.GetEdmPrimitiveType(tipo.PrimitiveTypeKind);
            switch (tipo.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    bool unicode = tipo.Name.StartsWith("n"), fija = tipo.Name.EndsWith("char") && !tipo.Name.Contains("var");
                    Facet largo = Faceta(storeType, "MaxLength");
                    return largo == null || tipo.Name.EndsWith("text")
                        ? TypeUsage.CreateStringTypeUsage(edm, unicode, fija)
                        : TypeUsage.CreateStringTypeUsage(edm, unicode, fija, (int)largo.Value);
                case PrimitiveTypeKind.Decimal:
                    return Decimal(edm, storeType);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind tipo = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (tipo)
            {
                case PrimitiveTypeKind.String:
                    Facet u = Faceta(edmType, "Unicode"), f = Faceta(edmType, "FixedLength"), largo = Faceta(edmType, "MaxLength");
                    bool unicode = u == null || (bool)u.Value, fija = f != null && (bool)f.Value;
                    PrimitiveType cadena = Tipo((unicode ? "n" : "") + (fija ? "char" : "varchar"));
                    return largo == null ? TypeUsage.CreateStringTypeUsage(cadena, unicode, fija)
                        : TypeUsage.CreateStringTypeUsage(cadena, unicode, fija, (int)largo.Value);
                case PrimitiveTypeKind.Decimal:
                    return Decimal(Tipo("decimal"), edmType);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == tipo));
            }
        }
    }
}
