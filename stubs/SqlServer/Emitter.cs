// Stands in for Microsoft SQL Server: translates T-SQL (ScriptDom AST) into SQLite SQL, one explicit case per node type.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class OutCol { public string Name; public SqlType Type; public OutCol(string n, SqlType t) { Name = n; Type = t; } }

sealed class Source
{
    public string Alias; public TableInfo Table; public List<OutCol> Cols; public Dictionary<string, string> Subst;
    public string Name => Alias ?? Table?.Name;
    public bool Has(string col) => Table?.Find(col) != null || Cols?.Any(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase)) == true
        || Subst?.ContainsKey(col) == true;
    public SqlType TypeOf(string col) => Table?.Find(col)?.Type ?? Cols?.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.Type;
}

sealed class Scope
{
    public List<Source> Sources = new(); public Scope Parent;
    public Dictionary<string, SqlType> ApplyTypes = new(StringComparer.OrdinalIgnoreCase);
}

sealed class Emitter
{
    readonly Session S;
    public readonly List<string> UsedVars = new();
    public bool UsesSysDatabases;
    string outputTarget; TableInfo outputTable;   // INSERTED/DELETED in OUTPUT clauses
    public TableInfo TriggerTable;                // INSERTED/DELETED in a trigger body: the row NEW/OLD
    int uniq;

    public Emitter(Session s) { S = s; }

