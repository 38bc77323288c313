// Stand-in for an Entity Framework 4 store provider for PostgreSQL, which no registry serves for this
// runtime. It hands connections, commands and parameters on to Npgsql 4.1, describes the store types
// that the model uses, and turns the command trees of the order system's jobs into PostgreSQL SQL.
// Any other tree node throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Npgsql;

namespace PgProvider
{
    /// <summary>
    /// The factory that App.config registers under the invariant name "Npgsql", which the SSDL names.
    /// </summary>
    public sealed class PgFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgFactory Instance = new PgFactory();

        static PgFactory()
        {
            // Mono's System.Data.Entity lacks its schema resources (CSDL, SSDL, MSL and provider manifest
            // .xsd files); the EntityFramework 6.4.4 package carries them under the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) => e.Name.StartsWith("System.Data.Resources.")
                ? Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")
                : null;
        }

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }
        public override DbCommand CreateCommand() { return new NpgsqlCommand(); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new NpgsqlConnectionStringBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgServices.Instance : null;
        }
    }

    sealed class PgServices : DbProviderServices
    {
        internal static readonly PgServices Instance = new PgServices();

        /// <summary>
        /// Returns the fixed token 15 whatever the connection, whereas Npgsql's own Entity
        /// Framework provider takes the token from the version of the server it is connected to.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "15"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new PgManifest(); }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new PgSql(command).Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            return CreateCommandDefinition(command);
        }
    }

    sealed class PgManifest : DbXmlEnabledProviderManifest
    {
        const string Types = @"<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
  <Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
  <Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength DefaultValue=""1073741823"" Constant=""true"" /><Unicode DefaultValue=""true"" Constant=""true"" /><FixedLength DefaultValue=""false"" Constant=""true"" /></FacetDescriptions></Type>
  <Type Name=""numeric"" PrimitiveTypeKind=""Decimal""><FacetDescriptions><Precision Minimum=""1"" Maximum=""28"" DefaultValue=""18"" /><Scale Minimum=""0"" Maximum=""28"" DefaultValue=""2"" /></FacetDescriptions></Type>
  <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision DefaultValue=""6"" Constant=""true"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        internal PgManifest() : base(XmlReader.Create(new StringReader(Types))) { }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Throws for every information type; a full provider manifest returns here the store
            // schema definition and mapping that Entity Framework reads when it inspects database
            // metadata.
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name];
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String: return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(edm, (byte)storeType.Facets["Precision"].Value, (byte)storeType.Facets["Scale"].Value);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default: return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        // Only schema generation asks for store types; the jobs don't.
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // A full provider maps each EDM primitive type to a store type here; this one throws
            // for all of them.
            throw new NotSupportedException(edmType.EdmType.Name);
        }
    }

    /// <summary>
    /// Writes one command tree as PostgreSQL SQL. Constants become parameters of the command.
    /// </summary>
    sealed class PgSql
    {
        // One SELECT under construction; an input that can't be merged into it is wrapped as a subquery.
        sealed class Select
        {
            internal string Columns = "*", From, Alias, Where, OrderBy, Limit;

            public override string ToString()
            {
                return "SELECT " + Columns + " FROM " + From + (Where == null ? "" : " WHERE " + Where)
                    + (OrderBy == null ? "" : " ORDER BY " + OrderBy) + (Limit == null ? "" : " LIMIT " + Limit);
            }
        }

        readonly NpgsqlCommand command;
        readonly Dictionary<string, string> aliases = new Dictionary<string, string>();

        internal PgSql(NpgsqlCommand command) { this.command = command; }

        internal string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null) return Query(query.Query).ToString();
            var insert = tree as DbInsertCommandTree;
            // Inserts and updates that carry a Returning clause, which Entity Framework builds for
            // store-generated columns, are not written and end in the NotSupportedException below;
            // a full PostgreSQL provider writes them with RETURNING.
            if (insert != null && insert.Returning == null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + Target(insert.Target) + " (" + string.Join(", ", clauses.Select(c => Column(c.Property)))
                    + ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")";
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null && update.Returning == null)
            {
                return "UPDATE " + Target(update.Target) + " SET "
                    + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property) + " = " + Scalar(c.Value)))
                    + " WHERE " + Scalar(update.Predicate);
            }
            var delete = tree as DbDeleteCommandTree;
            if (delete != null) return "DELETE FROM " + Target(delete.Target) + " WHERE " + Scalar(delete.Predicate);
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Target(DbExpressionBinding target)
        {
            aliases[target.VariableName] = target.VariableName;
            return Quote(((DbScanExpression)target.Expression).Target.Name) + " AS " + Quote(target.VariableName);
        }

        static string Column(DbExpression property) { return Quote(((DbPropertyExpression)property).Property.Name); }

        static string Quote(string name) { return "\"" + name + "\""; }

        // The SELECT that the binding's input gives, with the binding's variable naming its rows; a new
        // SELECT over it as a subquery where mergeable says the clause to come can't be added to it.
        Select Input(DbExpressionBinding binding, Func<Select, bool> mergeable)
        {
            return Input(binding.Expression, binding.VariableName, mergeable);
        }

        Select Input(DbExpression input, string variable, Func<Select, bool> mergeable)
        {
            var select = Query(input);
            if (!mergeable(select)) select = new Select { From = "(" + select + ") AS " + Quote(variable), Alias = variable };
            aliases[variable] = select.Alias;
            return select;
        }

        static bool Plain(Select select)
        {
            return select.Columns == "*" && select.Limit == null;
        }

        Select Query(DbExpression e)
        {
            Select select;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var table = ((DbScanExpression)e).Target.Name;
                    return new Select { From = Quote(table), Alias = table };
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    select = Input(filter.Input, Plain);
                    var predicate = Scalar(filter.Predicate);
                    select.Where = select.Where == null ? predicate : "(" + select.Where + " AND " + predicate + ")";
                    return select;
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    select = Input(sort.Input, Plain);
                    select.OrderBy = string.Join(", ", sort.SortOrder.Select(s => Scalar(s.Expression) + (s.Ascending ? " ASC" : " DESC")));
                    return select;
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    select = Query(limit.Argument);
                    if (select.Limit != null) throw new NotSupportedException("Limit over Limit");
                    select.Limit = Scalar(limit.Limit);
                    return select;
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    select = Input(project.Input, s => s.Columns == "*");
                    select.Columns = Columns(project.Projection);
                    return select;
                case DbExpressionKind.GroupBy:
                    // Count() gives a GroupBy with no keys.
                    var groupBy = (DbGroupByExpression)e;
                    if (groupBy.Keys.Count > 0) throw new NotSupportedException("GroupBy keys");
                    select = Input(groupBy.Input.Expression, groupBy.Input.VariableName, s => Plain(s) && s.OrderBy == null);
                    var names = Row(groupBy.ResultType).Properties;
                    select.Columns = string.Join(", ", groupBy.Aggregates.Select((a, i) => Aggregate(a) + " AS " + Quote(names[i].Name)));
                    return select;
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        static RowType Row(TypeUsage collection)
        {
            return (RowType)((CollectionType)collection.EdmType).TypeUsage.EdmType;
        }

        string Columns(DbExpression projection)
        {
            var row = projection as DbNewInstanceExpression;
            if (row == null || !(row.ResultType.EdmType is RowType)) throw new NotSupportedException("projection " + projection.ExpressionKind);
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(properties[i].Name)));
        }

        string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null || function.Distinct || function.Function.NamespaceName != "Edm" || function.Function.Name != "Count")
                throw new NotSupportedException("aggregate");
            // COUNT gives int8; Edm.Count is an Int32.
            return "CAST(COUNT(" + Scalar(function.Arguments[0]) + ") AS int4)";
        }

        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.NotEquals, " <> " },
            { DbExpressionKind.LessThan, " < " }, { DbExpressionKind.LessThanOrEquals, " <= " },
            { DbExpressionKind.GreaterThan, " > " }, { DbExpressionKind.GreaterThanOrEquals, " >= " },
            { DbExpressionKind.And, " AND " }, { DbExpressionKind.Or, " OR " },
        };

        string Scalar(DbExpression e)
        {
            string op;
            if (Operators.TryGetValue(e.ExpressionKind, out op))
            {
                var binary = (DbBinaryExpression)e;
                return "(" + Scalar(binary.Left) + op + Scalar(binary.Right) + ")";
            }
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Not: return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull: return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Null: return "NULL";
                case DbExpressionKind.ParameterReference: return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var parameter = command.Parameters.AddWithValue("c" + command.Parameters.Count, ((DbConstantExpression)e).Value);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    var variable = property.Instance as DbVariableReferenceExpression;
                    if (variable == null) throw new NotSupportedException("property of " + property.Instance.ExpressionKind);
                    return Quote(aliases[variable.VariableName]) + "." + Quote(property.Property.Name);
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }
    }
}
