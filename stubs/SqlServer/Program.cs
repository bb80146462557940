// SQL Server stand-in (stubs/SqlServer): not SQL Server, a small replacement server for this
// project's own programs and tests. It listens on 127.0.0.1, speaks the part of TDS that Mono's
// System.Data.SqlClient uses, and hands the SQL on to SQLite, one file <data>/<name>.mdf per
// database (see Engine.cs). Any login is accepted: sign-in is not rebuilt.
//
// SqlServer [--port N] [--data DIR] [script.sql ...]
// The scripts (batches split on GO lines) run only when DIR is new, as a first start would.
using System.Net;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn;

int port = 1433;
string data = "data";
var scripts = new List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port") port = int.Parse(args[++i]);
    else if (args[i] == "--data") data = args[++i];
    else scripts.Add(args[i]);
}
bool fresh = !Directory.Exists(data);
Directory.CreateDirectory(data);
var server = new Server(Path.GetFullPath(data));
if (fresh)
    foreach (string script in scripts)
        server.RunScript(File.ReadAllText(script));
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, server).Run()) { IsBackground = true }.Start();
}

namespace SqlServerStandIn
{
    /// <summary>One client connection: TDS packets in, token streams out.</summary>
    class TdsSession
    {
        readonly TcpClient client;
        readonly Stream stream;
        readonly Session sql;
        string loginDatabase;
        int packetSize = 4096;