    public static string Id(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
    static TsqlException Unsupported(TSqlFragment f, string what = null) =>
        new(40000, $"The SQL Server stand-in does not support {what ?? f.GetType().Name} (line {f.StartLine}).", 16);

    // ------------------------------------------------------------------ names
    /// <summary>Maps a table name (dbo., sys., INFORMATION_SCHEMA.) to the SQLite object name.</summary>
    public string TableName(SchemaObjectName n)
    {
        var schema = n.SchemaIdentifier?.Value; var b = n.BaseIdentifier.Value;
        if (schema != null && schema.Equals("sys", StringComparison.OrdinalIgnoreCase))
        {
            if (b.Equals("databases", StringComparison.OrdinalIgnoreCase)) UsesSysDatabases = true;
            return "sys_" + b.ToLowerInvariant();
        }
        if (schema != null && schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return "INFORMATION_SCHEMA_" + b.ToUpperInvariant();
        // Names starting with # raise error 40000 here, whereas SQL Server creates and uses
        // session-scoped temporary tables under such names.
        if (b.StartsWith("#")) throw new TsqlException(40000, "Temporary tables are not supported by the SQL Server stand-in.");
        return b;
    }

    TableInfo RequireTable(SchemaObjectName n)
    {
        var name = TableName(n);
        var t = S.Cat.Table(S.Conn, name);
        if (t == null) throw new TsqlException(208, $"Invalid object name '{Join(n)}'.");
        return t;
    }
    static string Join(SchemaObjectName n) => string.Join(".", n.Identifiers.Select(i => i.Value));

    string Var(string name, out SqlType t)
    {
        var v = S.FindVar(name);
        if (v == null) throw new TsqlException(137, $"Must declare the scalar variable \"{name}\".", 15);
        t = v.Type;
        int i = UsedVars.FindIndex(x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (i < 0) { UsedVars.Add(name); i = UsedVars.Count - 1; }
        return "@v" + i;
    }

    // ------------------------------------------------------------------ conversions
    static string TypeLit(SqlType t) => Lit(t?.ToString());
    /// <summary>Wraps sql so its value is stored as type t (strings into numbers/dates, date formats, scales).</summary>
    public string Coerce(string sql, SqlType from, SqlType to)
    {
        if (to == null || sql == "NULL") return sql;
        bool simple = System.Text.RegularExpressions.Regex.IsMatch(sql, @"^(@v\d+|-?\d+(\.\d+)?|""[^""]+""(\.""[^""]+"")?)$");
        // decimal results of arithmetic are rounded to the column's scale (SQLite computes in double)
        if (to.IsExactDecimal && from != null && !from.IsInteger && !simple) return $"tsql_cv({TypeLit(to)}, {sql}, NULL, {TypeLit(from)})";
        if (from != null && from.Kind == to.Kind)
            return to.Kind == K.Decimal && from.Scale > to.Scale ? $"tsql_cv({TypeLit(to)}, {sql}, NULL, {TypeLit(from)})" : sql;
        if (from != null && to.IsString && from.IsString) return sql;
        if (from != null && to.Kind is K.Float or K.Real && from.IsNumeric) return sql;
        if (from != null && to.Kind is K.Int or K.BigInt or K.SmallInt or K.TinyInt && from.IsInteger && from.Kind != K.Bit) return sql;
        if (from != null && to.Kind is K.Decimal or K.Money && from.IsInteger && from.Kind != K.Bit) return sql;
        if (from != null && to.Kind is K.DateTime or K.DateTime2 or K.SmallDateTime && from.Kind is K.DateTime or K.DateTime2) return sql;
        if (from != null && to.Kind is K.VarBinary or K.Binary or K.Image && from.IsBinary) return sql;
        return $"tsql_cv({TypeLit(to)}, {sql}, NULL, {TypeLit(from)})";
    }
    /// <summary>Implicit conversion to a string (string functions, concatenation).</summary>
    string Str(string sql, SqlType t) => t == null || t.IsString || sql == "NULL" ? sql : $"tsql_cv('nvarchar(max)', {sql}, NULL, {TypeLit(t)})";

    // ------------------------------------------------------------------ scalar expressions
    public string X(ScalarExpression e, Scope sc, out SqlType t)
    {
        t = null;
        switch (e)
        {
            case null: return "NULL";
            case ColumnReferenceExpression c: return Col(c, sc, out t);
            case VariableReference v: return Var(v.Name, out t);
            case GlobalVariableExpression g: return Global(g.Name, out t);
            case IntegerLiteral i:
                t = long.TryParse(i.Value, out var iv) && iv is >= int.MinValue and <= int.MaxValue ? SqlType.Int : new SqlType(K.Decimal, 0, Math.Max(1, i.Value.Length), 0);
                return i.Value;
            case NumericLiteral n:
                {
                    var v = n.Value; int dot = v.IndexOf('.');
                    int scale = dot < 0 ? 0 : v.Length - dot - 1, prec = Math.Max(v.Replace(".", "").TrimStart('-', '0').Length, scale);
                    t = new SqlType(K.Decimal, 0, Math.Max(prec, 1), scale);
                    return (v.StartsWith(".") ? "0" : "") + v + (v.EndsWith(".") ? "0" : "");
                }
            case RealLiteral r: t = SqlType.Float; return r.Value;
            case MoneyLiteral m: t = SqlType.Money; return m.Value.TrimStart('$');
            case StringLiteral s: t = new SqlType(s.IsNational ? K.NVarChar : K.VarChar, Math.Max(1, s.Value.Length)); return Lit(s.Value);
            case NullLiteral: return "NULL";
            case BinaryLiteral b: t = SqlType.VarBinary; { var h = b.Value[2..]; if (h.Length % 2 == 1) h = "0" + h; return "X'" + h + "'"; }
            // A DEFAULT keyword inside an expression always raises error 40000 in this stub, while
            // SQL Server also accepts DEFAULT in a single column position of a VALUES row.
            case DefaultLiteral: throw new TsqlException(40000, "DEFAULT is only supported as a whole VALUES row in the SQL Server stand-in.");
            case IdentifierLiteral il: t = SqlType.NVarChar; return Lit(il.Value);
            case MaxLiteral: return "'max'";
            case ParenthesisExpression p: return "(" + X(p.Expression, sc, out t) + ")";
            case UnaryExpression u:
                {
                    var x = X(u.Expression, sc, out t);
                    return u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + x + ")", UnaryExpressionType.BitwiseNot => "(~" + x + ")", _ => x };
                }
            case BinaryExpression b: return Binary(b, sc, out t);
            case FunctionCall f: return Func(f, sc, out t);
            case CastCall c:
                {
                    var x = X(c.Parameter, sc, out var st); t = DataType(c.DataType, true);
                    return $"tsql_cv({TypeLit(t)}, {x}, NULL, {TypeLit(st)})";
                }
            case ConvertCall c:
                {
                    var x = X(c.Parameter, sc, out var st); t = DataType(c.DataType, true);
                    var style = c.Style == null ? "NULL" : X(c.Style, sc, out _);
                    return $"tsql_cv({TypeLit(t)}, {x}, {style}, {TypeLit(st)})";
                }
            case TryCastCall c:
                {
                    var x = X(c.Parameter, sc, out var st); t = DataType(c.DataType, true);
                    return $"tsql_trycv({TypeLit(t)}, {x}, NULL, {TypeLit(st)})";
                }
            case TryConvertCall c:
                {
                    var x = X(c.Parameter, sc, out var st); t = DataType(c.DataType, true);
                    var style = c.Style == null ? "NULL" : X(c.Style, sc, out _);
                    return $"tsql_trycv({TypeLit(t)}, {x}, {style}, {TypeLit(st)})";
                }
            case SearchedCaseExpression sc2:
                {
                    var sb = new StringBuilder("CASE");
                    foreach (var w in sc2.WhenClauses) { sb.Append(" WHEN ").Append(B(w.WhenExpression, sc)).Append(" THEN ").Append(X(w.ThenExpression, sc, out var tt)); t = SqlType.Max(t, tt); }
                    if (sc2.ElseExpression != null) { sb.Append(" ELSE ").Append(X(sc2.ElseExpression, sc, out var te)); t = SqlType.Max(t, te); }
                    return sb.Append(" END").ToString();
                }
            case SimpleCaseExpression sc3:
                {
                    var input = X(sc3.InputExpression, sc, out var it);
                    var sb = new StringBuilder("CASE");
                    foreach (var w in sc3.WhenClauses)
                    {
                        var wv = X(w.WhenExpression, sc, out var wt);
                        sb.Append(" WHEN ").Append(Compare(input, it, "=", wv, wt)).Append(" THEN ").Append(X(w.ThenExpression, sc, out var tt)); t = SqlType.Max(t, tt);
                    }
                    if (sc3.ElseExpression != null) { sb.Append(" ELSE ").Append(X(sc3.ElseExpression, sc, out var te)); t = SqlType.Max(t, te); }
                    return sb.Append(" END").ToString();
                }
            case IIfCall iif:
                {
                    var a = X(iif.ThenExpression, sc, out var ta); var b = X(iif.ElseExpression, sc, out var tb); t = SqlType.Max(ta, tb);
                    return $"CASE WHEN {B(iif.Predicate, sc)} THEN {a} ELSE {b} END";
                }
            case CoalesceExpression co:
                {
                    var parts = new List<string>();
                    foreach (var x in co.Expressions) { parts.Add(X(x, sc, out var tx)); t = SqlType.Max(t, tx); }
                    return "coalesce(" + string.Join(", ", parts) + ")";
                }
            case NullIfExpression ni:
                {
                    var a = X(ni.FirstExpression, sc, out t); var b = X(ni.SecondExpression, sc, out var tb);
                    return $"CASE WHEN {Compare(a, t, "=", b, tb)} THEN NULL ELSE {a} END";
                }
            case ScalarSubquery sq:
                {
                    var q = Query(sq.QueryExpression, sc, out var cols);
                    t = cols.Count > 0 ? cols[0].Type : null;
                    return "(" + q + ")";
                }
            case LeftFunctionCall lf: { var a = X(lf.Parameters[0], sc, out t); t = StrType(t); return $"tsql_left({Str(a, null)}, {X(lf.Parameters[1], sc, out _)})"; }
            case RightFunctionCall rf: { var a = X(rf.Parameters[0], sc, out t); t = StrType(t); return $"tsql_right({Str(a, null)}, {X(rf.Parameters[1], sc, out _)})"; }
            case ParameterlessCall pc:
                switch (pc.ParameterlessCallType)
                {
                    case ParameterlessCallType.CurrentTimestamp: t = SqlType.DateTime; return "tsql_getdate()";
                    case ParameterlessCallType.CurrentDate: t = SqlType.Date; return "substr(tsql_getdate(), 1, 10)";
                    default: t = new SqlType(K.NVarChar, 128); return Lit(pc.ParameterlessCallType == ParameterlessCallType.SystemUser ? S.User : "dbo");
                }
        }
        throw Unsupported(e);
    }

    static SqlType StrType(SqlType t) => t != null && t.IsString ? t : SqlType.NVarChar;

    string Global(string name, out SqlType t)
    {
        t = SqlType.Int;
        switch (name.ToUpperInvariant())
        {
            // SQLite changes() counts only the rows changed by the latest INSERT, UPDATE or
            // DELETE, so it does not reflect the rows a SELECT returned, unlike SQL Server's
            // @@ROWCOUNT, which is also set by SELECT.
            case "@@ROWCOUNT": return "changes()";
            // last_insert_rowid() follows inserts into any rowid table on the connection, whether
            // or not it has an identity column, whereas SQL Server's @@IDENTITY follows only
            // inserts that produce identity values.
            case "@@IDENTITY": t = SqlType.Ident; return "nullif(last_insert_rowid(), 0)";
            // Only 0 or 1 here, while SQL Server's @@TRANCOUNT rises by one with each nested BEGIN
            // TRANSACTION.
            case "@@TRANCOUNT": return S.InTransaction ? "1" : "0";
            case "@@SPID": return S.Spid.ToString();
            case "@@ERROR": return S.LastError.ToString();
            // Always -1 here, while SQL Server reports 0 after a successful FETCH.
            case "@@FETCH_STATUS": return "-1";
            // A fixed text here, while SQL Server reports its actual build and operating system.
            case "@@VERSION": t = SqlType.NVarChar; return Lit("Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) (SQL Server stand-in over SQLite)");
            case "@@SERVERNAME": t = SqlType.NVarChar; return Lit(Environment.MachineName);
            case "@@LANGUAGE": t = SqlType.NVarChar; return Lit(Server.Language);
            // Fixed at 7 here whatever SET DATEFIRST or the session language says, while in SQL
            // Server the value follows those settings.
            case "@@DATEFIRST": return "7";
            case "@@MAX_PRECISION": return "38";
        }
        throw new TsqlException(137, $"Must declare the scalar variable \"{name}\".", 15);
    }

    public SqlType DataType(DataTypeReference d, bool cast = false)
    {
        string name; var args = new List<string>();
        switch (d)
        {
            case SqlDataTypeReference s:
                name = s.SqlDataTypeOption.ToString();
                foreach (var p in s.Parameters) args.Add(p is MaxLiteral ? "max" : p.Value);
                break;
            case UserDataTypeReference u:
                name = u.Name.BaseIdentifier.Value;
                foreach (var p in u.Parameters) args.Add(p is MaxLiteral ? "max" : p.Value);
                break;
            case XmlDataTypeReference: name = "xml"; break;
            default: throw Unsupported(d);
        }
        var t = SqlType.Parse(args.Count > 0 ? $"{name}({string.Join(",", args)})" : name);
        if (t == null) throw new TsqlException(2715, $"Column, parameter, or variable: Cannot find data type {name}.");
        if (args.Count == 0 && t.Kind is K.Char or K.VarChar or K.NChar or K.NVarChar or K.Binary or K.VarBinary) t.Len = cast ? 30 : 1;
        return t;
    }

    string Binary(BinaryExpression b, Scope sc, out SqlType t)
    {
        var l = X(b.FirstExpression, sc, out var lt); var r = X(b.SecondExpression, sc, out var rt);
        t = SqlType.Max(lt, rt);
        switch (b.BinaryExpressionType)
        {
            case BinaryExpressionType.Add:
                if (lt != null && rt != null && lt.IsString && rt.IsString) { t = new SqlType(lt.Kind == K.NVarChar || rt.Kind == K.NVarChar ? K.NVarChar : K.VarChar, lt.Len < 0 || rt.Len < 0 ? -1 : Math.Min(8000, lt.Len + rt.Len)); return $"({l} || {r})"; }
                if (lt != null && rt != null && lt.IsNumeric && rt.IsNumeric) { t = Arith(lt, rt, '+'); return $"({l} + {r})"; }
                if (lt != null && lt.IsDate && rt != null && rt.IsNumeric) { t = lt.Kind == K.Date ? SqlType.DateTime : lt; return $"tsql_dateadd('day', {r}, {l}, 'datetime')"; }
                if (rt != null && rt.IsDate && lt != null && lt.IsNumeric) { t = rt.Kind == K.Date ? SqlType.DateTime : rt; return $"tsql_dateadd('day', {l}, {r}, 'datetime')"; }
                if (t != null && t.IsString && (lt == null || rt == null)) t = SqlType.NVarChar;
                if (lt != null && rt != null && (lt.IsString || rt.IsString) && !(lt.IsNumeric || rt.IsNumeric)) t = SqlType.NVarChar;
                return $"tsql_add({l}, {r})";
            case BinaryExpressionType.Subtract:
                if (lt != null && lt.IsDate && rt != null && rt.IsNumeric) { t = lt.Kind == K.Date ? SqlType.DateTime : lt; return $"tsql_dateadd('day', -({r}), {l}, 'datetime')"; }
                t = Arith(lt, rt, '-'); return $"({l} - {r})";
            case BinaryExpressionType.Multiply: t = Arith(lt, rt, '*'); return $"({l} * {r})";
            case BinaryExpressionType.Divide:
                t = Arith(lt, rt, '/');
                if (lt != null && rt != null && lt.IsInteger && rt.IsInteger) return $"({l} / {r})";
                // Any division that is not integer by integer runs in double precision here, while
                // SQL Server divides decimal and money operands exactly.
                return $"(CAST({l} AS REAL) / {r})";
            case BinaryExpressionType.Modulo: t = Arith(lt, rt, '%'); return $"({l} % {r})";
            case BinaryExpressionType.BitwiseAnd: return $"({l} & {r})";
            case BinaryExpressionType.BitwiseOr: return $"({l} | {r})";
            case BinaryExpressionType.BitwiseXor: return $"(({l} | {r}) - ({l} & {r}))";
        }
        throw Unsupported(b);
    }

    static SqlType Arith(SqlType a, SqlType b, char op)
    {
        if (a == null || b == null) return a ?? b;
        if (a.Kind == K.Decimal || b.Kind == K.Decimal)
        {
            SqlType D(SqlType x) => x.Kind == K.Decimal ? x : x.IsInteger ? new SqlType(K.Decimal, 0, 10, 0) : x.IsExactDecimal ? new SqlType(K.Decimal, 0, 19, 4) : null;
            var da = D(a); var db = D(b);
            if (da == null || db == null) return SqlType.Float;
            int s = op switch { '*' => da.Scale + db.Scale, '/' => Math.Max(6, da.Scale + db.Prec + 1), _ => Math.Max(da.Scale, db.Scale) };
            // Decimal results are always typed decimal(38, s) here with s capped at 10, while SQL
            // Server derives the precision from the operands and, only when it exceeds 38, cuts
            // the scale, but to no less than 6; decimal(10,2) * decimal(10,2) is decimal(21,4) in
            // SQL Server but decimal(38,4) here.
            s = Math.Min(s, 10);
            return new SqlType(K.Decimal, 0, 38, s);
        }
        return SqlType.Max(a, b);
    }

    // ------------------------------------------------------------------ column references and scope
    string Col(ColumnReferenceExpression c, Scope sc, out SqlType t)
    {
        t = null;
        if (c.ColumnType == ColumnType.Wildcard) return "*";
        if (c.MultiPartIdentifier == null)
        {
            if (c.ColumnType == ColumnType.IdentityCol) return "rowid";
            throw Unsupported(c);
        }
        var ids = c.MultiPartIdentifier.Identifiers;
        var col = ids[^1].Value; var qual = ids.Count >= 2 ? ids[^2].Value : null;
        if (qual != null && outputTarget != null && (qual.Equals("INSERTED", StringComparison.OrdinalIgnoreCase) || qual.Equals("DELETED", StringComparison.OrdinalIgnoreCase)))
        {
            t = outputTable?.Find(col)?.Type;
            return col == "*" ? "*" : Id(col);
        }
        for (var s = sc; s != null; s = s.Parent)
        {
            foreach (var src in s.Sources)
            {
                if (qual != null ? !(src.Alias ?? src.Table?.Name ?? "").Equals(qual, StringComparison.OrdinalIgnoreCase) : !src.Has(col)) continue;
                if (src.Subst != null && src.Subst.TryGetValue(col, out var sub)) { t = src.TypeOf(col); return sub; }
                t = src.TypeOf(col);
                return qual != null ? Id(qual) + "." + Id(col) : Id(col);
            }
        }
        return qual != null ? Id(qual) + "." + Id(col) : Id(col);
    }

    // ------------------------------------------------------------------ functions
    static string PartName(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[^1].Value,
        Literal l => l.Value,
        _ => throw new TsqlException(155, "Invalid datepart.")
    };

    string Func(FunctionCall f, Scope sc, out SqlType t)
    {
        t = null;
        var name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        if (f.CallTarget != null)
        {
            if (f.CallTarget is MultiPartIdentifierCallTarget mp && mp.MultiPartIdentifier.Identifiers.Count == 1 && mp.MultiPartIdentifier.Identifiers[0].Value.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                throw new TsqlException(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{f.FunctionName.Value}\", or the name is ambiguous.");
            throw Unsupported(f, "method calls");
        }
        string A(int i) => X(ps[i], sc, out _);
        string A2(int i, out SqlType at) => X(ps[i], sc, out at);
        string All() => string.Join(", ", ps.Select(p => X(p, sc, out _)));
        string over = f.OverClause == null ? "" : Over(f.OverClause, sc);
        switch (name)
        {
            case "ISNULL":
                {
                    var a = A2(0, out var ta); var b = A2(1, out var tb); t = ta ?? tb;
                    if (ta != null && tb != null && (ta.IsNumeric || ta.IsDate) && tb.IsString) b = Coerce(b, tb, ta);
                    return $"ifnull({a}, {b})";
                }
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": case "SYSDATETIMEOFFSET":
                // SYSDATETIMEOFFSET gives the same local datetime2 value as SYSDATETIME here,
                // without the time-zone offset that SQL Server's datetimeoffset result carries.
                t = name == "GETDATE" ? SqlType.DateTime : SqlType.DateTime2; return "tsql_getdate()";
            case "GETUTCDATE": case "SYSUTCDATETIME": t = name == "GETUTCDATE" ? SqlType.DateTime : SqlType.DateTime2; return "tsql_getutcdate()";
            case "DATEADD":
                {
                    var part = Functions.Part(PartName(ps[0])); var n = A(1); var d = A2(2, out var td);
                    t = td != null && td.IsDate ? td : SqlType.DateTime;
                    return $"tsql_dateadd('{part}', {n}, {d}, {TypeLit(t)})";
                }
            case "DATEDIFF": case "DATEDIFF_BIG":
                t = name == "DATEDIFF" ? SqlType.Int : SqlType.BigInt;
                return $"tsql_datediff('{Functions.Part(PartName(ps[0]))}', {A(1)}, {A(2)})";
            case "DATEPART": t = SqlType.Int; return $"tsql_datepart('{Functions.Part(PartName(ps[0]))}', {A(1)})";
            case "DATENAME": t = new SqlType(K.NVarChar, 30); return $"tsql_datename('{Functions.Part(PartName(ps[0]))}', {A(1)})";
            case "YEAR": case "MONTH": case "DAY": t = SqlType.Int; return $"tsql_datepart('{name.ToLowerInvariant()}', {A(0)})";
            case "EOMONTH": t = SqlType.Date; return $"tsql_eomonth({A(0)}, {(ps.Count > 1 ? A(1) : "NULL")})";
            case "DATEFROMPARTS": t = SqlType.Date; return $"tsql_datefromparts({A(0)}, {A(1)}, {A(2)})";
            case "ISDATE": t = SqlType.Int; return $"tsql_isdate({A(0)})";
            case "REPLACE":
                {
                    var a = A2(0, out var ta); t = StrType(ta);
                    return $"tsql_replace({Str(a, ta)}, {Str(A2(1, out var t1), t1)}, {Str(A2(2, out var t2), t2)})";
                }
            case "SUBSTRING": { var a = A2(0, out var ta); t = StrType(ta); return $"substr({Str(a, ta)}, {A(1)}, {A(2)})"; }
            case "LEFT": { var a = A2(0, out var ta); t = StrType(ta); return $"tsql_left({Str(a, ta)}, {A(1)})"; }
            case "RIGHT": { var a = A2(0, out var ta); t = StrType(ta); return $"tsql_right({Str(a, ta)}, {A(1)})"; }
            case "LEN": { var a = A2(0, out var ta); t = SqlType.Int; return $"length(rtrim({Str(a, ta)}, ' '))"; }
            case "DATALENGTH": { var a = A2(0, out var ta); t = SqlType.Int; return ta != null && ta.Kind is K.NVarChar or K.NChar or K.NText ? $"(length({a}) * 2)" : $"length(CAST({a} AS BLOB))"; }
            case "UPPER": case "LOWER": { var a = A2(0, out var ta); t = StrType(ta); return $"{name.ToLowerInvariant()}({Str(a, ta)})"; }
            case "LTRIM": case "RTRIM": case "TRIM":
                { var a = A2(0, out var ta); t = StrType(ta); return $"{name.ToLowerInvariant()}({Str(a, ta)}{(ps.Count > 1 ? ", " + A(1) : name == "TRIM" ? "" : ", ' '")})"; }
            case "CHARINDEX": t = SqlType.Int; return $"tsql_charindex({Str(A2(0, out var c0), c0)}, {Str(A2(1, out var c1), c1)}, {(ps.Count > 2 ? A(2) : "NULL")})";
            case "PATINDEX": t = SqlType.Int; return $"tsql_patindex({A(0)}, {Str(A2(1, out var p1), p1)})";
            case "REPLICATE": { var a = A2(0, out var ta); t = new SqlType(K.NVarChar, -1); return $"tsql_replicate({Str(a, ta)}, {A(1)})"; }
            case "SPACE": t = SqlType.VarChar; return $"tsql_space({A(0)})";
            case "STUFF": { var a = A2(0, out var ta); t = StrType(ta); return $"tsql_stuff({Str(a, ta)}, {A(1)}, {A(2)}, {A(3)})"; }
            case "REVERSE": { var a = A2(0, out var ta); t = StrType(ta); return $"tsql_reverse({Str(a, ta)})"; }
            case "STR": t = SqlType.VarChar; return $"tsql_str({A(0)}, {(ps.Count > 1 ? A(1) : "NULL")}, {(ps.Count > 2 ? A(2) : "NULL")})";
            case "FORMAT": t = new SqlType(K.NVarChar, 4000); return $"tsql_format({A(0)}, {A(1)})";
            case "CONCAT": t = new SqlType(K.NVarChar, 4000); return "tsql_concat(" + string.Join(", ", ps.Select(p => Str(X(p, sc, out var pt), pt))) + ")";
            case "CONCAT_WS": t = new SqlType(K.NVarChar, 4000); return "tsql_concat_ws(" + string.Join(", ", ps.Select(p => Str(X(p, sc, out var pt), pt))) + ")";
            // SQLite char() turns any code point into a character, so CHAR(300) yields a character
            // here where SQL Server returns NULL for values outside 0 to 255; NCHAR is also typed
            // varchar(1) here instead of nvarchar(1).
            case "CHAR": case "NCHAR": t = new SqlType(K.VarChar, 1); return $"char({A(0)})";
            // Both functions return the Unicode code point here, while SQL Server's ASCII returns
            // the character's code in its code page, which differs for characters outside ASCII.
            case "ASCII": case "UNICODE": t = SqlType.Int; return $"unicode({A(0)})";
            case "ROUND": { var a = A2(0, out t); return $"tsql_round({a}, {A(1)}, {(ps.Count > 2 ? A(2) : "NULL")})"; }
            case "ABS": { var a = A2(0, out t); return $"abs({a})"; }
            case "CEILING": case "FLOOR": case "SQRT": case "POWER": case "EXP": case "LOG": case "LOG10": case "SIGN": case "PI":
                {
                    SqlType ta = null;
                    var args = ps.Select(p => X(p, sc, out ta)).ToList();
                    // POWER is typed float here, while SQL Server gives POWER the type of its
                    // first argument, so POWER(2, 0.5) is an int there.
                    t = name is "CEILING" or "FLOOR" or "SIGN" ? ta : SqlType.Float;
                    return $"tsql_math('{name}', {(args.Count > 0 ? args[0] : "NULL")}, {(args.Count > 1 ? args[1] : "NULL")})";
                }
            // Any seed argument is ignored and random() runs again on each row here, while SQL
            // Server's RAND() yields the same value on every row of a query and a seeded RAND(n)
            // repeats its sequence.
            case "RAND": t = SqlType.Float; return "((random() % 1000000 + 1000000) / 2000000.0)";
            case "NEWID": t = SqlType.Guid; return "tsql_newid()";
            case "ISNUMERIC": t = SqlType.Int; return $"tsql_isnumeric({A(0)})";
            case "COUNT": case "COUNT_BIG":
                {
                    t = name == "COUNT" ? SqlType.Int : SqlType.BigInt;
                    var distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                    var arg = ps.Count == 0 || ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "*" : X(ps[0], sc, out _);
                    return $"count({distinct}{arg}){over}";
                }
            case "SUM": case "AVG": case "MIN": case "MAX":
                {
                    var distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                    var a = A2(0, out var ta);
                    t = ta;
                    if (name == "SUM" && ta != null && ta.Kind == K.Decimal) t = new SqlType(K.Decimal, 0, 38, ta.Scale);
                    if (name == "SUM" && ta != null && ta.Kind is K.TinyInt or K.SmallInt or K.Bit) t = SqlType.Int;
                    if (name == "AVG" && ta != null && ta.Kind == K.Decimal) t = new SqlType(K.Decimal, 0, 38, Math.Max(6, ta.Scale));
                    if (ta != null && ta.Kind == K.Bit && name is "SUM" or "AVG") throw new TsqlException(8117, $"Operand data type bit is invalid for {name.ToLowerInvariant()} operator.");
                    return $"{name.ToLowerInvariant()}({distinct}{a}){over}";
                }
            case "STRING_AGG": t = new SqlType(K.NVarChar, -1); return $"group_concat({Str(A2(0, out var s0), s0)}, {A(1)}){over}";
            case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE":
                t = SqlType.BigInt; return $"{name.ToLowerInvariant()}({All()}){over}";
            case "LAG": case "LEAD": case "FIRST_VALUE": case "LAST_VALUE":
                { var a = A2(0, out t); return $"{name.ToLowerInvariant()}({a}{(ps.Count > 1 ? ", " + string.Join(", ", ps.Skip(1).Select(p => X(p, sc, out _))) : "")}){over}"; }
            // SCOPE_IDENTITY gives the same value as @@IDENTITY here, while in SQL Server it
            // ignores identity values produced by triggers and other scopes.
            case "SCOPE_IDENTITY": t = SqlType.Ident; return "nullif(last_insert_rowid(), 0)";
            case "IDENT_CURRENT":
                t = SqlType.Ident;
                return $"(SELECT seq FROM sqlite_sequence WHERE name = {(ps[0] is StringLiteral sl ? Lit(StripSchema(sl.Value)) : A(0))} COLLATE NOCASE)";
            case "OBJECT_ID":
                {
                    t = SqlType.Int;
                    if (ps[0] is StringLiteral ol) { var id = S.Cat.ObjectId(S.Conn, ol.Value, ps.Count > 1 && ps[1] is StringLiteral tl ? tl.Value : null); return id?.ToString() ?? "NULL"; }
                    return $"(SELECT object_id FROM sys_objects WHERE name = tsql_stripschema({A(0)}) COLLATE TSQL)";
                }
            case "OBJECT_NAME": t = new SqlType(K.NVarChar, 128); return $"(SELECT name FROM sys_objects WHERE object_id = {A(0)})";
            case "COL_LENGTH":
                {
                    t = new SqlType(K.SmallInt);
                    if (ps[0] is StringLiteral a && ps[1] is StringLiteral b)
                    {
                        var ti = S.Cat.Table(S.Conn, StripSchema(a.Value));
                        var ci = ti?.Find(b.Value);
                        return ci == null ? "NULL" : ci.Type.MaxLength.ToString();
                    }
                    return $"(SELECT max_length FROM sys_columns WHERE object_id = tsql_objid(tsql_stripschema({A(0)})) AND name = {A(1)} COLLATE TSQL)";
                }
            // Always NULL here whatever property is asked for, while SQL Server returns the
            // requested property's value.
            case "COLUMNPROPERTY": case "OBJECTPROPERTY": t = SqlType.Int; return "NULL";
            case "DB_NAME":
                t = new SqlType(K.NVarChar, 128);
                if (ps.Count == 0) return Lit(S.Database);
                UsesSysDatabases = true;
                return $"(SELECT name FROM sys_databases WHERE database_id = {A(0)})";
            case "DB_ID":
                t = SqlType.Int;
                if (ps.Count == 0) return Server.DatabaseId(S.Database).ToString();
                if (ps[0] is StringLiteral dl) { var id = Server.DatabaseId(dl.Value); return id > 0 ? id.ToString() : "NULL"; }
                UsesSysDatabases = true;
                return $"(SELECT database_id FROM sys_databases WHERE name = {A(0)} COLLATE TSQL)";
            // Arguments are ignored: SCHEMA_NAME is always 'dbo' and SCHEMA_ID always 1 here,
            // while SQL Server looks up the schema that is given or the default schema of the
            // user.
            case "SCHEMA_NAME": t = new SqlType(K.NVarChar, 128); return "'dbo'";
            case "SCHEMA_ID": t = SqlType.Int; return "1";
            case "SUSER_NAME": case "SUSER_SNAME": case "ORIGINAL_LOGIN": t = new SqlType(K.NVarChar, 128); return Lit(S.User);
            // Always 'dbo' here, while SQL Server returns the database user name of the current
            // login or of the given user id.
            case "USER_NAME": case "CURRENT_USER": t = new SqlType(K.NVarChar, 128); return "'dbo'";
            case "HOST_NAME": t = new SqlType(K.NVarChar, 128); return Lit(S.Host);
            case "APP_NAME": t = new SqlType(K.NVarChar, 128); return Lit(S.App);
            case "SERVERPROPERTY":
                {
                    t = new SqlType(K.NVarChar, 128);
                    var p = ps[0] is StringLiteral sp ? sp.Value : "";
                    return p.ToLowerInvariant() switch
                    {
                        "productversion" => "'15.0.2000.5'", "productlevel" => "'RTM'", "edition" => "'Express Edition (64-bit)'", "engineedition" => "4",
                        "servername" or "machinename" => Lit(Environment.MachineName), "collation" => "'SQL_Latin1_General_CP1_CI_AI'", "isfulltextinstalled" => "0",
                        _ => "NULL"
                    };
                }
            case "ERROR_MESSAGE": t = new SqlType(K.NVarChar, 4000); return Lit(S.LastErrorMessage);
            case "ERROR_NUMBER": t = SqlType.Int; return S.LastError.ToString();
            case "ERROR_SEVERITY": t = SqlType.Int; return "16";
            case "ERROR_STATE": t = SqlType.Int; return "1";
            case "ERROR_LINE": t = SqlType.Int; return "1";
            case "ERROR_PROCEDURE": t = SqlType.NVarChar; return "NULL";
            // Only 0 or 1 here, while SQL Server also returns -1 when the open transaction can no
            // longer be committed.
            case "XACT_STATE": t = SqlType.Int; return S.InTransaction ? "1" : "0";
            case "CHECKSUM": case "BINARY_CHECKSUM": t = SqlType.Int; return $"tsql_checksum({All()})";
        }
        throw new TsqlException(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.", 15);
    }

    public static string StripSchema(string name)
    {
        var parts = name.Split('.');
        return parts[^1].Trim('[', ']', '"');
    }

    string Over(OverClause o, Scope sc)
    {
        var parts = new List<string>();
        if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => X(p, sc, out _))));
        if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause, sc));
        if (o.WindowFrameClause != null) throw Unsupported(o.WindowFrameClause, "window frames");
        return " OVER (" + string.Join(" ", parts) + ")";
    }

    string OrderBy(OrderByClause ob, Scope sc) => "ORDER BY " + string.Join(", ", ob.OrderByElements.Select(e =>
    {
        var x = X(e.Expression, sc, out var t);
        if (e.Expression is not IntegerLiteral && (t == null || t.IsString)) x += " COLLATE TSQL";
        return x + (e.SortOrder == SortOrder.Descending ? " DESC" : "");
    }));

    // ------------------------------------------------------------------ predicates
    static bool NonString(SqlType t) => t != null && !t.IsString;

    /// <summary>Comparison with T-SQL conversions: dates normalised, strings into numbers, CI_AI collation for text.</summary>
    public string Compare(string l, SqlType lt, string op, string r, SqlType rt)
    {
        if ((lt != null && lt.IsDate) || (rt != null && rt.IsDate))
        {
            var ct = SqlType.Max(lt != null && lt.IsDate ? lt : null, rt != null && rt.IsDate ? rt : null);
            if (ct.Kind == K.DateTime2 || ct.Kind == K.SmallDateTime) ct = SqlType.DateTime;
            if (lt == null || lt.Kind != ct.Kind && !(lt.Kind is K.DateTime or K.DateTime2 && ct.Kind == K.DateTime)) l = $"tsql_cv({TypeLit(ct)}, {l}, NULL, {TypeLit(lt)})";
            if (rt == null || rt.Kind != ct.Kind && !(rt.Kind is K.DateTime or K.DateTime2 && ct.Kind == K.DateTime)) r = $"tsql_cv({TypeLit(ct)}, {r}, NULL, {TypeLit(rt)})";
            return $"{l} {op} {r}";
        }
        if (lt != null && rt != null)
        {
            if ((lt.IsNumeric || lt.Kind == K.Guid) && rt.IsString) r = Coerce(r, rt, lt);
            else if ((rt.IsNumeric || rt.Kind == K.Guid) && lt.IsString) l = Coerce(l, lt, rt);
        }
        if (NonString(lt) && NonString(rt)) return $"{l} {op} {r}";
        return $"{l} {op} {r} COLLATE TSQL";
    }

    public string B(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var l = X(c.FirstExpression, sc, out var lt); var r = X(c.SecondExpression, sc, out var rt);
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=",
                        BooleanComparisonType.IsDistinctFrom => "IS NOT", BooleanComparisonType.IsNotDistinctFrom => "IS",
                        _ => throw Unsupported(c, "comparison " + c.ComparisonType)
                    };
                    return "(" + Compare(l, lt, op, r, rt) + ")";
                }
            case BooleanBinaryExpression bb:
                return "(" + B(bb.FirstExpression, sc) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + B(bb.SecondExpression, sc) + ")";
            case BooleanNotExpression n: return "(NOT " + B(n.Expression, sc) + ")";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression isn: return "(" + X(isn.Expression, sc, out _) + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
            case LikePredicate lp:
                {
                    var v = X(lp.FirstExpression, sc, out var vt); var p = X(lp.SecondExpression, sc, out var pt);
                    var esc = lp.EscapeExpression == null ? "" : " ESCAPE " + X(lp.EscapeExpression, sc, out _);
                    return $"({Str(v, vt)}{(lp.NotDefined ? " NOT" : "")} LIKE {Str(p, pt)}{esc})";
                }
            case InPredicate ip:
                {
                    var x = X(ip.Expression, sc, out var xt);
                    string list;
                    if (ip.Subquery != null)
                    {
                        list = Query(ip.Subquery.QueryExpression, sc, out var cols);
                        var st = cols.Count > 0 ? cols[0].Type : null;
                        if ((xt != null && xt.IsDate) || (st != null && st.IsDate)) { var ct = xt != null && xt.IsDate ? xt : st; x = $"tsql_cv({TypeLit(ct)}, {x}, NULL, {TypeLit(xt)})"; }
                    }
                    else
                    {
                        list = string.Join(", ", ip.Values.Select(v =>
                        {
                            var s = X(v, sc, out var vt);
                            if (xt != null && (xt.IsNumeric || xt.IsDate) && vt != null && vt.IsString) s = Coerce(s, vt, xt);
                            return s;
                        }));
                    }
                    var coll = NonString(xt) ? "" : " COLLATE TSQL";
                    return $"({x}{coll}{(ip.NotDefined ? " NOT" : "")} IN ({list}))";
                }
            case ExistsPredicate ep: return "(EXISTS (" + Query(ep.Subquery.QueryExpression, sc, out _) + "))";
            case BooleanTernaryExpression bt:
                {
                    var x = X(bt.FirstExpression, sc, out var xt); var lo = X(bt.SecondExpression, sc, out var lt); var hi = X(bt.ThirdExpression, sc, out var ht);
                    var a = Compare(x, xt, ">=", lo, lt); var c = Compare(x, xt, "<=", hi, ht);
                    return bt.TernaryExpressionType == BooleanTernaryExpressionType.Between ? $"({a} AND {c})" : $"(NOT ({a} AND {c}))";
                }
            case SubqueryComparisonPredicate sp:
                {
                    var x = X(sp.Expression, sc, out var xt);
                    var q = Query(sp.Subquery.QueryExpression, sc, out var qc);
                    var op = sp.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>"
                    };
                    var a = "__q" + (++uniq);
                    var c = Id(qc.Count > 0 && qc[0].Name.Length > 0 ? qc[0].Name : "__c0");
                    return sp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All
                        ? $"(NOT EXISTS (SELECT 1 FROM ({q}) AS {a} WHERE NOT ({x} {op} {a}.{c})))"
                        : $"(EXISTS (SELECT 1 FROM ({q}) AS {a} WHERE {x} {op} {a}.{c}))";
                }
        }
        throw Unsupported(b);
    }

    // ------------------------------------------------------------------ queries
    /// <summary>A query expression; coerce (optional) converts each output column to a target column type (INSERT ... SELECT).</summary>
    public string Query(QueryExpression q, Scope parent, out List<OutCol> cols, List<SqlType> coerce = null, bool wrapIfOrdered = false)
    {
        switch (q)
        {
            case QuerySpecification qs:
                {
                    var sql = Spec(qs, parent, out cols, coerce);
                    if (wrapIfOrdered && (qs.TopRowFilter != null || qs.OrderByClause != null || qs.OffsetClause != null)) sql = "SELECT * FROM (" + sql + ")";
                    return sql;
                }
            case QueryParenthesisExpression qp:
                {
                    var inner = Query(qp.QueryExpression, parent, out cols, coerce);
                    var sb = new StringBuilder("SELECT * FROM (" + inner + ")");
                    if (qp.OrderByClause != null) sb.Append(' ').Append(OrderBy(qp.OrderByClause, new Scope { Parent = parent }));
                    Limit(sb, null, qp.OffsetClause, parent);
                    return sb.ToString();
                }
            case BinaryQueryExpression bq:
                {
                    var a = Query(bq.FirstQueryExpression, parent, out cols, coerce, true);
                    var b = Query(bq.SecondQueryExpression, parent, out var cols2, coerce, true);
                    for (int i = 0; i < cols.Count && i < cols2.Count; i++) cols[i] = new OutCol(cols[i].Name, SqlType.Max(cols[i].Type, cols2[i].Type));
                    var op = bq.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => bq.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" };
                    var sb = new StringBuilder(a + " " + op + " " + b);
                    if (bq.OrderByClause != null)
                    {
                        var osc = new Scope { Parent = parent };
                        osc.Sources.Add(new Source { Alias = "", Cols = cols });
                        sb.Append(' ').Append(OrderBy(bq.OrderByClause, osc));
                    }
                    Limit(sb, null, bq.OffsetClause, parent);
                    return sb.ToString();
                }
        }
        throw Unsupported(q);
    }

    void Limit(StringBuilder sb, TopRowFilter top, OffsetClause off, Scope sc)
    {
        if (top != null)
        {
            if (top.Percent) throw Unsupported(top, "TOP PERCENT");
            sb.Append(" LIMIT ").Append(X(top.Expression, sc, out _));
        }
        else if (off != null) sb.Append(" LIMIT ").Append(off.FetchExpression == null ? "-1" : X(off.FetchExpression, sc, out _));
        if (off != null) sb.Append(" OFFSET ").Append(X(off.OffsetExpression, sc, out _));
    }

    string Spec(QuerySpecification qs, Scope parent, out List<OutCol> cols, List<SqlType> coerce, int only = -1)
    {
        var sc = new Scope { Parent = parent };
        var extraWhere = new List<string>();
        string from = qs.FromClause == null ? null : string.Join(", ", qs.FromClause.TableReferences.Select(tr => TableRef(tr, sc, extraWhere)));
        cols = new List<OutCol>();
        var items = new List<string>();
        for (int i = 0; i < qs.SelectElements.Count; i++)
        {
            if (only >= 0 && i != only) continue;
            var el = qs.SelectElements[i];
            switch (el)
            {
                case SelectScalarExpression se:
                    {
                        var x = X(se.Expression, sc, out var t);
                        var alias = se.ColumnName?.Value ?? (se.ColumnName?.ValueExpression as StringLiteral)?.Value;
                        var name = alias ?? (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                        if (coerce != null && cols.Count < coerce.Count) { x = Coerce(x, t, coerce[cols.Count]); t = coerce[cols.Count]; }
                        items.Add(x + " AS " + Id(name.Length == 0 ? "__c" + cols.Count : name));
                        cols.Add(new OutCol(name, t));
                        break;
                    }
                case SelectStarExpression star:
                    {
                        var q = star.Qualifier?.Identifiers[^1].Value;
                        var expanded = Star(sc, q);
                        if (expanded == null) { items.Add(q == null ? "*" : Id(q) + ".*"); cols = null; }
                        else foreach (var (src, oc) in expanded)
                            {
                                if (cols == null) break;
                                var x = src.Subst != null && src.Subst.TryGetValue(oc.Name, out var sub) ? sub : (src.Name != null && src.Name.Length > 0 ? Id(src.Name) + "." : "") + Id(oc.Name);
                                var t = oc.Type;
                                if (coerce != null && cols.Count < coerce.Count) { x = Coerce(x, t, coerce[cols.Count]); t = coerce[cols.Count]; }
                                items.Add(x + " AS " + Id(oc.Name)); cols.Add(new OutCol(oc.Name, t));
                            }
                        if (cols == null) cols = new List<OutCol>();
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        var x = X(sv.Expression, sc, out var t);
                        var v = S.FindVar(sv.Variable.Name) ?? throw new TsqlException(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
                        items.Add(Coerce(x, t, v.Type) + " AS " + Id(sv.Variable.Name));
                        cols.Add(new OutCol(sv.Variable.Name, v.Type));
                        break;
                    }
                default: throw Unsupported(el);
            }
        }
        if (items.Count == 0) items.Add("*");
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        sb.Append(string.Join(", ", items));
        if (from != null) sb.Append(" FROM ").Append(from);
        var where = new List<string>(extraWhere);
        if (qs.WhereClause?.SearchCondition != null) where.Insert(0, B(qs.WhereClause.SearchCondition, sc));
        if (where.Count > 0) sb.Append(" WHERE ").Append(string.Join(" AND ", where));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg
                ? (X(eg.Expression, sc, out var gt) is var gx && gt != null && gt.IsString ? gx + " COLLATE TSQL" : gx) : throw Unsupported(g))));
        if (qs.HavingClause != null) sb.Append(" HAVING ").Append(B(qs.HavingClause.SearchCondition, sc));
        if (qs.OrderByClause != null)
        {
            sb.Append(' ').Append(OrderBy(qs.OrderByClause, sc));
        }
        Limit(sb, qs.TopRowFilter, qs.OffsetClause, sc);
        return sb.ToString();
    }

    List<(Source, OutCol)> Star(Scope sc, string qual)
    {
        var r = new List<(Source, OutCol)>();
        foreach (var src in sc.Sources)
        {
            if (qual != null && !(src.Name ?? "").Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
            if (src.Subst != null && src.Table == null && src.Cols == null) continue;
            if (src.Table != null) r.AddRange(src.Table.Cols.Select(c => (src, new OutCol(c.Name, c.Type))));
            else if (src.Cols != null) r.AddRange(src.Cols.Select(c => (src, c)));
            else return null;
        }
        return r.Count == 0 ? null : r;
    }

    // ------------------------------------------------------------------ FROM
    string TableRef(TableReference tr, Scope sc, List<string> extraWhere)
    {
        switch (tr)
        {
            case NamedTableReference nt:
                {
                    if (nt.SchemaObject.DatabaseIdentifier != null && !nt.SchemaObject.DatabaseIdentifier.Value.Equals(S.Database, StringComparison.OrdinalIgnoreCase))
                        throw new TsqlException(40000, "Cross-database queries are not supported by the SQL Server stand-in.");
                    var name = TableName(nt.SchemaObject);
                    if (TriggerTable != null && nt.SchemaObject.SchemaIdentifier == null && (name.Equals("inserted", StringComparison.OrdinalIgnoreCase) || name.Equals("deleted", StringComparison.OrdinalIgnoreCase)))
                    {
                        var row = name.Equals("inserted", StringComparison.OrdinalIgnoreCase) ? "NEW." : "OLD.";
                        sc.Sources.Add(new Source { Alias = nt.Alias?.Value ?? name, Table = TriggerTable });
                        return "(SELECT " + string.Join(", ", TriggerTable.Cols.Select(c => row + Id(c.Name) + " AS " + Id(c.Name))) + ") AS " + Id(nt.Alias?.Value ?? name);
                    }
                    var ti = S.Cat.Table(S.Conn, name);
                    if (ti == null && !name.StartsWith("sys_") && !name.StartsWith("INFORMATION_SCHEMA_") && S.FindCte(name) == null)
                        throw new TsqlException(208, $"Invalid object name '{Join(nt.SchemaObject)}'.");
                    var alias = nt.Alias?.Value;
                    var cte = S.FindCte(name);
                    sc.Sources.Add(new Source { Alias = alias ?? nt.SchemaObject.BaseIdentifier.Value, Table = ti, Cols = cte });
                    if (alias == null && !name.Equals(nt.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase)) alias = nt.SchemaObject.BaseIdentifier.Value;
                    return Id(name) + (alias != null ? " AS " + Id(alias) : "");
                }
            case QualifiedJoin qj:
                {
                    var a = TableRef(qj.FirstTableReference, sc, extraWhere);
                    var b = TableRef(qj.SecondTableReference, sc, extraWhere);
                    var kind = qj.QualifiedJoinType switch { QualifiedJoinType.Inner => "INNER JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN" };
                    return $"{a} {kind} {b} ON {B(qj.SearchCondition, sc)}";
                }
            case UnqualifiedJoin uj:
                {
                    var a = TableRef(uj.FirstTableReference, sc, extraWhere);
                    if (uj.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin) return $"{a} CROSS JOIN {TableRef(uj.SecondTableReference, sc, extraWhere)}";
                    return Apply(a, uj.SecondTableReference, uj.UnqualifiedJoinType == UnqualifiedJoinType.CrossApply, sc, extraWhere);
                }
            case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join, sc, extraWhere) + ")";
            case QueryDerivedTable qd:
                {
                    var q = Query(qd.QueryExpression, sc.Parent, out var cols);
                    if (qd.Columns.Count > 0) { cols = qd.Columns.Select((c, i) => new OutCol(c.Value, i < cols.Count ? cols[i].Type : null)).ToList(); q = Rename(q, cols); }
                    sc.Sources.Add(new Source { Alias = qd.Alias?.Value, Cols = cols });
                    return "(" + q + ")" + (qd.Alias != null ? " AS " + Id(qd.Alias.Value) : "");
                }
            case InlineDerivedTable idt:
                {
                    var names = idt.Columns.Select(c => c.Value).ToList();
                    var rows = new List<string>(); List<SqlType> types = null;
                    foreach (var rv in idt.RowValues)
                    {
                        var vals = new List<string>(); var ts = new List<SqlType>();
                        for (int i = 0; i < rv.ColumnValues.Count; i++) { vals.Add(X(rv.ColumnValues[i], sc, out var t) + " AS " + Id(i < names.Count ? names[i] : "c" + i)); ts.Add(t); }
                        types = types == null ? ts : types.Select((t, i) => SqlType.Max(t, i < ts.Count ? ts[i] : null)).ToList();
                        rows.Add("SELECT " + string.Join(", ", vals));
                    }
                    var cols = names.Select((n, i) => new OutCol(n, types?.ElementAtOrDefault(i))).ToList();
                    sc.Sources.Add(new Source { Alias = idt.Alias?.Value, Cols = cols });
                    return "(" + string.Join(" UNION ALL ", rows) + ") AS " + Id(idt.Alias?.Value ?? "__v" + (++uniq));
                }
            case SchemaObjectFunctionTableReference fn:
                {
                    var name = TableName(fn.SchemaObject);
                    if (!name.Equals("sys_dm_db_index_physical_stats", StringComparison.OrdinalIgnoreCase))
                        throw new TsqlException(208, $"Invalid object name '{Join(fn.SchemaObject)}'.");
                    sc.Sources.Add(new Source { Alias = fn.Alias?.Value ?? "dm_db_index_physical_stats" });
                    return Id(name) + " AS " + Id(fn.Alias?.Value ?? "dm_db_index_physical_stats");
                }
        }
        throw Unsupported(tr);
    }

    string Rename(string q, List<OutCol> cols)
    {
        var a = "__r" + (++uniq);
        return $"WITH {a}({string.Join(", ", cols.Select(c => Id(c.Name)))}) AS ({q}) SELECT * FROM {a}";
    }

    /// <summary>CROSS/OUTER APPLY: a derived table whose columns become correlated scalar subqueries; VALUES rows become a numbered cross join.</summary>
    string Apply(string left, TableReference right, bool cross, Scope sc, List<string> extraWhere)
    {
        switch (right)
        {
            case QueryDerivedTable qd when qd.QueryExpression is QuerySpecification qs:
                {
                    // Each select column of the applied query becomes its own scalar subquery,
                    // correlated to the outer row, so at most one right-hand row per outer row can
                    // appear here, while SQL Server's APPLY emits one output row for each row the
                    // right-hand query returns.
                    var src = new Source { Alias = qd.Alias?.Value, Subst = new(StringComparer.OrdinalIgnoreCase), Cols = new List<OutCol>() };
                    for (int i = 0; i < qs.SelectElements.Count; i++)
                    {
                        var sql = Spec(qs, sc, out var cols, null, i);
                        var name = qd.Columns.Count > i ? qd.Columns[i].Value : cols[0].Name;
                        src.Subst[name] = "(" + sql + ")";
                        src.Cols.Add(new OutCol(name, cols[0].Type));
                    }
                    bool aggregate = qs.GroupByClause == null && qs.SelectElements.All(e => e is SelectScalarExpression se && se.Expression is FunctionCall fc
                        && fc.FunctionName.Value.ToUpperInvariant() is "SUM" or "COUNT" or "MAX" or "MIN" or "AVG");
                    if (cross && !aggregate)
                    {
                        var probe = Spec(qs, sc, out _, null, 0);
                        extraWhere.Add("EXISTS (" + probe + ")");
                    }
                    sc.Sources.Add(src);
                    return left;
                }
            case InlineDerivedTable idt:
                {
                    var alias = idt.Alias?.Value ?? "__v";
                    var n = Id(alias + "__n");
                    var src = new Source { Alias = alias, Subst = new(StringComparer.OrdinalIgnoreCase), Cols = new List<OutCol>() };
                    for (int c = 0; c < idt.Columns.Count; c++)
                    {
                        var sb = new StringBuilder("(CASE " + n + ".n");
                        SqlType t = null;
                        for (int r = 0; r < idt.RowValues.Count; r++) { sb.Append($" WHEN {r + 1} THEN ").Append(X(idt.RowValues[r].ColumnValues[c], sc, out var rt)); t = SqlType.Max(t, rt); }
                        src.Subst[idt.Columns[c].Value] = sb.Append(" END)").ToString();
                        src.Cols.Add(new OutCol(idt.Columns[c].Value, t));
                    }
                    sc.Sources.Add(src);
                    return $"{left} CROSS JOIN ({string.Join(" UNION ALL ", Enumerable.Range(1, idt.RowValues.Count).Select(i => "SELECT " + i + " AS n"))}) AS {n}";
                }
        }
        throw Unsupported(right, "this form of APPLY");
    }

    // ------------------------------------------------------------------ DML
    public string Select(SelectStatement s, out List<OutCol> cols)
    {
        var prefix = Ctes(s.WithCtesAndXmlNamespaces);
        if (s.Into != null) throw new TsqlException(40000, "SELECT INTO is not supported by the SQL Server stand-in.");
        return prefix + Query(s.QueryExpression, null, out cols);
    }

    string Ctes(WithCtesAndXmlNamespaces w)
    {
        if (w == null || w.CommonTableExpressions.Count == 0) return "";
        var parts = new List<string>();
        foreach (var cte in w.CommonTableExpressions)
        {
            var q = Query(cte.QueryExpression, null, out var cols);
            if (cte.Columns.Count > 0) cols = cte.Columns.Select((c, i) => new OutCol(c.Value, i < cols.Count ? cols[i].Type : null)).ToList();
            S.Ctes[cte.ExpressionName.Value] = cols;
            parts.Add(Id(cte.ExpressionName.Value) + (cte.Columns.Count > 0 ? "(" + string.Join(", ", cte.Columns.Select(c => Id(c.Value))) + ")" : "") + " AS (" + q + ")");
        }
        return "WITH " + string.Join(", ", parts) + " ";
    }

    string Returning(OutputClause oc, TableInfo ti, string target, Scope sc, out List<OutCol> cols)
    {
        cols = null;
        if (oc == null) return "";
        outputTarget = target; outputTable = ti;
        try
        {
            cols = new List<OutCol>(); var items = new List<string>();
            foreach (var el in oc.SelectColumns)
            {
                if (el is SelectScalarExpression se)
                {
                    var x = X(se.Expression, sc, out var t);
                    var name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                    items.Add(x + (name.Length > 0 ? " AS " + Id(name) : "")); cols.Add(new OutCol(name, t));
                }
                else if (el is SelectStarExpression) { items.Add("*"); cols.AddRange(ti.Cols.Select(c => new OutCol(c.Name, c.Type))); }
                else throw Unsupported(el);
            }
            return " RETURNING " + string.Join(", ", items);
        }
        finally { outputTarget = null; outputTable = null; }
    }

    public string Insert(InsertStatement st, out List<OutCol> ret, out TableInfo ti)
    {
        var spec = st.InsertSpecification;
        var prefix = Ctes(st.WithCtesAndXmlNamespaces);
        if (spec.Target is not NamedTableReference nt) throw Unsupported(spec.Target, "INSERT into this target");
        if (spec.OutputIntoClause != null) throw Unsupported(spec.OutputIntoClause, "OUTPUT INTO");
        ti = RequireTable(nt.SchemaObject);
        var sc = new Scope(); sc.Sources.Add(new Source { Alias = ti.Name, Table = ti });
        var cols = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
                 : spec.InsertSource is ValuesInsertSource { IsDefaultValues: true } ? new List<string>()
                 : ti.Cols.Where(c => !c.Identity).Select(c => c.Name).ToList();
        int given = cols.Count;
        var defaults = ti.Cols.Where(c => c.DefaultSql != null && !c.Identity && !cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).ToList();
        cols = cols.Concat(defaults.Select(d => d.Name)).ToList();
        var types = new List<SqlType>();
        foreach (var c in cols)
        {
            var ci = ti.Find(c) ?? throw new TsqlException(207, $"Invalid column name '{c}'.");
            types.Add(ci.Type);
        }
        var sb = new StringBuilder(prefix + "INSERT INTO " + Id(ti.Name));
        string returning = Returning(spec.OutputClause, ti, "INSERTED", sc, out ret);
        switch (spec.InsertSource)
        {
            case ValuesInsertSource vs when vs.IsDefaultValues && defaults.Count == 0: sb.Append(" DEFAULT VALUES"); break;
            case ValuesInsertSource vs when vs.IsDefaultValues:
                sb.Append(" (").Append(string.Join(", ", cols.Select(Id))).Append(") VALUES (").Append(string.Join(", ", defaults.Select(d => d.DefaultSql))).Append(')');
                break;
            case ValuesInsertSource vs:
                {
                    sb.Append(" (").Append(string.Join(", ", cols.Select(Id))).Append(") VALUES ");
                    var rows = new List<string>();
                    foreach (var rv in vs.RowValues)
                    {
                        if (rv.ColumnValues.Count != given)
                            throw new TsqlException(rv.ColumnValues.Count > given ? 110 : 109,
                                $"There are {(rv.ColumnValues.Count > given ? "fewer" : "more")} columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15);
                        rows.Add("(" + string.Join(", ", rv.ColumnValues.Select((v, i) => Coerce(X(v, new Scope(), out var t), t, types[i])).Concat(defaults.Select(d => d.DefaultSql))) + ")");
                    }
                    sb.Append(string.Join(", ", rows));
                    break;
                }
            case SelectInsertSource ss:
                {
                    var q = Query(ss.Select, null, out var qc, types);
                    if (defaults.Count > 0) q = $"SELECT *, {string.Join(", ", defaults.Select(d => d.DefaultSql))} FROM ({q})";
                    sb.Append(" (").Append(string.Join(", ", cols.Select(Id))).Append(") ").Append(q);
                    break;
                }
            default: throw Unsupported(spec.InsertSource, "INSERT ... EXEC");
        }
        return sb.Append(returning).ToString();
    }

    /// <summary>The alias/table that a DML target names, resolved against its FROM clause.</summary>
    (TableInfo ti, string alias) Target(TableReference target, FromClause from)
    {
        if (target is not NamedTableReference nt) throw Unsupported(target, "this DML target");
        var name = nt.SchemaObject.BaseIdentifier.Value;
        if (from != null && nt.SchemaObject.SchemaIdentifier == null)
        {
            NamedTableReference found = null;
            void Walk(TableReference tr)
            {
                switch (tr)
                {
                    case NamedTableReference n when found == null:
                        if ((n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value).Equals(name, StringComparison.OrdinalIgnoreCase)) found = n; break;
                    case JoinTableReference j: Walk(j.FirstTableReference); Walk(j.SecondTableReference); break;
                    case JoinParenthesisTableReference p: Walk(p.Join); break;
                }
            }
            foreach (var tr in from.TableReferences) Walk(tr);
            if (found != null) return (RequireTable(found.SchemaObject), found.Alias?.Value ?? found.SchemaObject.BaseIdentifier.Value);
        }
        return (RequireTable(nt.SchemaObject), null);
    }

    public string Update(UpdateStatement st, out List<OutCol> ret, out TableInfo ti)
    {
        var spec = st.UpdateSpecification;
        var prefix = Ctes(st.WithCtesAndXmlNamespaces);
        if (spec.OutputIntoClause != null) throw Unsupported(spec.OutputIntoClause, "OUTPUT INTO");
        var (t, alias) = Target(spec.Target, spec.FromClause);
        ti = t;
        var sets = new List<(string col, ScalarExpression val, AssignmentKind kind, SqlType type)>();
        foreach (var sc0 in spec.SetClauses)
        {
            if (sc0 is not AssignmentSetClause a || a.Column == null) throw Unsupported(sc0, "this SET clause");
            var col = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var ci = ti.Find(col) ?? throw new TsqlException(207, $"Invalid column name '{col}'.");
            sets.Add((ci.Name, a.NewValue, a.AssignmentKind, ci.Type));
        }
        string SetExpr((string col, ScalarExpression val, AssignmentKind kind, SqlType type) s, Scope sc)
        {
            var v = X(s.val, sc, out var vt);
            if (s.kind != AssignmentKind.Equals)
            {
                var op = s.kind switch { AssignmentKind.AddEquals => "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", AssignmentKind.ModEquals => "%", _ => "+" };
                v = op == "+" ? $"tsql_add({Id(s.col)}, {v})" : $"({Id(s.col)} {op} {v})";
                vt = s.type;
            }
            return Id(s.col) + " = " + Coerce(v, vt, s.type);
        }
        var sb = new StringBuilder(prefix + "UPDATE " + Id(ti.Name));
        string returning;
        bool simpleFrom = spec.FromClause == null || (spec.FromClause.TableReferences.Count == 1 && IsTargetOnly(spec.FromClause.TableReferences[0], alias ?? ti.Name));
        if (simpleFrom)
        {
            var sc = new Scope(); var extra = new List<string>();
            if (spec.FromClause != null) TableRef(spec.FromClause.TableReferences[0], sc, extra);
            else sc.Sources.Add(new Source { Alias = alias ?? ti.Name, Table = ti });
            if (alias != null && !alias.Equals(ti.Name, StringComparison.OrdinalIgnoreCase)) sb.Append(" AS ").Append(Id(alias));
            sb.Append(" SET ").Append(string.Join(", ", sets.Select(s => SetExpr(s, sc))));
            var where = new List<string>(extra);
            if (spec.WhereClause?.SearchCondition != null) where.Insert(0, B(spec.WhereClause.SearchCondition, sc));
            if (spec.TopRowFilter != null) where.Add($"rowid IN (SELECT rowid FROM {Id(ti.Name)}{(alias != null ? " AS " + Id(alias) : "")}{(where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")} LIMIT {X(spec.TopRowFilter.Expression, sc, out _)})");
            if (where.Count > 0) sb.Append(" WHERE ").Append(spec.TopRowFilter != null ? where[^1] : string.Join(" AND ", where));
            returning = Returning(spec.OutputClause, ti, "INSERTED", sc, out ret);
        }
        else
        {
            // general form: correlated subqueries over the whole FROM, matched on the target's rowid
            var tgt = alias ?? ti.Name;
            var sc = new Scope(); var extra = new List<string>();
            var from = string.Join(", ", spec.FromClause.TableReferences.Select(tr => TableRef(tr, sc, extra)));
            if (alias == null) { sc.Sources.Insert(0, new Source { Alias = ti.Name, Table = ti }); from = Id(ti.Name) + ", " + from; }
            var where = new List<string>(extra);
            if (spec.WhereClause?.SearchCondition != null) where.Insert(0, B(spec.WhereClause.SearchCondition, sc));
            var w = where.Count > 0 ? " AND " + string.Join(" AND ", where) : "";
            sb.Append(" AS \"__u\" SET ");
            sb.Append(string.Join(", ", sets.Select(s =>
            {
                var e = SetExpr(s, sc); var eq = e.IndexOf(" = ", StringComparison.Ordinal);
                return e[..eq] + $" = (SELECT {e[(eq + 3)..]} FROM {from} WHERE {Id(tgt)}.rowid = \"__u\".rowid{w} LIMIT 1)";
            })));
            sb.Append($" WHERE \"__u\".rowid IN (SELECT {Id(tgt)}.rowid FROM {from}{(where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")}{(spec.TopRowFilter != null ? " LIMIT " + X(spec.TopRowFilter.Expression, sc, out _) : "")})");
            var rsc = new Scope(); rsc.Sources.Add(new Source { Alias = "__u", Table = ti });
            returning = Returning(spec.OutputClause, ti, "INSERTED", rsc, out ret);
        }
        return sb.Append(returning).ToString();
    }

    static bool IsTargetOnly(TableReference tr, string target) => tr switch
    {
        NamedTableReference n => (n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value).Equals(target, StringComparison.OrdinalIgnoreCase),
        UnqualifiedJoin u when u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin => IsTargetOnly(u.FirstTableReference, target),
        _ => false
    };

    public string Delete(DeleteStatement st, out List<OutCol> ret, out TableInfo ti)
    {
        var spec = st.DeleteSpecification;
        var prefix = Ctes(st.WithCtesAndXmlNamespaces);
        var (t, alias) = Target(spec.Target, spec.FromClause);
        ti = t;
        var sc = new Scope(); var extra = new List<string>();
        var sb = new StringBuilder(prefix + "DELETE FROM " + Id(ti.Name));
        if (spec.FromClause == null)
        {
            sc.Sources.Add(new Source { Alias = ti.Name, Table = ti });
            var where = spec.WhereClause?.SearchCondition != null ? B(spec.WhereClause.SearchCondition, sc) : null;
            if (spec.TopRowFilter != null) where = $"rowid IN (SELECT rowid FROM {Id(ti.Name)}{(where != null ? " WHERE " + where : "")} LIMIT {X(spec.TopRowFilter.Expression, sc, out _)})";
            if (where != null) sb.Append(" WHERE ").Append(where);
        }
        else
        {
            var tgt = alias ?? ti.Name;
            var from = string.Join(", ", spec.FromClause.TableReferences.Select(tr => TableRef(tr, sc, extra)));
            if (alias == null) { sc.Sources.Insert(0, new Source { Alias = ti.Name, Table = ti }); from = Id(ti.Name) + ", " + from; }
            var where = new List<string>(extra);
            if (spec.WhereClause?.SearchCondition != null) where.Insert(0, B(spec.WhereClause.SearchCondition, sc));
            sb.Append($" WHERE rowid IN (SELECT {Id(tgt)}.rowid FROM {from}{(where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")}{(spec.TopRowFilter != null ? " LIMIT " + X(spec.TopRowFilter.Expression, sc, out _) : "")})");
        }
        var rsc = new Scope(); rsc.Sources.Add(new Source { Alias = ti.Name, Table = ti });
        return sb.Append(Returning(spec.OutputClause, ti, "DELETED", rsc, out ret)).ToString();
    }

    // ------------------------------------------------------------------ DDL
    /// <summary>Column DDL for SQLite plus the T-SQL type recorded in the side table.</summary>
    public string ColumnDdl(ColumnDefinition cd, TableDefinition table, out ColInfo info, bool forAlter = false)
    {
        var name = cd.ColumnIdentifier.Value;
        if (cd.ComputedColumnExpression != null)
        {
            var x = X(cd.ComputedColumnExpression, new Scope(), out var ct);
            info = new ColInfo { Name = name, Type = ct ?? SqlType.NVarChar, Nullable = true };
            return $"{Id(name)} {(ct ?? SqlType.NVarChar).ToString().Replace("(max)", "(-1)")} GENERATED ALWAYS AS ({x}) VIRTUAL";
        }
        var t = DataType(cd.DataType);
        bool notNull = cd.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable);
        bool pk = cd.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey);
        bool unique = cd.Constraints.OfType<UniqueConstraintDefinition>().Any(u => !u.IsPrimaryKey);
        info = new ColInfo { Name = name, Type = t, Nullable = !notNull && !pk && cd.IdentityOptions == null, Identity = cd.IdentityOptions != null };
        var sb = new StringBuilder(Id(name));
        // Identity seed and increment are ignored here: the column becomes SQLite's AUTOINCREMENT
        // rowid, counting up from 1 in steps of 1, while SQL Server starts at the given seed and
        // steps by the given increment.
        if (cd.IdentityOptions != null && !forAlter) { sb.Append(" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL"); return sb.ToString(); }
        sb.Append(' ').Append(t.ToString().Replace("(max)", "(-1)"));
        // In ALTER mode NOT NULL is dropped unless a default is given, and PRIMARY KEY and UNIQUE
        // are dropped entirely, so none of these is enforced on an added column here, while SQL
        // Server enforces them.
        if (notNull && !(forAlter && cd.DefaultConstraint == null)) sb.Append(" NOT NULL");
        if (pk && !forAlter) sb.Append(" PRIMARY KEY");
        if (unique && !forAlter) sb.Append(" UNIQUE");
        if (cd.DefaultConstraint != null)
        {
            var d = X(cd.DefaultConstraint.Expression, new Scope(), out var dt);
            if (d.Contains("tsql_getdate()")) d = t.Kind == K.Date ? "(date('now','localtime'))" : "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
            else if (dt != null && (t.IsDate || t.IsNumeric) && dt.IsString && cd.DefaultConstraint.Expression is StringLiteral or ParenthesisExpression)
            {
                try { d = SqliteLiteral(Conv.To(S.Eval(d), t, null, dt)); } catch (TsqlException) { }
            }
            sb.Append(" DEFAULT (").Append(d).Append(')');
        }
        if (t.IsString) sb.Append(" COLLATE TSQL");
        return sb.ToString();
    }

    public static string SqliteLiteral(object v) => v switch
    {
        null or DBNull => "NULL", long l => l.ToString(), double d => d.ToString("R", Conv.Inv), string s => Lit(s),
        byte[] b => "X'" + Convert.ToHexString(b) + "'", _ => Lit(Convert.ToString(v, Conv.Inv))
    };

    public string CreateTable(CreateTableStatement ct, out List<ColInfo> cols, out string name)
    {
        name = TableName(ct.SchemaObjectName);
        if (S.Cat.Table(S.Conn, name) != null) throw new TsqlException(2714, $"There is already an object named '{ct.SchemaObjectName.BaseIdentifier.Value}' in the database.");
        cols = new List<ColInfo>();
        var parts = new List<string>();
        var def = ct.Definition;
        string identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null)?.ColumnIdentifier.Value;
        foreach (var cd in def.ColumnDefinitions)
        {
            var ddl = ColumnDdl(cd, def, out var info);
            // The identity column takes SQLite's single PRIMARY KEY, so a column-level PRIMARY KEY
            // on any other column is removed and that column's values are not kept unique here,
            // unlike in SQL Server.
            if (identity != null && info.Name != identity) ddl = ddl.Replace(" PRIMARY KEY", "");
            parts.Add(ddl); cols.Add(info);
        }
        foreach (var tc in def.TableConstraints)
        {
            switch (tc)
            {
                case UniqueConstraintDefinition u:
                    {
                        var names = u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                        foreach (var n in names) { var ci = cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)); if (ci != null && u.IsPrimaryKey) ci.Nullable = false; }
                        if (identity != null && names.Count == 1 && names[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) break;
                        parts.Add((u.IsPrimaryKey && identity == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", names.Select(Id)) + ")");
                        break;
                    }
                // Foreign key, check and table-level default constraints are accepted and
                // discarded here, so none is checked or applied, while SQL Server enforces the
                // first two and applies the default.
                case DefaultConstraintDefinition: case ForeignKeyConstraintDefinition: case CheckConstraintDefinition: break;
                default: throw Unsupported(tc);
            }
        }
        var sql = $"CREATE TABLE {Id(name)} ({string.Join(", ", parts)})";
        // rowversion / timestamp: SQL Server gives the row a new database-wide value on each INSERT and UPDATE
        foreach (var cd in def.ColumnDefinitions.Where(c => c.DataType is SqlDataTypeReference { SqlDataTypeOption: SqlDataTypeOption.Timestamp or SqlDataTypeOption.Rowversion }
                                                         || c.DataType is UserDataTypeReference u && u.Name.BaseIdentifier.Value.Equals("rowversion", StringComparison.OrdinalIgnoreCase)))
        {
            var col = Id(cd.ColumnIdentifier.Value);
            var set = $"BEGIN UPDATE {Id(name)} SET {col} = tsql_rowversion() WHERE rowid = NEW.rowid; END";
            sql += $"; CREATE TRIGGER {Id("__rowversion_" + name + "_" + cd.ColumnIdentifier.Value + "_i")} AFTER INSERT ON {Id(name)} FOR EACH ROW {set}";
            sql += $"; CREATE TRIGGER {Id("__rowversion_" + name + "_" + cd.ColumnIdentifier.Value + "_u")} AFTER UPDATE ON {Id(name)} FOR EACH ROW WHEN NEW.{col} IS OLD.{col} {set}";
        }
        foreach (var ix in def.Indexes)
            sql += $"; CREATE {(ix.Unique ? "UNIQUE " : "")}INDEX {Id(ix.Name.Value)} ON {Id(name)} ({string.Join(", ", ix.Columns.Select(c => Id(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")))})";
        return sql;
    }
}
