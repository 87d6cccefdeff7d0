// Stands in for the Azure Mobile Services table query: Where/Skip/Take/IncludeTotalCount build
// GET tables/{T}?$filter=...&$skip=N&$top=N&$inlinecount=allpages, the filter as OData v3 text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);
        IMobileServiceTableQuery<T> Skip(int count);
        IMobileServiceTableQuery<T> Take(int count);
        IMobileServiceTableQuery<T> IncludeTotalCount();
        Task<List<T>> ToListAsync();
    }

    public interface IMobileServiceTable<T> : IMobileServiceTableQuery<T> { }

    class TotalCountList<T> : List<T>, ITotalCountProvider
    {
        public TotalCountList(IEnumerable<T> items, long totalCount) : base(items) { TotalCount = totalCount; }
        public long TotalCount { get; }
    }

    class MobileServiceTableQuery<T> : IMobileServiceTable<T>
    {
        readonly MobileServiceClient client;
        readonly List<string> filters = new List<string>();
        int? skip, top;
        bool totalCount;

        public MobileServiceTableQuery(MobileServiceClient client) { this.client = client; }

        MobileServiceTableQuery<T> With(Action<MobileServiceTableQuery<T>> change)
        {
            var q = new MobileServiceTableQuery<T>(client) { skip = skip, top = top, totalCount = totalCount };
            q.filters.AddRange(filters);
            change(q);
            return q;
        }

        /// <summary>
        /// Only member reads, comparisons, not, and/or are translated, and any method call that
        /// reads the row throws NotSupportedException; the real client also turns string methods
        /// such as StartsWith and Contains into OData functions.
        /// </summary>
        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate) =>
            With(q => q.filters.Add(new ODataFilter(predicate.Parameters[0]).Text(predicate.Body)));
        public IMobileServiceTableQuery<T> Skip(int count) => With(q => q.skip = count);
        public IMobileServiceTableQuery<T> Take(int count) => With(q => q.top = count);
        public IMobileServiceTableQuery<T> IncludeTotalCount() => With(q => q.totalCount = true);

        internal string RelativeUri
        {
            get
            {
                var p = new List<string>();
                if (filters.Count > 0)
                    p.Add("$filter=" + Uri.EscapeDataString(filters.Count == 1 ? filters[0] : "(" + string.Join(") and (", filters) + ")"));
                if (skip.HasValue) p.Add("$skip=" + skip.Value);
                if (top.HasValue) p.Add("$top=" + top.Value);
                if (totalCount) p.Add("$inlinecount=allpages");
                // The table path is always the CLR type's name, unlike the real client, which also
                // takes the name from a DataTable attribute.
                return "tables/" + typeof(T).Name + (p.Count > 0 ? "?" + string.Join("&", p) : "");
            }
        }

        /// <summary>Reads a JSON array of rows, or {"results":[...],"count":N}.</summary>
        public async Task<List<T>> ToListAsync()
        {
            using (var response = await client.Http.GetAsync(RelativeUri).ConfigureAwait(false))
            {
                var body = JToken.Parse(await MobileServiceClient.Read(response).ConfigureAwait(false));
                var rows = body is JObject o ? o["results"] : body;
                long count = body is JObject o2 && o2["count"] != null ? o2["count"].Value<long>() : -1;
                return new TotalCountList<T>(rows?.ToObject<List<T>>() ?? new List<T>(), count);
            }
        }
    }

    /// <summary>OData v3 $filter text of a predicate; parts that do not read the row are evaluated to literals.</summary>
    class ODataFilter
    {
        readonly ParameterExpression row;

        public ODataFilter(ParameterExpression row) { this.row = row; }

        public string Text(Expression e)
        {
            if (!ReadsRow(e)) return Literal(Expression.Lambda(e).Compile().DynamicInvoke());
            switch (e)
            {
                case MemberExpression m when m.Expression == row:
                    // The CLR member name is used as it stands, whereas the real client writes the
                    // JSON property name from the serializer's settings.
                    return m.Member.Name;
                case UnaryExpression u when u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked:
                    return Text(u.Operand);
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return "not (" + Text(u.Operand) + ")";
                case BinaryExpression b:
                    return "(" + Text(b.Left) + " " + Op(b.NodeType) + " " + Text(b.Right) + ")";
            }
            throw new NotSupportedException("Cannot translate to $filter: " + e);
        }

        static string Op(ExpressionType t)
        {
            switch (t)
            {
                case ExpressionType.Equal: return "eq";
                case ExpressionType.NotEqual: return "ne";
                case ExpressionType.GreaterThan: return "gt";
                case ExpressionType.GreaterThanOrEqual: return "ge";
                case ExpressionType.LessThan: return "lt";
                case ExpressionType.LessThanOrEqual: return "le";
                case ExpressionType.AndAlso: case ExpressionType.And: return "and";
                case ExpressionType.OrElse: case ExpressionType.Or: return "or";
                default: throw new NotSupportedException("Operator " + t);
            }
        }

        /// <summary>A local DateTime is converted to UTC; Utc and Unspecified ones are taken as UTC.</summary>
        static string Literal(object v)
        {
            switch (v)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'";
                case bool b: return b ? "true" : "false";
                case DateTime d:
                    return "datetime'" + (d.Kind == DateTimeKind.Local ? d.ToUniversalTime() : d).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "Z'";
                case DateTimeOffset o: return Literal(o.UtcDateTime);
                case Enum en: return Convert.ToInt64(en, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case IFormattable f when v is int || v is long || v is short || v is byte || v is double || v is float || v is decimal:
                    return f.ToString(null, CultureInfo.InvariantCulture);
            }
            throw new NotSupportedException("Literal of type " + v.GetType());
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
}