        public TdsSession(TcpClient client, Server server)
        {
            this.client = client;
            stream = client.GetStream();
            sql = new Session(server);
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] payload))
                {
                    var t = new Tokens();
                    if (type == 0x12)
                    {
                        // PRELOGIN: VERSION 15.0.2000, ENCRYPTION 2 (not supported), so LOGIN7 comes in clear.
                        Send(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
                        continue;
                    }
                    try
                    {
                        if (type == 0x10) Login(payload, t);
                        else
                        {
                            // Status bit 0x08 asks for a connection reset; here it only returns to
                            // the login's database, while SQL Server also clears session state
                            // such as temporary tables and SET options.
                            if ((status & 0x08) != 0 && sql.Database != loginDatabase) sql.Use(loginDatabase, null);
                            if (type == 0x01) Batch(payload, t);
                            else if (type == 0x03) Rpc(payload, t);
                            else t.Done(0xFD, 0x20, 0, 0);
                        }
                    }
                    catch (Exception e)
                    {
                        t = new Tokens();
                        // Every failure goes out with severity 16 and state 1; an exception that
                        // is not a SqlError gets number 50000 and its own message.
                        t.Error(e is SqlError se ? se.Number : 50000, e.Message);
                        t.Done(0xFD, 0x02, 0, 0);
                    }
                    Send(t.ToArray());
                }
            }
            catch (IOException) { }
            finally
            {
                sql.Dispose();
                client.Close();
            }
        }

        bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            payload = null;
            for (bool first = true; ; first = false)
            {
                if (!ReadExactly(header)) return false;
                if (first) { type = header[0]; status = header[1]; }
                var part = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadExactly(part)) return false;
                body.Write(part);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
            return true;
        }

        void Send(byte[] body)
        {
            int chunk = packetSize - 8;
            byte id = 1;
            for (int offset = 0; ; offset += chunk)
            {
                int n = Math.Min(chunk, body.Length - offset);
                bool last = offset + n >= body.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
                stream.Write(body, offset, n);
                if (last) break;
            }
            stream.Flush();
        }

        static string Utf16(byte[] p, int offset, int chars) => Encoding.Unicode.GetString(p, offset, chars * 2);

        void Login(byte[] p, Tokens t)
        {
            packetSize = Math.Clamp(BitConverter.ToInt32(p, 8), 512, 32767);
            string database = Utf16(p, BitConverter.ToUInt16(p, 68), BitConverter.ToUInt16(p, 70));
            if (database == "") database = "master";
            try { sql.Use(database, null); }
            catch (SqlError)
            {
                throw new SqlError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            }
            loginDatabase = sql.Database;
            t.EnvChange(1, sql.Database, "master");
            t.Collation();
            t.EnvChange(4, packetSize.ToString(), "4096");
            t.LoginAck();
            t.Done(0xFD, 0, 0, 0);
        }

        void Batch(byte[] p, Tokens t)
        {
            int headers = BitConverter.ToInt32(p, 0);
            sql.Batch(Encoding.Unicode.GetString(p, headers, p.Length - headers), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), t, false);
            t.Done(0xFD, 0, 0, 0);
        }

        void Rpc(byte[] p, Tokens t)
        {
            var r = new Reader(p, BitConverter.ToInt32(p, 0));
            int nameLength = r.U16();
            string name = nameLength == 0xFFFF ? null : r.Chars(nameLength);
            int procId = name == null ? r.U16() : 0;
            r.U16();
            var parameters = new List<Param>();
            while (!r.End) parameters.Add(r.Param());
            if (name == null && procId != 10) throw new SqlError(2812, "Only sp_executesql (10) is served by procedure id.");
            if (name == null)
                sql.ExecuteSql((string)parameters[0].Value, parameters.Skip(2).ToList(), t);
            else
                sql.Call(name, parameters, t);
            // The return status is always 0; a RETURN value in a procedure body is not passed
            // back.
            t.ReturnStatus(0);
            for (int i = 0; i < parameters.Count; i++)
                if (parameters[i].Output) t.ReturnValue(i, parameters[i]);
            t.Done(0xFE, 0, 0, 0);
        }
    }

    /// <summary>An RPC parameter as the client declared it, so an output goes back in the same type.</summary>
    class Param
    {
        public string Name;
        public bool Output;
        public byte Type;
        public int MaxLength;
        public object Value;
    }

    /// <summary>Reads the RPC payload: parameters in INTN, NVARCHAR, DATETIMEN and MONEYN.</summary>
    class Reader
    {
        readonly byte[] p;
        int pos;
        public Reader(byte[] p, int pos) { this.p = p; this.pos = pos; }
        public bool End => pos >= p.Length;
        public int U8() => p[pos++];
        public int U16() { pos += 2; return BitConverter.ToUInt16(p, pos - 2); }
        public int I32() { pos += 4; return BitConverter.ToInt32(p, pos - 4); }
        public string Chars(int n) { pos += n * 2; return Encoding.Unicode.GetString(p, pos - n * 2, n * 2); }

        public Param Param()
        {
            var a = new Param { Name = Chars(U8()), Output = (U8() & 0x01) != 0, Type = (byte)U8() };
            switch (a.Type)
            {
                case 0x26: // INTN
                    a.MaxLength = U8();
                    int n = U8();
                    a.Value = n == 0 ? null : n == 1 ? p[pos] : n == 2 ? BitConverter.ToInt16(p, pos) : n == 4 ? BitConverter.ToInt32(p, pos) : (object)BitConverter.ToInt64(p, pos);
                    pos += n;
                    break;
                case 0xE7: // NVARCHAR
                    a.MaxLength = U16();
                    pos += 5;
                    if (a.MaxLength == 0xFFFF) a.Value = Plp();
                    else { int len = U16(); a.Value = len == 0xFFFF ? null : Chars(len / 2); }
                    break;
                case 0x6F: // DATETIMEN
                    a.MaxLength = U8();
                    if (U8() == 8)
                    {
                        int days = I32();
                        uint ticks = (uint)I32();
                        // DATETIME ticks are 1/300 second, so 300 ticks give 1000 ms; the value is
                        // kept as text in the form Tokens.Text writes, not as a DateTime.
                        a.Value = Tokens.Text(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0)));
                    }
                    else if (p[pos - 1] != 0) throw new SqlError(8016, "The stand-in takes DATETIMEN parameters of 8 bytes only.");
                    break;
                case 0x6E: // MONEYN
                    a.MaxLength = U8();
                    if (U8() == 8)
                    {
                        long high = I32();
                        long low = (uint)I32();
                        // Eight bytes, high half first, in units of 1/10000: high 0 and low 123400
                        // give 12.34, passed on as a double.
                        a.Value = (double)((high << 32 | low) / 10000m);
                    }
                    else if (p[pos - 1] != 0) throw new SqlError(8016, "The stand-in takes MONEYN parameters of 8 bytes only.");
                    break;
                default:
                    // Types outside these four, such as BIT, VARCHAR or DECIMALN, are refused,
                    // where SQL Server would accept them.
                    throw new SqlError(8016, "The stand-in does not take parameters of TDS type 0x" + a.Type.ToString("X2") + ".");
            }
            return a;
        }

        string Plp()
        {
            pos += 8;
            var text = new StringBuilder();
            for (int len; (len = I32()) != 0; ) text.Append(Chars(len / 2));
            return text.ToString();
        }
    }

    /// <summary>A token stream of one response.</summary>
    class Tokens
    {
        static readonly byte[] CollationBytes = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        public Tokens() { w = new BinaryWriter(ms, Encoding.Unicode); }
        public byte[] ToArray() => ms.ToArray();

        public static string Text(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);

        void BVarchar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarchar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string now, string before)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 2 * (now.Length + before.Length)));
            w.Write(type);
            BVarchar(now);
            BVarchar(before);
        }

        public void Collation()
        {
            w.Write((byte)0xE3);
            w.Write((ushort)8);
            w.Write((byte)7);
            w.Write((byte)5);
            w.Write(CollationBytes);
            w.Write((byte)0);
        }

        public void LoginAck()
        {
            const string name = "SqlServer stand-in";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + 2 * name.Length));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 0x04 });
            BVarchar(name);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        public void Error(int number, string message)
        {
            const string server = "SqlServer";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write((byte)16);
            UsVarchar(message);
            BVarchar(server);
            BVarchar("");
            // The line number is always 1 and the procedure name empty.
            w.Write(1);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ReturnValue(int ordinal, Param p)
        {
            w.Write((byte)0xAC);
            w.Write((ushort)ordinal);
            BVarchar(p.Name);
            w.Write((byte)0x01);
            w.Write(0);
            w.Write((ushort)0x0001);
            TypeInfo(p.Type, p.MaxLength);
            Value(p.Type, p.MaxLength, p.Value);
        }

        void TypeInfo(byte type, int maxLength)
        {
            w.Write(type);
            if (type == 0xE7) { w.Write((ushort)maxLength); w.Write(CollationBytes); }
            else w.Write((byte)maxLength);
        }

        void Value(byte type, int maxLength, object v)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            if (type == 0xE7)
            {
                if (v == null) { w.Write((ushort)0xFFFF); return; }
                var bytes = Encoding.Unicode.GetBytes(Convert.ToString(v, inv));
                w.Write((ushort)bytes.Length);
                w.Write(bytes);
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            w.Write((byte)maxLength);
            switch (type)
            {
                case 0x26:
                    if (maxLength == 4) w.Write(Convert.ToInt32(v, inv)); else w.Write(Convert.ToInt64(v, inv));
                    break;
                case 0x6D:
                    w.Write(Convert.ToDouble(v, inv));
                    break;
                case 0x6E:
                    long money = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000);
                    w.Write((int)(money >> 32));
                    w.Write((uint)money);
                    break;
                case 0x6F:
                    var d = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, inv), inv);
                    w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
            }
        }

        /// <summary>COLMETADATA and ROW tokens; each column's TDS type from its declared type, or from its values.</summary>
        public void Rows(string[] names, string[] declared, List<object[]> rows)
        {
            var types = new (byte type, int size)[names.Length];
            w.Write((byte)0x81);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                types[i] = ColumnType(declared[i], rows.Select(r => r[i]).ToList());
                w.Write(0);
                w.Write((ushort)0x0001);
                TypeInfo(types[i].type, types[i].size);
                BVarchar(names[i]);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < names.Length; i++) Value(types[i].type, types[i].size, row[i]);
            }
        }

        static (byte, int) ColumnType(string declared, List<object> values)
        {
            // Microsoft.Data.Sqlite names a column with no declared type (an expression) by its
            // value's storage class, so an integer column and an integer expression look alike:
            // both go out as int while every value fits.
            string d = (declared ?? "").ToLowerInvariant();
            object sample = values.FirstOrDefault(v => v != null);
            // A column with no declared type takes its type from its first non-null value; an
            // all-null one goes out as text.
            if (d == "" || d == "blob") d = sample is long ? "integer" : sample is double ? "real" : "text";
            if (d.Contains("bigint")) return (0x26, 8);
            if (d.Contains("int")) return (0x26, values.All(v => v == null || Convert.ToInt64(v) is >= int.MinValue and <= int.MaxValue) ? 4 : 8);
            if (d.Contains("money")) return (0x6E, 8);
            if (d.Contains("date") || d.Contains("time")) return (0x6F, 8);
            // DECIMAL and NUMERIC columns go out as FLOAT (0x6D), not as SQL Server's decimal
            // type, so clients read them as double.
            if (d.Contains("float") || d.Contains("real") || d.Contains("double") || d.Contains("decimal") || d.Contains("numeric")) return (0x6D, 8);
            return (0xE7, 8000);
        }
    }

    /// <summary>An error that reaches the client as an ERROR token with this number.</summary>
    class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
