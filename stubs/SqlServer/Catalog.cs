// Stands in for Microsoft SQL Server: databases as SQLite files, the T-SQL column type map and the catalog views (sys.*, INFORMATION_SCHEMA).
using System.Collections.Concurrent;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class ColInfo { public string Name; public SqlType Type; public bool Nullable = true; public bool Identity; public string DefaultSql; }

sealed class TableInfo
{
    public string Name; public bool IsView; public List<ColInfo> Cols = new();
    Dictionary<string, ColInfo> byName;
    public ColInfo Find(string col)
    {
        byName ??= Cols.GroupBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
        return byName.TryGetValue(col, out var c) ? c : null;
    }
}

static class Server
{
    public static string DataFolder;
    public const string Language = "Português (Brasil)";
    static readonly ConcurrentDictionary<string, Catalog> Cats = new(StringComparer.OrdinalIgnoreCase);
    static readonly object CreateLock = new();

    /// <summary>The database's canonical name when its file exists (master always does), else null.</summary>
    public static string Find(string db)
    {
        if (string.IsNullOrEmpty(db) || db.Equals("master", StringComparison.OrdinalIgnoreCase)) return "master";
        foreach (var f in Directory.EnumerateFiles(DataFolder, "*.db"))
            if (Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase)) return Path.GetFileNameWithoutExtension(f);
        return null;
    }

    public static List<string> Databases()
    {
        // Only master and the .db files in the data folder are listed; SQL Server also always has
        // tempdb, model and msdb.
        var r = new List<string> { "master" };
        r.AddRange(Directory.EnumerateFiles(DataFolder, "*.db").Select(Path.GetFileNameWithoutExtension)
            .Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
        return r;
    }

    public static long DatabaseId(string name)
    {
        var n = Find(name);
        if (n == null) return 0;
        // User database ids come from a hash of the name, so they can collide and do not follow
        // creation order; SQL Server numbers a new database with the next free id.
        return n == "master" ? 1 : 5 + Functions.ObjectId(n) % 30000;
    }

    public static Catalog Get(string db)
    {
        var name = Find(db) ?? throw new TsqlException(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        return Cats.GetOrAdd(name, n => new Catalog(n, Path.Combine(DataFolder, n + ".db")));
    }

    public static void Create(string db)
    {
        lock (CreateLock)
        {
            if (Find(db) != null) throw new TsqlException(1801, $"Database '{db}' already exists. Choose a different database name.");
            if (db.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new TsqlException(102, $"Incorrect syntax near '{db}'.", 15);
            Get0(db);
        }
    }
    static void Get0(string db)
    {
        var path = Path.Combine(DataFolder, db + ".db");
        using var c = new SqliteConnection($"Data Source={path};Pooling=False");
        c.Open();
        Catalog.Init(c);
    }

    public static void EnsureMaster()
    {
        Directory.CreateDirectory(DataFolder);
        if (!File.Exists(Path.Combine(DataFolder, "master.db"))) Get0("master");
    }
}

sealed class Catalog
{
    public readonly string Name, FilePath;
    readonly ConcurrentDictionary<string, TableInfo> cache = new(StringComparer.OrdinalIgnoreCase);
    bool initialised;
    /// <summary>The session whose transaction holds SQLite's one write lock on this catalog, if any.</summary>
    public volatile Session Writer;

    public Catalog(string name, string path) { Name = name; FilePath = path; }

    public static void Init(SqliteConnection c)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __tsql_columns(table_name TEXT NOT NULL COLLATE NOCASE, column_name TEXT NOT NULL COLLATE NOCASE, " +
                          "ordinal INTEGER, type_name TEXT, is_nullable INTEGER, is_identity INTEGER, default_sql TEXT, PRIMARY KEY(table_name, column_name));";
        cmd.ExecuteNonQuery();
        cmd.CommandText = "SELECT count(*) FROM pragma_table_info('__tsql_columns') WHERE name = 'default_sql'";
        if (Convert.ToInt64(cmd.ExecuteScalar()) == 0) { cmd.CommandText = "ALTER TABLE __tsql_columns ADD COLUMN default_sql TEXT"; cmd.ExecuteNonQuery(); }
    }

    public SqliteConnection Open()
    {
        var c = new SqliteConnection($"Data Source={FilePath};Pooling=False;Default Timeout=10");
        Functions.Register(c);
        c.Open();
        lock (this) { if (!initialised) { Init(c); initialised = true; } }
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA synchronous=NORMAL; PRAGMA busy_timeout=10000; PRAGMA foreign_keys=OFF;" + Views(Name);
        cmd.ExecuteNonQuery();
        return c;
    }

    public void Invalidate() => cache.Clear();

    public TableInfo Table(SqliteConnection c, string name)
    {
        if (cache.TryGetValue(name, out var t)) return t;
        t = Load(c, name);
        if (t != null) cache[name] = t;
        return t;
    }

    TableInfo Load(SqliteConnection c, string name)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT name, type FROM main.sqlite_master WHERE type IN ('table','view') AND name = $n COLLATE NOCASE";
        cmd.Parameters.AddWithValue("$n", name);
        string real = null, type = null;
        using (var r = cmd.ExecuteReader()) if (r.Read()) { real = r.GetString(0); type = r.GetString(1); }
        if (real == null || real.StartsWith("__tsql") || real.StartsWith("sqlite_")) return null;
        var side = new Dictionary<string, (string type, bool nullable, bool identity, string dflt)>(StringComparer.OrdinalIgnoreCase);
        cmd.CommandText = "SELECT column_name, type_name, is_nullable, is_identity, default_sql FROM main.__tsql_columns WHERE table_name = $n";
        using (var r = cmd.ExecuteReader())
            while (r.Read()) side[r.GetString(0)] = (r.IsDBNull(1) ? null : r.GetString(1), r.GetInt64(2) != 0, r.GetInt64(3) != 0, r.IsDBNull(4) ? null : r.GetString(4));
        var t = new TableInfo { Name = real, IsView = type == "view" };
        cmd.CommandText = $"SELECT name, type, \"notnull\", pk FROM pragma_table_info({Emitter.Lit(real)}, 'main')";
        cmd.Parameters.Clear();
        using (var r = cmd.ExecuteReader())
            while (r.Read())
            {
                var col = r.GetString(0); var decl = r.IsDBNull(1) ? "" : r.GetString(1);
                var ci = new ColInfo { Name = col };
                if (side.TryGetValue(col, out var s)) { ci.Type = SqlType.Parse(s.type); ci.Nullable = s.nullable; ci.Identity = s.identity; ci.DefaultSql = s.dflt; }
                else
                {
                    ci.Type = decl.StartsWith("INTEGER", StringComparison.OrdinalIgnoreCase) ? SqlType.Int : SqlType.Parse(decl);
                    ci.Nullable = r.GetInt64(2) == 0 && r.GetInt64(3) == 0;
                    ci.Identity = decl.StartsWith("INTEGER", StringComparison.OrdinalIgnoreCase) && r.GetInt64(3) == 1;
                }
                ci.Type ??= decl.Length == 0 ? null : SqlType.NVarChar;
                t.Cols.Add(ci);
            }
        return t;
    }

    public void SaveColumns(SqliteConnection c, string table, IEnumerable<ColInfo> cols, bool replaceAll)
    {
        using var cmd = c.CreateCommand();
        if (replaceAll)
        {
            cmd.CommandText = "DELETE FROM main.__tsql_columns WHERE table_name = $t";
            cmd.Parameters.AddWithValue("$t", table);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
        }
        cmd.CommandText = "INSERT OR REPLACE INTO main.__tsql_columns(table_name, column_name, ordinal, type_name, is_nullable, is_identity, default_sql) " +
                          "VALUES ($t, $c, coalesce((SELECT ordinal FROM main.__tsql_columns WHERE table_name = $t AND column_name = $c), (SELECT max(ordinal) + 1 FROM main.__tsql_columns WHERE table_name = $t), 1), $y, $n, $i, $d)";
        foreach (var ci in cols)
        {
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("$t", table); cmd.Parameters.AddWithValue("$c", ci.Name); cmd.Parameters.AddWithValue("$y", ci.Type?.ToString() ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("$n", ci.Nullable ? 1 : 0); cmd.Parameters.AddWithValue("$i", ci.Identity ? 1 : 0);
            cmd.Parameters.AddWithValue("$d", ci.DefaultSql ?? (object)DBNull.Value);
            cmd.ExecuteNonQuery();
        }
        Invalidate();
    }

    /// <summary>OBJECT_ID for a literal name: tables (U) and views (V) of this database.</summary>
    public long? ObjectId(SqliteConnection c, string name, string type)
    {
        var parts = name.Split('.');
        if (parts.Length >= 3 && !parts[^3].Trim('[', ']').Equals(Name, StringComparison.OrdinalIgnoreCase))
        {
            // A name qualified with another existing database is still looked up in this catalog;
            // the other database is only used to return null when it does not exist. SQL Server's
            // OBJECT_ID looks the object up in the named database.
            var other = Server.Find(parts[^3].Trim('[', ']'));
            if (other == null) return null;
        }
        var b = Emitter.StripSchema(name);
        if (b.StartsWith("#")) return null;
        var t = Table(c, b);
        if (t == null)
        {
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT name FROM main.sqlite_master WHERE type = 'index' AND name = $n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("$n", b);
            return cmd.ExecuteScalar() != null && (type == null || type.Trim().ToUpperInvariant() is "PK" or "UQ") ? Functions.ObjectId(b) : null;
        }
        var tt = type?.Trim().ToUpperInvariant();
        if (tt != null && !(tt == "U" && !t.IsView || tt == "V" && t.IsView)) return null;
        return Functions.ObjectId(t.Name);
    }

    static string Views(string catalog)
    {
        const string user = "m.type IN ('table','view') AND substr(m.name, 1, 7) <> 'sqlite_' AND substr(m.name, 1, 6) <> '__tsql'";
        const string ty = "coalesce(c.type_name, p.type)";
        // Every object is in schema 1 (dbo) with fixed create and modify dates. Every table is
        // reported as a heap, and each of its indexes as NONCLUSTERED. is_computed is always 0 and
        // the physical stats are all zero. SQL Server reports each object's real schema, dates,
        // clustered index, computed columns and fragmentation.
        return $@"
CREATE TEMP VIEW IF NOT EXISTS sys_objects AS SELECT tsql_objid(m.name) AS object_id, m.name AS name, 1 AS schema_id, 0 AS parent_object_id,
  CASE m.type WHEN 'table' THEN 'U' ELSE 'V' END AS type, CASE m.type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc,
  '2024-01-01 00:00:00.000' AS create_date, '2024-01-01 00:00:00.000' AS modify_date, 0 AS is_ms_shipped FROM main.sqlite_master m WHERE {user};
CREATE TEMP VIEW IF NOT EXISTS sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';
CREATE TEMP VIEW IF NOT EXISTS sys_views AS SELECT * FROM sys_objects WHERE type = 'V';
CREATE TEMP VIEW IF NOT EXISTS sys_schemas AS SELECT 1 AS schema_id, 'dbo' AS name, 1 AS principal_id;
CREATE TEMP VIEW IF NOT EXISTS sys_columns AS SELECT tsql_objid(m.name) AS object_id, p.name AS name, p.cid + 1 AS column_id,
  tsql_typeprop({ty}, 'id') AS system_type_id, tsql_typeprop({ty}, 'id') AS user_type_id, tsql_typeprop({ty}, 'len') AS max_length,
  tsql_typeprop({ty}, 'prec') AS precision, tsql_typeprop({ty}, 'scale') AS scale, coalesce(c.is_nullable, 1 - p.""notnull"") AS is_nullable,
  coalesce(c.is_identity, 0) AS is_identity, 0 AS is_computed
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p LEFT JOIN main.__tsql_columns c ON c.table_name = m.name AND c.column_name = p.name WHERE {user};
CREATE TEMP VIEW IF NOT EXISTS sys_indexes AS
  SELECT tsql_objid(m.name) AS object_id, CASE WHEN il.origin = 'pk' THEN 'PK_' || m.name WHEN il.origin = 'u' THEN 'UQ_' || m.name || '_' || il.seq ELSE il.name END AS name,
  il.seq + 2 AS index_id, 2 AS type, 'NONCLUSTERED' AS type_desc, il.""unique"" AS is_unique, CASE WHEN il.origin = 'pk' THEN 1 ELSE 0 END AS is_primary_key,
  CASE WHEN il.origin = 'u' THEN 1 ELSE 0 END AS is_unique_constraint, 0 AS is_disabled, 0 AS is_hypothetical, 0 AS fill_factor, 0 AS data_space_id
  FROM main.sqlite_master m JOIN pragma_index_list(m.name, 'main') il WHERE m.type = 'table' AND {user}
  UNION ALL SELECT tsql_objid(m.name), NULL, 0, 0, 'HEAP', 0, 0, 0, 0, 0, 0, 0 FROM main.sqlite_master m WHERE m.type = 'table' AND {user};
CREATE TEMP VIEW IF NOT EXISTS sys_dm_db_index_physical_stats AS SELECT 0 + {Server.DatabaseId(catalog)} AS database_id, object_id, index_id, 1 AS partition_number,
  type_desc AS index_type_desc, 'IN_ROW_DATA' AS alloc_unit_type_desc, 0 AS index_depth, 0 AS index_level, 0.0 AS avg_fragmentation_in_percent,
  0 AS fragment_count, 0.0 AS avg_fragment_size_in_pages, 0 AS page_count FROM sys_indexes;
CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLES AS SELECT {Emitter.Lit(catalog)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME,
  CASE m.type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM main.sqlite_master m WHERE {user};
CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS SELECT {Emitter.Lit(catalog)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME,
  p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT,
  CASE WHEN coalesce(c.is_nullable, 1 - p.""notnull"") = 1 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, tsql_typeprop({ty}, 'name') AS DATA_TYPE,
  tsql_typeprop({ty}, 'chars') AS CHARACTER_MAXIMUM_LENGTH, tsql_typeprop({ty}, 'nprec') AS NUMERIC_PRECISION, tsql_typeprop({ty}, 'nscale') AS NUMERIC_SCALE
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p LEFT JOIN main.__tsql_columns c ON c.table_name = m.name AND c.column_name = p.name WHERE {user};
CREATE TEMP TABLE IF NOT EXISTS sys_databases(name TEXT COLLATE TSQL, database_id INTEGER, create_date TEXT, compatibility_level INTEGER, collation_name TEXT,
  state INTEGER, state_desc TEXT, recovery_model_desc TEXT, user_access_desc TEXT, is_read_only INTEGER);";
    }

    public static void RefreshDatabases(SqliteConnection c)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "DELETE FROM temp.sys_databases";
        cmd.ExecuteNonQuery();
        // Every database gets the same compatibility level, collation, recovery model and creation
        // date. SQL Server reports each database's own settings.
        cmd.CommandText = "INSERT INTO temp.sys_databases VALUES ($n, $i, '2024-01-01 00:00:00.000', 150, 'SQL_Latin1_General_CP1_CI_AI', 0, 'ONLINE', 'SIMPLE', 'MULTI_USER', 0)";
        foreach (var db in Server.Databases())
        {
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("$n", db); cmd.Parameters.AddWithValue("$i", Server.DatabaseId(db));
            cmd.ExecuteNonQuery();
        }
    }
}
