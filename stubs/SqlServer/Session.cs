// Stands in for Microsoft SQL Server: one client session; runs T-SQL batches (control flow interpreted here, statements through the emitter on SQLite).
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Var { public SqlType Type; public object Value; public Var(SqlType t, object v) { Type = t; Value = v; } }

sealed class Session : IDisposable
{
    public int Spid; public string User = "sa", Host = "", App = "";
    public string Database, LoginDatabase;
    public Catalog Cat; public SqliteConnection Conn;
    public bool InTransaction; public long TranId; static long tranCounter;
    public bool NoCount;
    public int LastError; public string LastErrorMessage = "";
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, List<OutCol>> Ctes = new(StringComparer.OrdinalIgnoreCase);
    TokenWriter W;
    static readonly ConcurrentDictionary<string, TSqlScript> ParseCache = new();
    public static bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

    public Var FindVar(string name) => Vars.TryGetValue(name, out var v) ? v : null;
    public List<OutCol> FindCte(string name) => Ctes.TryGetValue(name, out var c) ? c : null;

    public void Use(string db)
    {
        var cat = Server.Get(db);
        if (Cat == cat && Conn != null) return;
        // USE inside an open transaction fails here with error 3902, while SQL Server lets a
        // transaction switch its database context.
        if (InTransaction) throw new TsqlException(3902, "Cannot switch database inside a transaction in the SQL Server stand-in.");
        if (Conn != own) throw new TsqlException(1222, "Lock request time out period exceeded.");
        var conn = cat.Open();
        own?.Dispose();
        own = Conn = conn; Cat = cat; Database = cat.Name;
    }

    public void Dispose() { if (Cat?.Writer == this) Cat.Writer = null; var c = own; if (c != null) lock (c) try { c.Dispose(); } catch { } own = Conn = null; }

    SqliteConnection own;

    /// <summary>
    /// Runs a batch. SQLite admits one writer a file, while SQL Server lets another session write rows that an open
    /// transaction has not locked: while another session of this catalog holds its transaction, the batch runs on that
    /// session's connection, inside its transaction (it then sees that transaction's rows, and shares its outcome).
    /// </summary>
    public void Locked(Action a)
    {
        var writer = Cat?.Writer;
        var conn = writer != null && writer != this && !InTransaction ? writer.own ?? own : own;
        if (conn == null) { a(); return; }
        lock (conn)
        {
            Conn = conn;
            try { a(); } finally { Conn = own; }
        }
    }

