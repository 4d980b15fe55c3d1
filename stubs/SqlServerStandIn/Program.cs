// SqlServerStandIn: a stand-in for Microsoft SQL Server, used only for development and tests.
//
// It speaks just enough of SQL Server's wire protocol (TDS 7.4: PRELOGIN without TLS, LOGIN7,
// SQL_BATCH, ATTENTION) for Mono's System.Data.SqlClient to log in and run queries, and hands
// every query text unchanged to MariaDB, which does the real work: every row comes from MariaDB.
// Every result column is sent as NVARCHAR(4000) holding the value's invariant-culture text.
// No TLS, no RPC (parameterised commands, stored procedures), no transactions manager requests.
//
// Usage:    dotnet SqlServerStandIn.dll [port]     listens on 127.0.0.1, port 1433 by default
// MariaDB:  MARIADB_HOST (127.0.0.1), MARIADB_PORT (3306), MARIADB_USER (generator),
//           MARIADB_PASSWORD (generator); the database is the login's Initial Catalog.
// See stubs/start.sh, stubs/sample.sql and stubs/sqlserver.sql.

using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

// Accepts TDS connections on the loopback interface and numbers them from 51 upward as server
// process ids. Each connection gets a TdsSession on its own background thread. The session answers
// prelogin, logs in by opening a MariaDB connection, and answers each SQL batch with MariaDB's
// result sets, which Tokens turns into TDS tokens.
int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1433;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SqlServerStandIn: listening on 127.0.0.1:{port}, forwarding to MariaDB at {TdsSession.Env("MARIADB_HOST", "127.0.0.1")}:{TdsSession.Env("MARIADB_PORT", "3306")}");
int nextId = 50;
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    var session = new TdsSession(client, Interlocked.Increment(ref nextId));
    new Thread(session.Run) { IsBackground = true }.Start();
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
sealed class TdsSession(TcpClient client, int spid)
{
    // Packet types
    const byte SqlBatch = 0x01, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
    // DONE status bits
    const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    const ushort CmdSelect = 0xC1;
    // SQL_Latin1_General_CP1_CI_AS (LCID 0x0409, sort id 52)
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    readonly NetworkStream stream = client.GetStream();
    MySqlConnection? db;
    int packetSize = 4096;
    byte packetId;

