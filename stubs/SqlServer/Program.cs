// SQL Server stand-in, not SQL Server: SQL Server can't be had here. It listens on 127.0.0.1, speaks as
// much TDS as the page's System.Data.SqlClient needs (pre-login, login, SQL batches, sp_executesql
// calls with NVARCHAR parameters) and hands every statement with its parameters to PostgreSQL through
// Npgsql. PostgreSQL does all the work; rows and errors go back as TDS tokens, every column as NVARCHAR.
// Settings: dotnet SqlServer.dll [port] [Npgsql connection string]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

var port = args.Length > 0 ? int.Parse(args[0]) : 14330;
var postgres = args.Length > 1 ? args[1] : "Host=127.0.0.1;Username=hospital;Password=hospital;Database=hospital";
await using var database = NpgsqlDataSource.Create(postgres);
// T-SQL joins strings with +, so PostgreSQL gets a + operator on text.
using (var setup = database.CreateCommand(Tds.Concatenation)) setup.ExecuteNonQuery();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Tds.Serve(client, database)) { IsBackground = true }.Start();
}

static class Tds
{
    public const string Concatenation = """
        CREATE OR REPLACE FUNCTION tds_concat(text, text) RETURNS text AS 'SELECT $1 || $2' LANGUAGE sql IMMUTABLE;
        DO $$ BEGIN
            IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
                CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tds_concat);
            END IF;
        END $$;
        """;

    // Latin1_General_CI_AS: LCID 0x0409, case-insensitive and accent-sensitive, sort id 52.
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    // VERSION (16.0) and ENCRYPTION 0x02: encryption not supported, so the login comes in clear.
    static readonly byte[] PreLoginReply = [0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02];

    const int PacketSize = 4096;

    public static void Serve(TcpClient client, NpgsqlDataSource database)
    {
        using var connection = client;
        var stream = client.GetStream();
        try
        {
            while (true)
            {
                var (type, message) = Receive(stream);
                switch (type)
                {
                    case 0x12: Send(stream, PreLoginReply); break;
                    case 0x10: Send(stream, LoginReply()); break;
                    case 0x01:
                        int headers = HeadersLength(message);
                        Send(stream, Run(database, Encoding.Unicode.GetString(message, headers, message.Length - headers), []));
                        break;
                    case 0x03:
                        var values = RpcValues(message);
                        Send(stream, Run(database, values[0].Value!, values.Skip(2)));
                        break;
                }
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
    }

    // One message, across as many packets as it takes; status bit 0x01 marks its last packet.
    static (byte Type, byte[] Message) Receive(Stream stream)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (header[0], message.ToArray());
    }

    static void Send(Stream stream, byte[] payload)
    {
        byte packet = 1;
        for (int at = 0; ; at += PacketSize - 8, packet++)
        {
            int length = Math.Min(PacketSize - 8, payload.Length - at);
            bool last = at + length == payload.Length;
            stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet, 0]);
            stream.Write(payload, at, length);
            if (last) return;
        }
    }

    static int HeadersLength(byte[] message) => BitConverter.ToInt32(message, 0);

    // sp_executesql: ALL_HEADERS, 0xFFFF and the procedure id, option flags, then the statement, the
    // declarations and each named value, all NVARCHAR: name, status, 0xE7, max length, collation, value.
    static List<(string Name, string? Value)> RpcValues(byte[] message)
    {
        var values = new List<(string, string?)>();
        for (int at = HeadersLength(message) + 6; at < message.Length;)
        {
            int nameLength = message[at++] * 2;
            var name = Encoding.Unicode.GetString(message, at, nameLength);
            at += nameLength + 1 + 1 + 2 + 5;
            int length = BitConverter.ToUInt16(message, at);
            at += 2;
            if (length == 0xFFFF)
            {
                values.Add((name, null));
                continue;
            }
            values.Add((name, Encoding.Unicode.GetString(message, at, length)));
            at += length;
        }
        return values;
    }

    static byte[] LoginReply()
    {
        var reply = new MemoryStream();
        var writer = new BinaryWriter(reply);
        var program = Encoding.Unicode.GetBytes("SQL Server stand-in");
        writer.Write((byte)0xAD); // LOGINACK
        writer.Write((ushort)(1 + 4 + 1 + program.Length + 4));
        writer.Write((byte)1);
        writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        writer.Write((byte)(program.Length / 2));
        writer.Write(program);
        writer.Write(new byte[] { 16, 0, 0, 0 });
        writer.Write((byte)0xE3); // ENVCHANGE 7: the collation, which the client needs for parameters
        writer.Write((ushort)(1 + 1 + Collation.Length + 1));
        writer.Write((byte)7);
        writer.Write((byte)Collation.Length);
        writer.Write(Collation);
        writer.Write((byte)0);
        Done(writer, 0, 0, 0);
        return reply.ToArray();
    }

    // Parameter values go untyped, so PostgreSQL infers their types from the statement as SQL Server
    // converts them (hid=@hid with "5").
    static byte[] Run(NpgsqlDataSource database, string sql, IEnumerable<(string Name, string? Value)> values)
    {
        var reply = new MemoryStream();
        var writer = new BinaryWriter(reply);
        try
        {
            using var command = database.CreateCommand(sql);
            foreach (var (name, value) in values)
                command.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = (object?)value ?? DBNull.Value });
            using var reader = command.ExecuteReader();
            long rows = 0;
            if (reader.FieldCount > 0)
            {
                writer.Write((byte)0x81); // COLMETADATA
                writer.Write((ushort)reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    writer.Write(0); // user type
                    writer.Write((ushort)0x0001); // nullable
                    writer.Write((byte)0xE7);
                    writer.Write((ushort)8000);
                    writer.Write(Collation);
                    WriteName(writer, reader.GetName(i));
                }
                while (reader.Read())
                {
                    rows++;
                    writer.Write((byte)0xD1); // ROW
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (reader.IsDBNull(i))
                        {
                            writer.Write((ushort)0xFFFF);
                            continue;
                        }
                        var text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)!);
                        writer.Write((ushort)text.Length);
                        writer.Write(text);
                    }
                }
            }
            else rows = reader.RecordsAffected;
            Done(writer, 0x0010, 0xC1, rows);
        }
        catch (Exception e) when (e is NpgsqlException or InvalidCastException)
        {
            reply.SetLength(0);
            var text = Encoding.Unicode.GetBytes(e.Message);
            writer.Write((byte)0xAA); // ERROR, severity 16
            writer.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
            writer.Write(50000);
            writer.Write((byte)1);
            writer.Write((byte)16);
            writer.Write((ushort)(text.Length / 2));
            writer.Write(text);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write(0);
            Done(writer, 0x0002, 0, 0);
        }
        return reply.ToArray();
    }

    static void WriteName(BinaryWriter writer, string name)
    {
        var bytes = Encoding.Unicode.GetBytes(name);
        writer.Write((byte)(bytes.Length / 2));
        writer.Write(bytes);
    }

    static void Done(BinaryWriter writer, ushort status, ushort command, long rows)
    {
        writer.Write((byte)0xFD);
        writer.Write(status);
        writer.Write(command);
        writer.Write(rows);
    }
}
