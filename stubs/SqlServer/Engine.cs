// SQL Server stand-in, its SQL side: carries the T-SQL that this project's code and its two
// scripts use over to SQLite (see ../../README.md and the design notes).
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>The data folder: each database a SQLite file &lt;name&gt;.mdf, attached ones listed in master.</summary>
    class Server
    {
        public readonly string Dir;
        public Server(string dir) { Dir = dir; }

        public SqliteConnection Master()
        {
            var c = new SqliteConnection("Data Source=" + Path.Combine(Dir, "master.mdf"));
            c.Open();
            Session.Run(c, "create table if not exists sysdatabases(name text primary key collate nocase, filename text);" +
                           "create table if not exists syslogins(name text primary key collate nocase, dbname text)");
            return c;
        }

        /// <summary>The database's file, or null when there is none.</summary>
        public string PathOf(string database)
        {
            string file = Path.Combine(Dir, database + ".mdf");
            if (File.Exists(file) || database.Equals("master", StringComparison.OrdinalIgnoreCase)) return file;
            using var master = Master();
            return Session.Scalar(master, "select filename from sysdatabases where name = @name", ("@name", database)) as string;
        }

        public void RunScript(string script)
        {
            using var session = new Session(this);
            session.Use("master", null);
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                session.Batch(batch, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), new Tokens(), false);
        }
    }

    /// <summary>One connection's SQL state: its current database and the statements it runs there.</summary>
    class Session : IDisposable
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        readonly Server server;
        SqliteConnection conn;
        public string Database;

        public Session(Server server) { this.server = server; }

        public void Dispose() => conn?.Dispose();

        public void Use(string database, Tokens t)
        {
            string file = server.PathOf(database) ?? throw new SqlError(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            var c = new SqliteConnection("Data Source=" + file);
            c.Open();
            conn?.Dispose();
            conn = c;
            string before = Database ?? database;
            Database = database;
            t?.EnvChange(1, database, before);
        }

        /// <summary>A batch: statements split on semicolons, each answered in turn. A CREATE PROCEDURE is its whole batch.</summary>
        public void Batch(string sql, Dictionary<string, object> vars, Tokens t, bool inProcedure)
        {
            // Statements are cut only at semicolons, so two statements on separate lines without
            // one reach SQLite as a single text, unlike SQL Server, which needs no separator.
            var statements = Regex.IsMatch(sql, @"^\s*create\s+proc", I) ? new List<string> { sql.Trim() } : Split(sql, ';');
            foreach (string statement in statements)
                Statement(statement, vars, t, inProcedure ? (byte)0xFF : (byte)0xFD);
        }

        /// <summary>sp_executesql: the statement with its named values.</summary>
        public void ExecuteSql(string sql, List<Param> parameters, Tokens t)
        {
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in parameters) vars[p.Name] = p.Value;
            Batch(sql, vars, t, true);
            foreach (var p in parameters) p.Value = vars[p.Name];
        }

        /// <summary>A stored procedure kept in the current database, its parameters bound by name.</summary>
        public void Call(string name, List<Param> parameters, Tokens t)
        {
            var definition = Scalar(conn, "select definition from __procedures where name = @name", ("@name", name.Trim('[', ']'))) as string
                ?? throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            var m = Regex.Match(definition, @"^\s*create\s+proc(?:edure)?\s+\[?\w+\]?\s*(.*?)\s+as\s+(.*)$", I);
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // Declared defaults are not read: a parameter the call leaves out starts as null,
            // where SQL Server would use its default or raise an error.
            foreach (string declaration in Split(m.Groups[1].Value, ','))
                vars[Regex.Match(declaration, @"@\w+").Value] = null;
            foreach (var p in parameters)
            {
                if (!vars.ContainsKey(p.Name)) throw new SqlError(8145, p.Name + " is not a parameter for procedure " + name + ".");
                vars[p.Name] = p.Value;
            }
            Batch(m.Groups[2].Value, vars, t, true);
            foreach (var p in parameters) p.Value = vars[p.Name];
        }

        void Statement(string sql, Dictionary<string, object> vars, Tokens t, byte done)
        {
            Match m;
            if ((m = Regex.Match(sql, @"^use\s+\[?(\w+)\]?$", I)).Success)
            {
                Use(m.Groups[1].Value, t);
                t.Done(done, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(sql, @"^create\s+database\s+\[?(\w+)\]?$", I)).Success)
            {
                MustBeNew(m.Groups[1].Value);
                using (var created = new SqliteConnection("Data Source=" + Path.Combine(server.Dir, m.Groups[1].Value + ".mdf"))) created.Open();
                t.Done(done, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(sql, @"^create\s+proc(?:edure)?\s+\[?(\w+)\]?", I)).Success)
            {
                Run(conn, "create table if not exists __procedures(name text primary key collate nocase, definition text)");
                // A second procedure of the same name fails on the primary key with a SQLite
                // error, not SQL Server's own message; ALTER PROCEDURE matches no branch here.
                Run(conn, "insert into __procedures(name, definition) values(@name, @definition)", ("@name", m.Groups[1].Value), ("@definition", sql));
                t.Done(done, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(sql, @"^exec(?:ute)?\s+(sp_\w+)\s*(.*)$", I)).Success)
            {
                // Only quoted arguments are passed on; an unquoted argument, such as a number or
                // NULL, is dropped and the ones after it shift down.
                SystemProcedure(m.Groups[1].Value.ToLowerInvariant(), Regex.Matches(m.Groups[2].Value, @"N?'((?:[^']|'')*)'").Select(a => a.Groups[1].Value.Replace("''", "'")).ToArray());
                t.Done(done, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(sql, @"^set\s+(@\w+)\s*=\s*(.*)$", I)).Success)
            {
                using var cmd = Command("select " + m.Groups[2].Value, vars);
                object value = cmd.ExecuteScalar();
                vars[m.Groups[1].Value] = value is DBNull ? null : value;
            }
            else
            {
                using var cmd = Command(sql, vars);
                using var reader = cmd.ExecuteReader();
                if (reader.FieldCount > 0)
                {
                    var names = new string[reader.FieldCount];
                    var declared = new string[reader.FieldCount];
                    var rows = new List<object[]>();
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = reader.GetName(i);
                        declared[i] = reader.GetDataTypeName(i);
                    }
                    while (reader.Read())
                    {
                        var row = new object[names.Length];
                        reader.GetValues(row);
                        rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                    }
                    t.Rows(names, declared, rows);
                    t.Done(done, 0x11, 0xC1, rows.Count);
                }
                else if (Regex.IsMatch(sql, @"^(insert|update|delete)\b", I))
                    t.Done(done, 0x11, 0xC3, reader.RecordsAffected);
                else
                    t.Done(done, 0x01, 0, 0);
            }
        }

        /// <summary>The system procedures that the installer calls, each recorded in a table that a SELECT reads back.</summary>
        void SystemProcedure(string name, string[] a)
        {
            // These only record rows: no login, user or role is ever checked afterwards, unlike
            // SQL Server, where they govern access.
            switch (name)
            {
                case "sp_attach_db":
                    MustBeNew(a[0]);
                    if (!File.Exists(a[1])) throw new SqlError(5120, "Unable to open the physical file \"" + a[1] + "\".");
                    using (var master = server.Master())
                        Run(master, "insert into sysdatabases(name, filename) values(@name, @filename)", ("@name", a[0]), ("@filename", a[1]));
                    break;
                case "sp_addlogin":
                    using (var master = server.Master())
                    {
                        if (Scalar(master, "select name from syslogins where name = @name", ("@name", a[0])) != null)
                            throw new SqlError(15025, "The server principal '" + a[0] + "' already exists.");
                        Run(master, "insert into syslogins(name, dbname) values(@name, @dbname)", ("@name", a[0]), ("@dbname", a.Length > 2 ? a[2] : "master"));
                    }
                    break;
                case "sp_grantdbaccess":
                    Run(conn, "create table if not exists sysusers(name text primary key collate nocase, login text)");
                    Run(conn, "insert into sysusers(name, login) values(@name, @login)", ("@name", a.Length > 1 ? a[1] : a[0]), ("@login", a[0]));
                    break;
                case "sp_addrolemember":
                    Run(conn, "create table if not exists sysmembers(role text, member text)");
                    Run(conn, "insert into sysmembers(role, member) values(@role, @member)", ("@role", a[0]), ("@member", a[1]));
                    break;
                default:
                    throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            }
        }

        void MustBeNew(string database)
        {
            if (server.PathOf(database) != null) throw new SqlError(1801, "Database '" + database + "' already exists. Choose a different database name.");
        }

        SqliteCommand Command(string sql, Dictionary<string, object> vars)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = Translate(sql);
            foreach (var v in vars) cmd.Parameters.AddWithValue(v.Key, v.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>T-SQL to SQLite: TOP n, identity keys, @@IDENTITY and SCOPE_IDENTITY(), N'…' literals.</summary>
        static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+primary\s+key", "integer primary key autoincrement", I);
            sql = Regex.Replace(sql, @"@@identity\b|\bscope_identity\s*\(\s*\)", "last_insert_rowid()", I);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            var top = Regex.Match(sql, @"\btop\s+(\d+)\s+", I);
            // Only the first TOP n is rewritten, and its LIMIT goes at the very end of the text;
            // TOP (n) in parentheses is left as it is.
            if (top.Success) sql = sql.Remove(top.Index, top.Length) + " limit " + top.Groups[1].Value;
            return sql;
        }

        static SqliteCommand Command(SqliteConnection c, string sql, (string, object)[] parameters)
        {
            var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value);
            return cmd;
        }

        public static void Run(SqliteConnection c, string sql, params (string, object)[] parameters)
        {
            using var cmd = Command(c, sql, parameters);
            cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection c, string sql, params (string, object)[] parameters)
        {
            using var cmd = Command(c, sql, parameters);
            try { return cmd.ExecuteScalar(); }
            catch (SqliteException) { return null; }
        }

        /// <summary>Splits on the separator outside quotes, brackets and parentheses; drops -- comments and empty parts.</summary>
        static List<string> Split(string sql, char separator)
        {
            var parts = new List<string>();
            var part = new StringBuilder();
            bool quoted = false, bracketed = false;
            int depth = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (!quoted && !bracketed && c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '\'' && !bracketed) quoted = !quoted;
                else if (!quoted && c == '[') bracketed = true;
                else if (!quoted && c == ']') bracketed = false;
                else if (!quoted && !bracketed && c == '(') depth++;
                else if (!quoted && !bracketed && c == ')') depth--;
                if (c == separator && !quoted && !bracketed && depth == 0)
                {
                    parts.Add(part.ToString().Trim());
                    part.Clear();
                }
                else part.Append(c);
            }
            parts.Add(part.ToString().Trim());
            return parts.Where(p => p.Length > 0).ToList();
        }
    }
}