    public static string Env(string name, string fallback) =>
        Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte[] payload))
            {
                switch (type)
                {
                    case PreLogin: Send(PreLoginAnswer()); break;
                    case Login7: if (!LogIn(payload)) return; break;
                    case SqlBatch: Send(RunBatch(payload)); break;
                    // Only answers with an attention DONE and cancels nothing. SQL Server would
                    // also stop the running request, but here batches run on this same thread, so
                    // an attention is read only after the batch has finished.
                    case Attention: Send(new Tokens().Done(DoneAttn, 0, 0)); break;
                    default:
                        Send(new Tokens().Error(50000, 16, $"SqlServerStandIn: TDS packet type 0x{type:X2} is not supported (only SQL batches, no RPC)")
                                         .Done(DoneError, 0, 0));
                        break;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine($"SqlServerStandIn: connection {spid}: {e}"); }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    /// <summary>Reads one message (one or more packets, the last with status EOM). False at end of stream.</summary>
    bool ReadMessage(out byte type, out byte[] payload)
    {
        type = 0;
        payload = [];
        var body = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            int got = stream.ReadAtLeast(header, 8, throwOnEndOfStream: false);
            if (got == 0 && body.Length == 0) return false;
            if (got < 8) throw new EndOfStreamException();
            if (body.Length == 0) type = header[0];
            int length = (header[2] << 8) | header[3];
            if (length < 8) throw new InvalidDataException("bad TDS packet length");
            var chunk = new byte[length - 8];
            stream.ReadExactly(chunk);
            body.Write(chunk);
            // Status bit 0x08 (RESETCONNECTION) and 0x10 (RESETCONNECTIONSKIPTRAN) are ignored.
            if ((header[1] & 0x01) != 0) break;
        }
        payload = body.ToArray();
        return true;
    }

    /// <summary>Sends a reply message, split into packets of the negotiated size.</summary>
    void Send(Tokens tokens) => Send(tokens.ToArray());

    void Send(byte[] data)
    {
        int max = packetSize - 8, offset = 0;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            bool last = offset + n == data.Length;
            var packet = new byte[n + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[4] = (byte)(spid >> 8);
            packet[5] = (byte)spid;
            packet[6] = ++packetId;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    static byte[] PreLoginAnswer()
    {
        // Options: token, offset (BE), length (BE); then 0xFF; then the data.
        (byte Token, byte[] Data)[] options =
        [
            (0x00, [16, 0, 0x03, 0xE8, 0, 0]), // VERSION 16.0.1000.0
            (0x01, [0x02]),                    // ENCRYPTION: not supported, so no TLS
            (0x02, [0x00]),                    // INSTOPT
            (0x03, []),                        // THREADID (empty in a server's answer)
            (0x04, [0x00]),                    // MARS off
        ];
        var result = new MemoryStream();
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            result.Write([token, (byte)(offset >> 8), (byte)offset, (byte)(data.Length >> 8), (byte)data.Length]);
            offset += data.Length;
        }
        result.WriteByte(0xFF);
        foreach (var (_, data) in options) result.Write(data);
        return result.ToArray();
    }

    /// <summary>
    /// The user name and password in the login record are never read; every login connects to
    /// MariaDB with the MARIADB_USER and MARIADB_PASSWORD values. SQL Server, by contrast, checks
    /// the client's own credentials and refuses bad ones.
    /// </summary>
    bool LogIn(byte[] login)
    {
        int requested = BitConverter.ToInt32(login, 8);
        string database = ReadLoginString(login, 68);
        string app = ReadLoginString(login, 48);
        var tokens = new Tokens();
        try
        {
            var settings = new MySqlConnectionStringBuilder
            {
                Server = Env("MARIADB_HOST", "127.0.0.1"),
                Port = uint.Parse(Env("MARIADB_PORT", "3306"), CultureInfo.InvariantCulture),
                UserID = Env("MARIADB_USER", "generator"),
                Password = Env("MARIADB_PASSWORD", "generator"),
                Database = database,
                AllowUserVariables = true,     // '@name' in the text is MariaDB's business
                TreatTinyAsBoolean = false,
                ConvertZeroDateTime = true,
                DefaultCommandTimeout = 0,
            };
            db = new MySqlConnection(settings.ConnectionString);
            db.Open();
        }
        catch (Exception e)
        {
            Console.WriteLine($"SqlServerStandIn: connection {spid}: login to '{database}' refused: {e.Message}");
            Send(tokens.Error(e is MySqlException m ? m.Number : 18456, 14, e.Message).Done(DoneError, 0, 0));
            return false;
        }
        Console.WriteLine($"SqlServerStandIn: connection {spid}: logged in to '{database}' ({app})");
        int negotiated = requested is >= 512 and <= 32767 ? requested : 4096;
        tokens.EnvChange(1, Tokens.BVarChar(database), Tokens.BVarChar("master"))
              .EnvChange(7, [(byte)Collation.Length, .. Collation], [0])
              .LoginAck()
              .EnvChange(4, Tokens.BVarChar(negotiated.ToString(CultureInfo.InvariantCulture)), Tokens.BVarChar(packetSize.ToString(CultureInfo.InvariantCulture)))
              .Done(DoneFinal, 0, 0);
        Send(tokens);
        packetSize = negotiated;
        return true;
    }

    /// <summary>A string of the login record: offset and length (in characters) at 'at' and 'at + 2'.</summary>
    static string ReadLoginString(byte[] login, int at)
    {
        int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2);
        return length == 0 || offset + 2 * length > login.Length ? "" : Encoding.Unicode.GetString(login, offset, 2 * length);
    }

    Tokens RunBatch(byte[] payload)
    {
        // ALL_HEADERS: its first 4 bytes give its total length.
        int headers = payload.Length >= 4 ? BitConverter.ToInt32(payload, 0) : 0;
        if (headers < 0 || headers > payload.Length) headers = 0;
        string sql = Encoding.Unicode.GetString(payload, headers, (payload.Length - headers) & ~1);
        var tokens = new Tokens();
        (ushort Status, ushort Cmd, long Count)? pending = null; // DONE of the previous result
        try
        {
            if (db == null) throw new InvalidOperationException("not logged in");
            if (db.State != System.Data.ConnectionState.Open) { db.Close(); db.Open(); }
            using var command = new MySqlCommand(sql, db);
            using var reader = command.ExecuteReader();
            int lastAffected = 0;
            do
            {
                if (pending is { } p) { tokens.Done((ushort)(p.Status | DoneMore), p.Cmd, p.Count); pending = null; }
                if (reader.FieldCount > 0)
                {
                    tokens.ColMetadata(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray());
                    long rows = 0;
                    while (reader.Read())
                    {
                        tokens.Row(Enumerable.Range(0, reader.FieldCount).Select(i => Text(reader, i)).ToArray());
                        rows++;
                    }
                    pending = (DoneCount, CmdSelect, rows);
                }
                else
                {
                    int affected = reader.RecordsAffected;
                    pending = affected >= 0 ? (DoneCount, (ushort)0, affected - lastAffected) : (DoneFinal, (ushort)0, 0);
                    if (affected >= 0) lastAffected = affected;
                }
            } while (reader.NextResult());
            var last = pending ?? (DoneFinal, (ushort)0, 0);
            tokens.Done(last.Status, last.Cmd, last.Count);
        }
        catch (Exception e)
        {
            if (pending is { } p) tokens.Done((ushort)(p.Status | DoneMore), p.Cmd, p.Count);
            tokens.Error(e is MySqlException m ? m.Number : 50000, 16, e.Message).Done(DoneError, 0, 0);
        }
        return tokens;
    }

    /// <summary>A value as text (invariant culture), null for NULL.</summary>
    static string? Text(MySqlDataReader reader, int i)
    {
        if (reader.IsDBNull(i)) return null;
        object value = reader.GetValue(i);
        return value switch
        {
            byte[] bytes when reader.GetDataTypeName(i).Equals("BIT", StringComparison.OrdinalIgnoreCase)
                => bytes.Aggregate(0UL, (n, b) => (n << 8) | b).ToString(CultureInfo.InvariantCulture),
            byte[] bytes => "0x" + Convert.ToHexString(bytes),
            bool b => b ? "1" : "0",
            DateTime d => d.ToString(d.Ticks % TimeSpan.TicksPerSecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
            TimeSpan t => t.ToString("c", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString(),
        };
    }
}

/// <summary>Builds a TDS token stream (little-endian).</summary>
sealed class Tokens
{
    const int MaxChars = 4000; // NVARCHAR(4000)
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    readonly MemoryStream buffer = new();
    readonly BinaryWriter w;

    public Tokens() => w = new BinaryWriter(buffer, Encoding.Unicode);

    public byte[] ToArray() { w.Flush(); return buffer.ToArray(); }

    /// <summary>B_VARCHAR: length in characters (1 byte), then UTF-16LE.</summary>
    public static byte[] BVarChar(string s)
    {
        if (s.Length > 255) s = s[..255];
        return [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
    }

    static byte[] USVarChar(string s)
    {
        if (s.Length > MaxChars) s = s[..MaxChars];
        return [(byte)s.Length, (byte)(s.Length >> 8), .. Encoding.Unicode.GetBytes(s)];
    }

    public Tokens EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
        return this;
    }

    public Tokens LoginAck()
    {
        byte[] name = BVarChar("SqlServerStandIn");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write((byte)1);                              // interface: SQL_TSQL
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        w.Write(name);
        w.Write(new byte[] { 16, 0, 0x03, 0xE8 });     // server version 16.0.1000
        return this;
    }

    public Tokens Done(ushort status, ushort command, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(command);
        w.Write(count);
        return this;
    }

    public Tokens Error(int number, byte severity, string message)
    {
        byte[] text = USVarChar(message), server = BVarChar("SqlServerStandIn"), proc = BVarChar("");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + text.Length + server.Length + proc.Length + 4));
        w.Write(number);
        w.Write((byte)1);   // state
        w.Write(severity);  // class (>= 11: an error)
        w.Write(text);
        w.Write(server);
        w.Write(proc);
        w.Write(1);         // line number
        return this;
    }

    /// <summary>COLMETADATA: every column NVARCHAR(4000), nullable.</summary>
    public Tokens ColMetadata(string[] names)
    {
        w.Write((byte)0x81);
        w.Write((ushort)names.Length);
        foreach (string name in names)
        {
            w.Write(0);                 // user type
            w.Write((ushort)0x0001);    // flags: nullable
            w.Write((byte)0xE7);        // NVARCHAR
            w.Write((ushort)(2 * MaxChars));
            w.Write(Collation);
            w.Write(BVarChar(name));
        }
        return this;
    }

    public Tokens Row(string?[] values)
    {
        w.Write((byte)0xD1);
        foreach (string? value in values)
        {
            if (value == null) { w.Write((ushort)0xFFFF); continue; }
            // Values longer than 4000 UTF-16 units are cut to 4000, or to 3999 where the cut would
            // split a surrogate pair. SQL Server would return the whole value.
            string s = value.Length <= MaxChars ? value : value[..(char.IsHighSurrogate(value[MaxChars - 1]) ? MaxChars - 1 : MaxChars)];
            w.Write((ushort)(2 * s.Length));
            w.Write(Encoding.Unicode.GetBytes(s));
        }
        return this;
    }
}
