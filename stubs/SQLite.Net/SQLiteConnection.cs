// Stands in for SQLite.Net-PCL's SQLiteConnection and TableQuery<T>: maps public read/write
// properties (not [Ignore]) of a class to the table of the class's name and hands the SQL on to
// Microsoft.Data.Sqlite. DateTime is stored as ticks (INTEGER), so it round-trips and compares in SQL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteConnection : IDisposable
    {
        readonly SqliteConnection conn;
        SqliteTransaction tx;

        /// <summary>
        /// The platform argument is ignored and all work goes through Microsoft.Data.Sqlite; the
        /// real connection makes its native SQLite calls through this platform object.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform sqlitePlatform, string databasePath)
        {
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = databasePath, Pooling = false }.ToString());
            conn.Open();
        }

        /// <summary>Creates the table of T when missing, adds columns it lacks, and the [Indexed] indexes.</summary>
        public int CreateTable<T>()
        {
            var map = TableMap.Get(typeof(T));
            var defs = map.Columns.Select(c => Q(c.Name) + " " + c.SqlType + (c.IsPK ? " PRIMARY KEY" : "") + (c.IsAutoInc ? " AUTOINCREMENT" : ""));
            int r = Execute("CREATE TABLE IF NOT EXISTS " + Q(map.Name) + " (" + string.Join(", ", defs) + ")");
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = Command("PRAGMA table_info(" + Q(map.Name) + ")", null))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) existing.Add(rd.GetString(1));
            foreach (var c in map.Columns.Where(c => !existing.Contains(c.Name)))
                Execute("ALTER TABLE " + Q(map.Name) + " ADD COLUMN " + Q(c.Name) + " " + c.SqlType);
            foreach (var c in map.Columns.Where(c => c.IsIndexed))
                Execute("CREATE INDEX IF NOT EXISTS " + Q(map.Name + "_" + c.Name) + " ON " + Q(map.Name) + " (" + Q(c.Name) + ")");
            return r;
        }

        public TableQuery<T> Table<T>() where T : new() => new TableQuery<T>(this);

        /// <summary>Inserts every mapped column but an [AutoIncrement] key, whose new value is written back.</summary>
        public int Insert(object obj)
        {
            if (obj == null) return 0;
            var map = TableMap.Get(obj.GetType());
            var cols = map.Columns.Where(c => !c.IsAutoInc).ToList();
            int n = Execute("INSERT INTO " + Q(map.Name) + " (" + string.Join(", ", cols.Select(c => Q(c.Name))) + ") VALUES (" +
                string.Join(", ", cols.Select(c => "?")) + ")", cols.Select(c => c.Prop.GetValue(obj)).ToArray());
            var auto = map.Columns.FirstOrDefault(c => c.IsAutoInc);
            if (auto != null)
                using (var cmd = Command("SELECT last_insert_rowid()", null))
                    auto.Prop.SetValue(obj, FromDb(cmd.ExecuteScalar(), auto.Prop.PropertyType));
            return n;
        }

        public int InsertAll(IEnumerable objects, bool runInTransaction = true)
        {
            if (!runInTransaction || tx != null) return objects.Cast<object>().Sum(o => Insert(o));
            tx = conn.BeginTransaction();
            try
            {
                int n = objects.Cast<object>().Sum(o => Insert(o));
                tx.Commit();
                return n;
            }
            catch { tx.Rollback(); throw; }
            finally { tx.Dispose(); tx = null; }
        }

        public int Delete<T>(object primaryKey)
        {
            var map = TableMap.Get(typeof(T));
            var pk = map.Columns.FirstOrDefault(c => c.IsPK) ?? throw new NotSupportedException(map.Name + " has no [PrimaryKey]");
            return Execute("DELETE FROM " + Q(map.Name) + " WHERE " + Q(pk.Name) + " = ?", primaryKey);
        }

        /// <summary>Runs SQL whose '?' marks take args in order; returns the rows changed.</summary>
        public int Execute(string query, params object[] args)
        {
            using (var cmd = Command(query, args)) return cmd.ExecuteNonQuery();
        }

        internal object Scalar(string query, object[] args)
        {
            using (var cmd = Command(query, args)) return cmd.ExecuteScalar();
        }

        internal List<T> Query<T>(string query, object[] args) where T : new()
        {
            var map = TableMap.Get(typeof(T));
            var list = new List<T>();
            using (var cmd = Command(query, args))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    var row = new T();
                    for (int i = 0; i < rd.FieldCount; i++)
                        if (map.ByName.TryGetValue(rd.GetName(i), out var col))
                        {
                            var v = FromDb(rd.GetValue(i), col.Prop.PropertyType);
                            if (v != null || !col.Prop.PropertyType.IsValueType || Nullable.GetUnderlyingType(col.Prop.PropertyType) != null)
                                col.Prop.SetValue(row, v);
                        }
                    list.Add(row);
                }
            return list;
        }

        /// <summary>Turns each '?' outside quotes into a named parameter bound to the next arg.</summary>
        SqliteCommand Command(string sql, object[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.Transaction = tx;
            var sb = new StringBuilder();
            char quote = '\0';
            int n = 0;
            foreach (char ch in sql)
            {
                if (quote != '\0') { if (ch == quote) quote = '\0'; }
                else if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '?')
                {
                    var name = "@p" + n;
                    cmd.Parameters.AddWithValue(name, ToDb(args != null && n < args.Length ? args[n] : null));
                    n++;
                    sb.Append(name);
                    continue;
                }
                sb.Append(ch);
            }
            cmd.CommandText = sb.ToString();
            return cmd;
        }

        internal static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static object ToDb(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                // DateTime is always written as ticks, and FromDb reads them back with new
                // DateTime(ticks). There is no text storage as in the real library with
                // storeDateTimeAsTicks off.
                case DateTime d: return d.Ticks;
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case decimal m: return (double)m;
                default: return v;
            }
        }

        static object FromDb(object v, Type t)
        {
            if (v == null || v is DBNull) return null;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (u == typeof(DateTime))
                return v is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : new DateTime(Convert.ToInt64(v));
            if (u == typeof(bool)) return Convert.ToInt64(v) != 0;
            if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(v));
            return Convert.ChangeType(v, u, CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            tx?.Dispose();
            conn.Dispose();
        }
    }

    /// <summary>Rows of T; Where/OrderBy/FirstOrDefault/Count run as SQL, other LINQ on the loaded rows.</summary>
    public class TableQuery<T> : IEnumerable<T> where T : new()
    {
        readonly SQLiteConnection conn;
        readonly List<Expression<Func<T, bool>>> wheres = new List<Expression<Func<T, bool>>>();
        readonly List<string> orders = new List<string>();
        int? limit;

        internal TableQuery(SQLiteConnection conn) { this.conn = conn; }

        TableQuery<T> Clone()
        {
            var q = new TableQuery<T>(conn) { limit = limit };
            q.wheres.AddRange(wheres);
            q.orders.AddRange(orders);
            return q;
        }

        public TableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            var q = Clone();
            q.wheres.Add(predicate);
            return q;
        }

        public TableQuery<T> OrderBy<U>(Expression<Func<T, U>> orderExpr) => Order(orderExpr, "");
        public TableQuery<T> OrderByDescending<U>(Expression<Func<T, U>> orderExpr) => Order(orderExpr, " DESC");
        public TableQuery<T> ThenBy<U>(Expression<Func<T, U>> orderExpr) => Order(orderExpr, "");
        public TableQuery<T> ThenByDescending<U>(Expression<Func<T, U>> orderExpr) => Order(orderExpr, " DESC");

        TableQuery<T> Order(LambdaExpression e, string dir)
        {
            var body = e.Body is UnaryExpression u && u.NodeType == ExpressionType.Convert ? u.Operand : e.Body;
            if (!(body is MemberExpression m) || m.Expression != e.Parameters[0])
                throw new NotSupportedException("Order by a column only: " + e);
            var q = Clone();
            q.orders.Add(SQLiteConnection.Q(m.Member.Name) + dir);
            return q;
        }

        public T FirstOrDefault()
        {
            var q = Clone();
            q.limit = 1;
            return q.ToList().FirstOrDefault();
        }

        public T FirstOrDefault(Expression<Func<T, bool>> predicate) => Where(predicate).FirstOrDefault();

        public int Count() => Convert.ToInt32(conn.Scalar("SELECT COUNT(*) FROM " + Sql(out var args), args));

        /// <summary>
        /// This class has no Take or Skip, so Enumerable.Take and Skip load every matching row and
        /// cut the list in memory; the real TableQuery has both and emits LIMIT and OFFSET.
        /// </summary>
        public List<T> ToList() => conn.Query<T>("SELECT * FROM " + Sql(out var args), args);

        string Sql(out object[] args)
        {
            var list = new List<object>();
            var sb = new StringBuilder(SQLiteConnection.Q(TableMap.Get(typeof(T)).Name));
            if (wheres.Count > 0)
                sb.Append(" WHERE ").Append(string.Join(" AND ", wheres.Select(w => "(" + new SqlWhere(w.Parameters[0], list).Sql(w.Body) + ")")));
            if (orders.Count > 0) sb.Append(" ORDER BY ").Append(string.Join(", ", orders));
            if (limit.HasValue) sb.Append(" LIMIT " + limit.Value);
            args = list.ToArray();
            return sb.ToString();
        }

        public IEnumerator<T> GetEnumerator() => ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Translates a predicate to SQL; parts that do not read the row are evaluated and bound as '?'.</summary>
    class SqlWhere
    {
        readonly ParameterExpression row;
        readonly List<object> args;

        public SqlWhere(ParameterExpression row, List<object> args) { this.row = row; this.args = args; }

        public string Sql(Expression e)
        {
            if (!ReadsRow(e))
            {
                args.Add(Expression.Lambda(e).Compile().DynamicInvoke());
                return "?";
            }
            switch (e)
            {
                case MemberExpression m when m.Expression == row:
                    return SQLiteConnection.Q(m.Member.Name);
                case UnaryExpression u when u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked:
                    return Sql(u.Operand);
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return "NOT (" + Sql(u.Operand) + ")";
                case BinaryExpression b:
                    if (b.NodeType == ExpressionType.Equal || b.NodeType == ExpressionType.NotEqual)
                    {
                        var isNull = b.NodeType == ExpressionType.Equal ? " IS NULL)" : " IS NOT NULL)";
                        if (IsNull(b.Right)) return "(" + Sql(b.Left) + isNull;
                        if (IsNull(b.Left)) return "(" + Sql(b.Right) + isNull;
                    }
                    return "(" + Sql(b.Left) + " " + Op(b.NodeType) + " " + Sql(b.Right) + ")";
                case MethodCallExpression c when c.Method.DeclaringType == typeof(string) && c.Object != null && c.Arguments.Count == 1:
                    switch (c.Method.Name)
                    {
                        case "Contains": return "(" + Sql(c.Object) + " LIKE ('%' || " + Sql(c.Arguments[0]) + " || '%'))";
                        case "StartsWith": return "(" + Sql(c.Object) + " LIKE (" + Sql(c.Arguments[0]) + " || '%'))";
                        case "EndsWith": return "(" + Sql(c.Object) + " LIKE ('%' || " + Sql(c.Arguments[0]) + "))";
                        case "Equals": return "(" + Sql(c.Object) + " = " + Sql(c.Arguments[0]) + ")";
                    }
                    break;
                case MethodCallExpression c when c.Method.Name == "Contains":
                    // list.Contains(o.Col) or Enumerable.Contains(list, o.Col)
                    var coll = c.Object ?? c.Arguments[0];
                    var item = c.Object != null ? c.Arguments[0] : c.Arguments[1];
                    if (ReadsRow(coll)) break;
                    var values = ((IEnumerable)Expression.Lambda(coll).Compile().DynamicInvoke()).Cast<object>().ToList();
                    if (values.Count == 0) return "0";
                    args.AddRange(values);
                    return "(" + Sql(item) + " IN (" + string.Join(", ", values.Select(v => "?")) + "))";
                case MethodCallExpression c when c.Method.Name == "Equals" && c.Object != null && c.Arguments.Count == 1:
                    return "(" + Sql(c.Object) + " = " + Sql(c.Arguments[0]) + ")";
            }
            throw new NotSupportedException("Cannot translate to SQL: " + e);
        }

        bool IsNull(Expression e) => !ReadsRow(e) && Expression.Lambda(e).Compile().DynamicInvoke() == null;

        static string Op(ExpressionType t)
        {
            switch (t)
            {
                case ExpressionType.Equal: return "=";
                case ExpressionType.NotEqual: return "<>";
                case ExpressionType.GreaterThan: return ">";
                case ExpressionType.GreaterThanOrEqual: return ">=";
                case ExpressionType.LessThan: return "<";
                case ExpressionType.LessThanOrEqual: return "<=";
                case ExpressionType.AndAlso: case ExpressionType.And: return "AND";
                case ExpressionType.OrElse: case ExpressionType.Or: return "OR";
                default: throw new NotSupportedException("Operator " + t);
            }
        }

        bool ReadsRow(Expression e)
        {
            var finder = new RowFinder(row);
            finder.Visit(e);
            return finder.Found;
        }

        class RowFinder : ExpressionVisitor
        {
            readonly ParameterExpression row;
            public bool Found;
            public RowFinder(ParameterExpression row) { this.row = row; }
            protected override Expression VisitParameter(ParameterExpression node)
            {
                if (node == row) Found = true;
                return node;
            }
        }
    }

    /// <summary>Columns of a class: public read/write properties not marked [Ignore].</summary>
    class TableMap
    {
        public class Column
        {
            public PropertyInfo Prop;
            public string Name, SqlType;
            public bool IsPK, IsAutoInc, IsIndexed;
        }

        static readonly Dictionary<Type, TableMap> maps = new Dictionary<Type, TableMap>();
        public string Name;
        public List<Column> Columns;
        public Dictionary<string, Column> ByName;

        public static TableMap Get(Type t)
        {
            lock (maps)
            {
                if (maps.TryGetValue(t, out var map)) return map;
                var cols = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && !p.IsDefined(typeof(IgnoreAttribute), true))
                    .Select(p => new Column
                    {
                        Prop = p,
                        Name = p.Name,
                        SqlType = SqlType(p.PropertyType),
                        IsPK = p.IsDefined(typeof(PrimaryKeyAttribute), true),
                        IsAutoInc = p.IsDefined(typeof(AutoIncrementAttribute), true),
                        IsIndexed = p.IsDefined(typeof(IndexedAttribute), true),
                    }).ToList();
                // The table name is always the class name and each column name is the property
                // name, unlike the real library, which honours [Table] and [Column] attributes.
                map = new TableMap { Name = t.Name, Columns = cols, ByName = cols.ToDictionary(c => c.Name, StringComparer.OrdinalIgnoreCase) };
                maps[t] = map;
                return map;
            }
        }

        static string SqlType(Type t)
        {
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(string)) return "TEXT";
            if (u == typeof(int) || u == typeof(long) || u == typeof(short) || u == typeof(byte) || u == typeof(bool) || u == typeof(DateTime) || u.IsEnum)
                return "INTEGER";
            if (u == typeof(double) || u == typeof(float) || u == typeof(decimal)) return "REAL";
            // Guid, byte[] and TimeSpan properties throw here, while the real library maps them to
            // columns.
            throw new NotSupportedException("Column type " + t + " is not supported");
        }
    }
}