    // ------------------------------------------------------------------ transactions
    public void Begin()
    {
        // A nested BEGIN TRANSACTION is a no-op here, so the first COMMIT ends the whole
        // transaction; SQL Server counts nesting in @@TRANCOUNT and commits only at the outermost
        // COMMIT.
        if (InTransaction) return;
        if (Conn != own) throw new TsqlException(1222, "Lock request time out period exceeded.");
        lock (own) Exec("BEGIN IMMEDIATE");
        InTransaction = true; TranId = Interlocked.Increment(ref tranCounter); Cat.Writer = this;
    }
    public void Commit()
    {
        if (!InTransaction) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        InTransaction = false; if (Cat.Writer == this) Cat.Writer = null;
        lock (own) Exec("COMMIT");
    }
    public void Rollback()
    {
        if (!InTransaction) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        InTransaction = false; if (Cat.Writer == this) Cat.Writer = null;
        lock (own) try { Exec("ROLLBACK"); } catch (SqliteException) { }
        Cat.Invalidate();
    }
    void Exec(string sql) { using var c = Conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    /// <summary>sp_reset_connection: what a pooled connection gets back before reuse.</summary>
    public void Reset(TokenWriter w)
    {
        if (InTransaction) { try { Rollback(); } catch { } }
        NoCount = false; LastError = 0;
        if (!Database.Equals(LoginDatabase, StringComparison.OrdinalIgnoreCase))
        {
            var old = Database;
            try { Use(LoginDatabase); w.EnvChange(1, Database, old); } catch (TsqlException) { }
        }
    }

    // ------------------------------------------------------------------ batches
    public void Run(string sql, Dictionary<string, Var> parameters, TokenWriter w)
    {
        W = w;
        if (Trace) Console.Error.WriteLine($"[{Spid}] {(parameters?.Count > 0 ? "rpc" : "sql")}: {sql}");
        if (!ParseCache.TryGetValue(sql, out var script))
        {
            var parser = new TSql160Parser(true);
            var frag = parser.Parse(new StringReader(sql), out var errors);
            if (errors.Count > 0)
            {
                var e = errors[0];
                var near = NearToken(sql, e.Offset);
                // Every parse error is reported as error 102 here, whereas SQL Server also uses
                // other numbers, such as 156 for a misplaced keyword.
                Fail(new TsqlException(102, near.Length > 0 ? $"Incorrect syntax near '{near}'." : e.Message, 15), sql, null);
                return;
            }
            script = (TSqlScript)frag;
            if (ParseCache.Count > 3000) ParseCache.Clear();
            ParseCache[sql] = script;
        }
        foreach (var batch in script.Batches)
        {
            Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            if (parameters != null) foreach (var kv in parameters) Vars[kv.Key] = new Var(kv.Value.Type, kv.Value.Value);
            try
            {
                // Any error from a statement ends the rest of the batch here; for many errors,
                // such as a key violation, SQL Server ends only that statement and goes on with
                // the next.
                foreach (var st in batch.Statements) if (Statement(st) != Flow.Next) break;
            }
            catch (TsqlException e) { Fail(e, sql, null); }
            catch (SqliteException e) { Fail(Map(e, ""), sql, null); }
        }
    }

    static string NearToken(string sql, int offset)
    {
        if (offset < 0 || offset >= sql.Length) return "";
        var m = Regex.Match(sql[offset..], @"^\s*(\w+|'[^']*'?|.)");
        return m.Success ? m.Groups[1].Value : "";
    }

    void Fail(TsqlException e, string tsql, string translated)
    {
        LastError = e.Number; LastErrorMessage = e.Message;
        if (e.Class > 10) Console.Error.WriteLine($"[{Spid}] error {e.Number}: {e.Message}\n    T-SQL: {Short(tsql)}{(translated != null ? "\n    SQLite: " + Short(translated) : "")}");
        W.Error(e.Number, e.State, e.Class, e.Message);
    }
    static string Short(string s) => s == null ? "" : (s.Length > 2000 ? s[..2000] + "…" : s).Replace('\n', ' ').Replace('\r', ' ');

    enum Flow { Next, Return, Break, Continue }

    Flow Statements(IEnumerable<TSqlStatement> list)
    {
        foreach (var st in list) { var f = Statement(st); if (f != Flow.Next) return f; }
        return Flow.Next;
    }

    Flow Statement(TSqlStatement st)
    {
        Ctes.Clear();
        var em = new Emitter(this);
        switch (st)
        {
            case SelectStatement s:
                {
                    var sql = em.Select(s, out var cols);
                    bool assign = s.QueryExpression is QuerySpecification qs && qs.SelectElements.All(e => e is SelectSetVariable);
                    if (assign)
                    {
                        var qs2 = (QuerySpecification)s.QueryExpression;
                        Query(em, sql, null, rows =>
                        {
                            if (rows.Count == 0) return;
                            var last = rows[^1];
                            for (int i = 0; i < qs2.SelectElements.Count; i++)
                            {
                                var sv = (SelectSetVariable)qs2.SelectElements[i];
                                var v = FindVar(sv.Variable.Name);
                                v.Value = Conv.To(last[i], v.Type);
                            }
                        });
                        return Flow.Next;
                    }
                    Query(em, sql, cols, null);
                    W.Done(TokenWriter.Select, 0);
                    return Flow.Next;
                }
            case InsertStatement ins: { var sql = em.Insert(ins, out var ret, out _); Dml(em, sql, ret, TokenWriter.Insert); return Flow.Next; }
            case UpdateStatement up: { var sql = em.Update(up, out var ret, out _); Dml(em, sql, ret, TokenWriter.Update); return Flow.Next; }
            case DeleteStatement del: { var sql = em.Delete(del, out var ret, out _); Dml(em, sql, ret, TokenWriter.Delete); return Flow.Next; }
            case IfStatement ifs:
                {
                    var cond = em.B(ifs.Predicate, new Scope());
                    bool yes = Convert.ToInt64(Scalar(em, $"SELECT CASE WHEN {cond} THEN 1 ELSE 0 END") ?? 0L) == 1;
                    if (yes) return Statement(ifs.ThenStatement);
                    return ifs.ElseStatement != null ? Statement(ifs.ElseStatement) : Flow.Next;
                }
            case BeginEndBlockStatement be: return Statements(be.StatementList.Statements);
            case WhileStatement ws:
                {
                    // The loop quietly stops after ten million passes here; SQL Server sets no
                    // such limit on WHILE.
                    for (int guard = 0; guard < 10_000_000; guard++)
                    {
                        var e2 = new Emitter(this);
                        var cond = e2.B(ws.Predicate, new Scope());
                        if (Convert.ToInt64(Scalar(e2, $"SELECT CASE WHEN {cond} THEN 1 ELSE 0 END") ?? 0L) != 1) break;
                        var f = Statement(ws.Statement);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Next;
                }
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case ReturnStatement: return Flow.Return;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var t = em.DataType(d.DataType);
                    object val = null;
                    if (d.Value != null) { var e2 = new Emitter(this); var x = e2.X(d.Value, new Scope(), out var xt); val = Conv.To(Scalar(e2, "SELECT " + x), t, null, xt); }
                    Vars[d.VariableName.Value] = new Var(t, val);
                }
                return Flow.Next;
            case SetVariableStatement sv:
                {
                    var v = FindVar(sv.Variable.Name) ?? throw new TsqlException(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
                    var x = em.X(sv.Expression, new Scope(), out var xt);
                    var val = Scalar(em, "SELECT " + x);
                    // Only += and -= combine with the old value here; other compound operators
                    // such as *= or /= store the right-hand value alone, while SQL Server applies
                    // the operator.
                    if (sv.AssignmentKind == AssignmentKind.AddEquals) val = Functions.Add(v.Value, val);
                    else if (sv.AssignmentKind == AssignmentKind.SubtractEquals) val = Conv.ToDouble(v.Value) - Conv.ToDouble(val);
                    v.Value = Conv.To(val, v.Type, null, xt);
                    return Flow.Next;
                }
            case ExecuteStatement ex: Execute(ex, em); return Flow.Next;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
                return Flow.Next;
            // These SET options and maintenance statements have no effect here; in SQL Server, for
            // example, SET ROWCOUNT limits the rows a statement touches.
            case SetCommandStatement: case SetTransactionIsolationLevelStatement: case SetIdentityInsertStatement: case SetRowCountStatement:
            case SetTextSizeStatement: case SetStatisticsStatement: case UpdateStatisticsStatement: case AlterIndexStatement: case CheckpointStatement:
            case DbccStatement: case SetErrorLevelStatement: case SetOnOffStatement:
                return Flow.Next;
            // WAITFOR returns at once, and database, login, user, schema and permission statements
            // change nothing here, unlike in SQL Server.
            case WaitForStatement: case AlterDatabaseStatement: case SecurityStatement: case CreateLoginStatement: case CreateUserStatement: case CreateSchemaStatement:
            case AlterAuthorizationStatement:
                return Flow.Next;
            case RaiseErrorStatement re: RaiseError(re, em); return Flow.Next;
            case ThrowStatement th:
                {
                    // A THROW with no arguments rethrows the last error number, or 50000, even
                    // outside CATCH here, where SQL Server raises an error instead.
                    if (th.ErrorNumber == null) throw new TsqlException(LastError == 0 ? 50000 : LastError, LastErrorMessage);
                    int n = Convert.ToInt32(Scalar(em, "SELECT " + em.X(th.ErrorNumber, new Scope(), out _)));
                    var msg = Conv.ToText(Scalar(em, "SELECT " + em.X(th.Message, new Scope(), out _)), null, null);
                    // The state argument of THROW is ignored and always 1 here, whereas SQL Server
                    // reports the given state.
                    throw new TsqlException(n, msg, 16, 1);
                }
            case PrintStatement pr:
                W.Info(0, Conv.ToText(Scalar(em, "SELECT " + em.X(pr.Expression, new Scope(), out var pt)), pt, null) ?? "");
                return Flow.Next;
            case TryCatchStatement tc:
                {
                    bool caught = false;
                    tryDepth++;
                    try { return Statements(tc.TryStatements.Statements); }
                    catch (TsqlException e) when (e.Class < 20)
                    {
                        tryDepth--; caught = true;
                        LastError = e.Number; LastErrorMessage = e.Message;
                        return Statements(tc.CatchStatements.Statements);
                    }
                    finally { if (!caught) tryDepth--; }
                }
            case BeginTransactionStatement: Begin(); W.EnvChangeTran(8, TranId); return Flow.Next;
            case CommitTransactionStatement: { var id = TranId; Commit(); W.EnvChangeTran(9, id); return Flow.Next; }
            case RollbackTransactionStatement: { var id = TranId; Rollback(); W.EnvChangeTran(10, id); return Flow.Next; }
            // SAVE TRANSACTION sets no savepoint here, so a later ROLLBACK undoes the whole
            // transaction, while SQL Server can roll back to the named savepoint.
            case SaveTransactionStatement: return Flow.Next;
            case UseStatement us:
                {
                    var old = Database;
                    Use(us.DatabaseName.Value);
                    W.EnvChange(1, Database, old);
                    W.Info(5701, $"Changed database context to '{Database}'.");
                    return Flow.Next;
                }
            case CreateDatabaseStatement cd: Server.Create(cd.DatabaseName.Value); return Flow.Next;
            case BackupDatabaseStatement bk: Backup(bk, em); return Flow.Next;
            case CreateTableStatement ct:
                {
                    var sql = em.CreateTable(ct, out var cols, out var name);
                    Run(em, sql);
                    Cat.SaveColumns(Conn, name, cols, true);
                    return Flow.Next;
                }
            case AlterTableAddTableElementStatement at: AlterAdd(at, em); return Flow.Next;
            case AlterTableAlterColumnStatement ac:
                {
                    var ti = Cat.Table(Conn, em.TableName(ac.SchemaObjectName)) ?? throw new TsqlException(4902, $"Cannot find the object \"{ac.SchemaObjectName.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");
                    var ci = ti.Find(ac.ColumnIdentifier.Value) ?? throw new TsqlException(4924, $"ALTER TABLE ALTER COLUMN failed because column '{ac.ColumnIdentifier.Value}' does not exist in table '{ti.Name}'.");
                    // Only the new type is recorded in the side table; the SQLite column, its
                    // stored values and any NULL or NOT NULL change stay as they were, whereas SQL
                    // Server converts the data and applies the nullability.
                    if (ac.DataType != null)
                    {
                        var t = em.DataType(ac.DataType);
                        EnsureSide(ti);
                        Cat.SaveColumns(Conn, ti.Name, new[] { new ColInfo { Name = ci.Name, Type = t, Nullable = ci.Nullable, Identity = ci.Identity } }, false);
                    }
                    return Flow.Next;
                }
            case AlterTableDropTableElementStatement ad:
                {
                    var ti = Cat.Table(Conn, em.TableName(ad.SchemaObjectName)) ?? throw new TsqlException(4902, $"Cannot find the object \"{ad.SchemaObjectName.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");
                    foreach (var el in ad.AlterTableDropTableElements)
                    {
                        if (el.TableElementType != TableElementType.Column) continue;
                        if (ti.Find(el.Name.Value) == null) { if (el.IsIfExists) continue; throw new TsqlException(4924, $"ALTER TABLE DROP COLUMN failed because column '{el.Name.Value}' does not exist in table '{ti.Name}'."); }
                        Run(em, $"ALTER TABLE {Emitter.Id(ti.Name)} DROP COLUMN {Emitter.Id(el.Name.Value)}");
                        using var c = Conn.CreateCommand();
                        c.CommandText = "DELETE FROM main.__tsql_columns WHERE table_name = $t AND column_name = $c";
                        c.Parameters.AddWithValue("$t", ti.Name); c.Parameters.AddWithValue("$c", el.Name.Value);
                        c.ExecuteNonQuery();
                    }
                    Cat.Invalidate();
                    return Flow.Next;
                }
            case AlterTableStatement: return Flow.Next;   // constraints, triggers, check options: nothing to do on SQLite
            case CreateIndexStatement ci:
                {
                    var ti = Cat.Table(Conn, em.TableName(ci.OnName)) ?? throw new TsqlException(1088, $"Cannot find the object \"{ci.OnName.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");
                    foreach (var c in ci.Columns)
                    {
                        var cn = c.Column.MultiPartIdentifier.Identifiers[^1].Value;
                        if (ti.Find(cn) == null) throw new TsqlException(1911, $"Column name '{cn}' does not exist in the target table or view.");
                    }
                    // Index names are checked across the whole database here, so a name already
                    // used on another table fails with 1913; SQL Server needs index names unique
                    // only within a table.
                    var exists = Scalar(em, $"SELECT 1 FROM main.sqlite_master WHERE type = 'index' AND name = {Emitter.Lit(ci.Name.Value)} COLLATE NOCASE");
                    if (exists != null) throw new TsqlException(1913, $"The operation failed because an index or statistics with name '{ci.Name.Value}' already exists on table '{ti.Name}'.");
                    var cols = string.Join(", ", ci.Columns.Select(c => Emitter.Id(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
                    Run(em, $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {Emitter.Id(ci.Name.Value)} ON {Emitter.Id(ti.Name)} ({cols})");
                    return Flow.Next;
                }
            case DropIndexStatement di:
                foreach (var c in di.DropIndexClauses)
                    if (c is DropIndexClause dc) Run(em, $"DROP INDEX {(di.IsIfExists ? "IF EXISTS " : "")}{Emitter.Id(dc.Index.Value)}");
                    else if (c is BackwardsCompatibleDropIndexClause bc) Run(em, $"DROP INDEX {Emitter.Id(bc.Index.BaseIdentifier.Value)}");
                return Flow.Next;
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    var name = em.TableName(o);
                    var ti = Cat.Table(Conn, name);
                    if (ti == null) { if (dt.IsIfExists) continue; throw new TsqlException(3701, $"Cannot drop the table '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission."); }
                    Run(em, $"DROP TABLE {Emitter.Id(ti.Name)}");
                    using var c = Conn.CreateCommand();
                    c.CommandText = "DELETE FROM main.__tsql_columns WHERE table_name = $t"; c.Parameters.AddWithValue("$t", ti.Name); c.ExecuteNonQuery();
                    Cat.Invalidate();
                }
                return Flow.Next;
            case DropViewStatement dvw:
                foreach (var o in dvw.Objects) Run(em, $"DROP VIEW {(dvw.IsIfExists ? "IF EXISTS " : "")}{Emitter.Id(o.BaseIdentifier.Value)}");
                Cat.Invalidate();
                return Flow.Next;
            case TruncateTableStatement tt:
                {
                    var ti = Cat.Table(Conn, em.TableName(tt.TableName)) ?? throw new TsqlException(4701, $"Cannot find the object \"{tt.TableName.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");
                    Run(em, $"DELETE FROM {Emitter.Id(ti.Name)}");
                    try { Run(em, $"DELETE FROM sqlite_sequence WHERE name = {Emitter.Lit(ti.Name)}"); } catch (TsqlException) { }
                    return Flow.Next;
                }
            case ViewStatementBody cv:
                {
                    var sql = em.Select(cv.SelectStatement, out var cols);
                    var name = cv.SchemaObjectName.BaseIdentifier.Value;
                    if (cv is CreateOrAlterViewStatement || cv is AlterViewStatement) Run(em, $"DROP VIEW IF EXISTS {Emitter.Id(name)}");
                    var colList = cv.Columns.Count > 0 ? "(" + string.Join(", ", cv.Columns.Select(c => Emitter.Id(c.Value))) + ")" : "";
                    Run(em, $"CREATE VIEW {Emitter.Id(name)}{colList} AS {sql}");
                    var names = cv.Columns.Count > 0 ? cv.Columns.Select(c => c.Value).ToList() : cols.Select(c => c.Name).ToList();
                    Cat.SaveColumns(Conn, name, names.Select((n, i) => new ColInfo { Name = n, Type = i < cols.Count ? cols[i].Type : null }), true);
                    return Flow.Next;
                }
            // SQL Server fires an AFTER trigger once per statement with every affected row in
            // inserted and deleted; here it becomes a per-row SQLite trigger. INSTEAD OF triggers
            // fall through to the case below and are ignored.
            case CreateTriggerStatement tg when tg.TriggerType != TriggerType.InsteadOf:
                {
                    // one SQLite trigger FOR EACH ROW per action; INSERTED/DELETED become the row NEW/OLD
                    em.TriggerTable = Cat.Table(Conn, em.TableName(tg.TriggerObject.Name)) ?? throw new TsqlException(8197, $"The object '{tg.TriggerObject.Name.BaseIdentifier.Value}' does not exist or is invalid for this operation.");
                    IEnumerable<TSqlStatement> Flat(IEnumerable<TSqlStatement> l) => l.SelectMany(x => x is BeginEndBlockStatement b ? Flat(b.StatementList.Statements) : x is PredicateSetStatement ? new TSqlStatement[0] : new[] { x });
                    var body = string.Concat(Flat(tg.StatementList.Statements).Select(x => (x switch
                    {
                        InsertStatement i => em.Insert(i, out _, out _), UpdateStatement u => em.Update(u, out _, out _), DeleteStatement d => em.Delete(d, out _, out _),
                        _ => throw new TsqlException(40000, $"The SQL Server stand-in does not support {x.GetType().Name} in a trigger.")
                    }) + "; "));
                    foreach (var a in tg.TriggerActions)
                        Run(em, $"CREATE TRIGGER {Emitter.Id(tg.Name.BaseIdentifier.Value + "_" + a.TriggerActionType)} AFTER {a.TriggerActionType.ToString().ToUpperInvariant()} ON {Emitter.Id(em.TriggerTable.Name)} FOR EACH ROW BEGIN {body}END");
                    return Flow.Next;
                }
            // Procedures, functions and triggers are not stored, so a later EXEC of such a
            // procedure fails with 2812, unlike in SQL Server.
            case ProcedureStatementBodyBase: case TriggerStatementBody: case DropProcedureStatement: case DropFunctionStatement: case DropTriggerStatement:
                Console.Error.WriteLine($"[{Spid}] ignored (no stored code in the stand-in): {st.GetType().Name}");
                return Flow.Next;
        }
        throw new TsqlException(40000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
    }

    // ------------------------------------------------------------------ running SQLite statements
    SqliteCommand Cmd(Emitter em, string sql)
    {
        var c = Conn.CreateCommand();
        c.CommandText = sql;
        if (Trace) Console.Error.WriteLine($"[{Spid}]   sqlite: {sql}");
        for (int i = 0; i < em.UsedVars.Count; i++)
        {
            var v = FindVar(em.UsedVars[i]);
            c.Parameters.AddWithValue("@v" + i, v?.Value ?? DBNull.Value);
        }
        if (em.UsesSysDatabases) Catalog.RefreshDatabases(Conn);
        return c;
    }

    TsqlException Map(SqliteException e, string sql)
    {
        var last = TsqlException.Last;
        if (last != null && e.Message.Contains(last.Message)) return last;
        var m = e.Message; Match x;
        if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(\S+)")).Success) return new TsqlException(208, $"Invalid object name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"no such column: ""?(?:[^.\s""']+\.)?([^\s""']+)")).Success) return new TsqlException(207, $"Invalid column name '{x.Groups[1].Value.Trim('"')}'.");
        if ((x = Regex.Match(m, @"ambiguous column name: (?:[^.\s]+\.)?(\S+)")).Success) return new TsqlException(209, $"Ambiguous column name '{x.Groups[1].Value}'.");
        // Every UNIQUE failure is reported as a PRIMARY KEY violation named PK_ plus the table,
        // while SQL Server names the real constraint and reports a unique index violation as error
        // 2601.
        if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            return new TsqlException(2627, $"Violation of PRIMARY KEY constraint 'PK_{x.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 14);
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new TsqlException(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{Database}.dbo.{x.Groups[1].Value}'; column does not allow nulls. {(sql.TrimStart().StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase) ? "UPDATE" : "INSERT")} fails.");
        // A busy or locked SQLite file is reported at once as lock time-out 1222, whereas SQL
        // Server by default waits for the lock with no time limit.
        if (e.SqliteErrorCode is 5 or 6) return new TsqlException(1222, "Lock request time out period exceeded.");
        if (m.Contains("has no column named")) { x = Regex.Match(m, @"has no column named (\S+)"); return new TsqlException(207, $"Invalid column name '{x.Groups[1].Value}'."); }
        if (m.Contains("already exists")) return new TsqlException(2714, "There is already an object with that name in the database. (" + m + ")");
        return new TsqlException(40000, "SQLite: " + m.Replace("SQLite Error 1: ", ""));
    }

    T Guard<T>(string sql, Func<T> f)
    {
        TsqlException.Last = null;
        try { return f(); }
        catch (SqliteException e)
        {
            var t = Map(e, sql);
            Console.Error.WriteLine($"[{Spid}] SQLite failed: {e.Message}\n    SQLite: {Short(sql)}");
            throw t;
        }
        catch (TsqlException) { throw; }
        catch (Exception e) when (e is InvalidOperationException or FormatException or OverflowException or InvalidCastException or ArgumentException)
        {
            Console.Error.WriteLine($"[{Spid}] failed: {e}\n    SQLite: {Short(sql)}");
            throw new TsqlException(40000, e.Message);
        }
    }

    void Run(Emitter em, string sql) => Guard(sql, () => { using var c = Cmd(em, sql); return c.ExecuteNonQuery(); });

    object Scalar(Emitter em, string sql) => Guard(sql, () =>
    {
        using var c = Cmd(em, sql);
        var v = c.ExecuteScalar();
        return v is DBNull ? null : v;
    });

    public object Eval(string sql) => Scalar(new Emitter(this), "SELECT " + sql);

    /// <summary>Runs a query; either hands the rows to a consumer or sends them as a result set.</summary>
    int Query(Emitter em, string sql, List<OutCol> cols, Action<List<object[]>> consume)
    {
        var (rows, names, decl) = Guard(sql, () =>
        {
            using var c = Cmd(em, sql);
            using var r = c.ExecuteReader();
            var n = r.FieldCount;
            var names = new string[n]; var decl = new string[n];
            for (int i = 0; i < n; i++) { names[i] = r.GetName(i); decl[i] = Decl(r, i); }
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) { var v = r.GetValue(i); row[i] = v is DBNull ? null : v; }
                rows.Add(row);
            }
            return (rows, names, decl);
        });
        if (consume != null) { consume(rows); return rows.Count; }
        SendRows(cols, names, decl, rows);
        return rows.Count;
    }

    static string Decl(SqliteDataReader r, int i)
    {
        try { return r.GetDataTypeName(i); } catch { return null; }
    }

    void SendRows(List<OutCol> cols, string[] names, string[] decl, List<object[]> rows)
    {
        int n = names.Length;
        var meta = new List<OutCol>();
        for (int i = 0; i < n; i++)
        {
            var name = cols != null && cols.Count == n ? cols[i].Name : names[i];
            if (name.StartsWith("__c")) name = "";
            var t = cols != null && cols.Count == n ? cols[i].Type : null;
            if (t == null && decl[i] != null && decl[i].Length > 0 && !(decl[i] is "INTEGER" or "REAL" or "TEXT" or "BLOB")) t = SqlType.Parse(decl[i]);
            if (t == null)
            {
                foreach (var row in rows)
                {
                    var vt = Conv.TypeOfValue(row[i]);
                    if (vt == null) continue;
                    if (t == null) t = vt;
                    else if (t.Kind != vt.Kind) t = vt.IsString || t.IsString ? SqlType.NVarChar : vt.Kind == K.Float || t.Kind == K.Float ? SqlType.Float : t.IsBinary || vt.IsBinary ? SqlType.VarBinary : SqlType.BigInt;
                }
                t ??= SqlType.Int;
            }
            meta.Add(new OutCol(name, t));
        }
        W.Rows(meta, rows);
        W.Done(TokenWriter.Select, rows.Count, !NoCount);
    }

    void Dml(Emitter em, string sql, List<OutCol> ret, ushort cmd)
    {
        if (ret != null)
        {
            int n = Query(em, sql, ret, null);
            W.Done(cmd, n, !NoCount);
            return;
        }
        int count = Guard(sql, () => { using var c = Cmd(em, sql); return c.ExecuteNonQuery(); });
        W.Done(cmd, count, !NoCount);
    }

    // ------------------------------------------------------------------ statements with their own logic
    void Execute(ExecuteStatement ex, Emitter em)
    {
        var spec = ex.ExecuteSpecification;
        if (spec.ExecutableEntity is not ExecutableProcedureReference pr || pr.ProcedureReference.ProcedureReference == null)
            throw new TsqlException(40000, "EXEC of a string is not supported by the SQL Server stand-in.");
        var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value.ToLowerInvariant();
        long ret;
        switch (name)
        {
            // No application lock is taken or released here and the result is always 0, unlike in
            // SQL Server.
            case "sp_getapplock": case "sp_releaseapplock": ret = 0; break;
            case "sp_executesql":
                {
                    // The declaration string of sp_executesql is skipped: each parameter takes the
                    // type of its value expression, and OUTPUT parameters are not written back,
                    // unlike in SQL Server.
                    var stmt = Conv.ToText(Scalar(em, "SELECT " + em.X(pr.Parameters[0].ParameterValue, new Scope(), out _)), null, null);
                    var saved = Vars;
                    var args = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                    foreach (var p in pr.Parameters.Skip(2))
                    {
                        if (p.Variable == null) continue;
                        var e2 = new Emitter(this);
                        var x = e2.X(p.ParameterValue, new Scope(), out var pt);
                        args[p.Variable.Name] = new Var(pt ?? SqlType.NVarChar, Scalar(e2, "SELECT " + x));
                    }
                    Run(stmt, args, W);
                    Vars = saved;
                    ret = 0; break;
                }
            // These procedures do nothing and return 0 here; sp_rename, for instance, renames
            // nothing, unlike in SQL Server.
            case "sp_rename": case "sp_updatestats": case "sp_configure": case "sp_addextendedproperty": case "sp_refreshview": ret = 0; break;
            default: throw new TsqlException(2812, $"Could not find stored procedure '{pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value}'.");
        }
        if (spec.Variable != null)
        {
            var v = FindVar(spec.Variable.Name) ?? throw new TsqlException(137, $"Must declare the scalar variable \"{spec.Variable.Name}\".", 15);
            v.Value = ret;
        }
    }

    void RaiseError(RaiseErrorStatement re, Emitter em)
    {
        object Val(ScalarExpression e) => Scalar(em, "SELECT " + em.X(e, new Scope(), out _));
        var first = Val(re.FirstParameter);
        int number = 50000; string msg;
        // A numeric message id gets a fixed text here instead of the message SQL Server looks up
        // in sys.messages.
        if (first is long l) { number = (int)l; msg = $"Error {l} raised."; }
        else msg = Conv.ToText(first, null, null) ?? "";
        int sev = Convert.ToInt32(Val(re.SecondParameter) ?? 16L);
        int state = Convert.ToInt32(Val(re.ThirdParameter) ?? 1L);
        var args = re.OptionalParameters.Select(Val).ToList();
        int ai = 0;
        msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(?:\.\d+)?(?:h|l)?([sdiuxXo])", m =>
        {
            var a = ai < args.Count ? args[ai++] : null;
            return a == null ? "(null)" : m.Groups[1].Value is "x" or "X" ? Convert.ToInt64(a).ToString(m.Groups[1].Value) : Conv.ToText(a, null, null);
        });
        if (sev <= 10) { W.Info(number, msg, (byte)sev); return; }
        var ex = new TsqlException(number, msg, (byte)Math.Min(sev, 25), (byte)state);
        // RAISERROR does not end the batch in T-SQL; inside TRY it goes to CATCH
        if (tryDepth > 0) throw ex;
        Fail(ex, msg, null);
    }

    int tryDepth;

    void AlterAdd(AlterTableAddTableElementStatement at, Emitter em)
    {
        var ti = Cat.Table(Conn, em.TableName(at.SchemaObjectName)) ?? throw new TsqlException(4902, $"Cannot find the object \"{at.SchemaObjectName.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");
        var added = new List<ColInfo>();
        foreach (var cd in at.Definition.ColumnDefinitions)
        {
            if (ti.Find(cd.ColumnIdentifier.Value) != null)
                throw new TsqlException(2705, $"Column names in each table must be unique. Column name '{cd.ColumnIdentifier.Value}' in table '{ti.Name}' is specified more than once.");
            var ddl = em.ColumnDdl(cd, at.Definition, out var info, true);
            string fill = null;
            var dm = Regex.Match(ddl, @" DEFAULT \((.*)\)( COLLATE TSQL)?$");
            if (dm.Success && (dm.Groups[1].Value.Contains('(') || dm.Groups[1].Value.Contains("tsql_")))
            {
                // SQLite only adds columns with constant defaults: fill existing rows instead
                fill = dm.Groups[1].Value;
                ddl = ddl.Replace(" NOT NULL", "").Replace(dm.Value, dm.Groups[2].Value);
            }
            Run(em, $"ALTER TABLE {Emitter.Id(ti.Name)} ADD COLUMN {ddl}");
            if (fill != null) { Run(em, $"UPDATE {Emitter.Id(ti.Name)} SET {Emitter.Id(info.Name)} = {fill}"); info.DefaultSql = fill; }
            added.Add(info);
        }
        foreach (var tc in at.Definition.TableConstraints)
        {
            if (tc is DefaultConstraintDefinition dc && dc.Column != null)
            {
                // ALTER TABLE ... ADD CONSTRAINT DF DEFAULT x FOR col: SQLite cannot change a default, INSERTs apply it
                EnsureSide(ti);
                var ci = ti.Find(dc.Column.Value) ?? throw new TsqlException(1752, $"Column '{dc.Column.Value}' in table '{ti.Name}' is invalid for creating a default constraint.");
                var x = em.X(dc.Expression, new Scope(), out _);
                if (x.Contains("tsql_getdate()")) x = "tsql_getdate()";
                Cat.SaveColumns(Conn, ti.Name, new[] { new ColInfo { Name = ci.Name, Type = ci.Type, Nullable = ci.Nullable, Identity = ci.Identity, DefaultSql = x } }, false);
                continue;
            }
            if (tc is UniqueConstraintDefinition u)
            {
                var name = u.ConstraintIdentifier?.Value ?? (u.IsPrimaryKey ? "PK_" : "UQ_") + ti.Name;
                var cols = string.Join(", ", u.Columns.Select(c => Emitter.Id(c.Column.MultiPartIdentifier.Identifiers[^1].Value)));
                Run(em, $"CREATE UNIQUE INDEX IF NOT EXISTS {Emitter.Id(name)} ON {Emitter.Id(ti.Name)} ({cols})");
            }
        }
        if (added.Count > 0) { EnsureSide(ti); Cat.SaveColumns(Conn, ti.Name, added, false); }
    }

    /// <summary>Tables created outside the stand-in get their current columns into the side table before it changes.</summary>
    void EnsureSide(TableInfo ti)
    {
        using var c = Conn.CreateCommand();
        c.CommandText = "SELECT count(*) FROM main.__tsql_columns WHERE table_name = $t";
        c.Parameters.AddWithValue("$t", ti.Name);
        if (Convert.ToInt64(c.ExecuteScalar()) == 0 && ti.Cols.Count > 0) Cat.SaveColumns(Conn, ti.Name, ti.Cols, true);
    }

    void Backup(BackupDatabaseStatement bk, Emitter em)
    {
        var dbName = bk.DatabaseName.Value ?? Conv.ToText(Scalar(em, "SELECT " + em.X(bk.DatabaseName.ValueExpression, new Scope(), out _)), null, null);
        var cat = Server.Get(dbName);
        var dev = bk.Devices.FirstOrDefault() ?? throw new TsqlException(3206, "No entry in sysdevices for backup device. Update sysdevices and rerun statement.");
        var path = Conv.ToText(Scalar(em, "SELECT " + em.X(dev.PhysicalDevice, new Scope(), out _)), null, null);
        path = path.Replace('\\', '/');
        if (Regex.IsMatch(path, "^[A-Za-z]:/"))
            throw new TsqlException(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
        int stats = 10;
        bool init = false;
        foreach (var o in bk.Options)
        {
            if (o.OptionKind == BackupOptionKind.Stats) stats = o.Value == null ? 10 : Math.Max(1, Convert.ToInt32(Scalar(em, "SELECT " + em.X(o.Value, new Scope(), out _))));
            if (o.OptionKind is BackupOptionKind.Init or BackupOptionKind.Format) init = true;
        }
        var full = Path.GetFullPath(path);
        var dir = Path.GetDirectoryName(full);
        if (!Directory.Exists(dir)) throw new TsqlException(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
        // An existing backup file is always replaced here, whereas SQL Server without INIT or
        // FORMAT appends a new backup set to it.
        if (File.Exists(full)) { if (init || true) File.Delete(full); }
        var sw = System.Diagnostics.Stopwatch.StartNew();
        using (var c = cat == Cat ? null : cat.Open())
        {
            var conn = c ?? Conn;
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "VACUUM INTO $p";
            cmd.Parameters.AddWithValue("$p", full);
            Guard(cmd.CommandText, () => cmd.ExecuteNonQuery());
        }
        for (int p = stats; p <= 100; p += stats) W.Info(3211, $"{p} percent processed.");
        if (100 % stats != 0) W.Info(3211, "100 percent processed.");
        long pages = Math.Max(1, new FileInfo(full).Length / 8192);
        W.Info(4035, $"Processed {pages} pages for database '{cat.Name}', file '{cat.Name}' on file 1.");
        var secs = Math.Max(0.001, sw.Elapsed.TotalSeconds);
        W.Info(3014, $"BACKUP DATABASE successfully processed {pages} pages in {secs.ToString("0.000", Conv.Inv)} seconds ({(pages * 8192 / 1048576.0 / secs).ToString("0.000", Conv.Inv)} MB/sec).");
    }
}
