// One client connection of the SQL Server stand-in: TDS messages in, PostgreSQL work, TDS replies out.
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

class Session(TcpClient client, string postgres)
{
    readonly NetworkStream stream = client.GetStream();
    NpgsqlConnection db;
    int packetSize = 4096;

    public async Task Run()
    {
        try
        {
            while (true)
            {
                var (type, message) = await Read();
                switch (type)
                {
                    case 0x12: await Send(Prelogin()); break;
                    case 0x10: await Send(await Login(message)); break;
                    case 0x01:
                        int headers = BitConverter.ToInt32(message, 0);
                        await Send(await Execute(Tsql(Encoding.Unicode.GetString(message, headers, message.Length - headers)), []));
                        break;
                    case 0x03: await Send(await Rpc(message)); break;
                    // An attention is only acknowledged and cancels nothing, unlike SQL Server,
                    // which stops the running request.
                    case 0x06: await Send(Reply(w => Tds.Done(w, 0x20, 0))); break;
                }
            }
        }
        catch (Exception e) when (e is EndOfStreamException or IOException) { }
        catch (Exception e) { Console.WriteLine(e); }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    async Task<(byte Type, byte[] Message)> Read()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            await stream.ReadExactlyAsync(header);
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            await stream.ReadExactlyAsync(body);
            message.Write(body);
            if ((header[1] & 0x01) != 0) return (header[0], message.ToArray());
        }
    }

    async Task Send(byte[] message)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, message.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n == message.Length ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Buffer.BlockCopy(message, offset, packet, 8, n);
            await stream.WriteAsync(packet);
            offset += n;
        } while (offset < message.Length);
    }

    static byte[] Reply(Action<BinaryWriter> write)
    {
        var buffer = new MemoryStream();
        using (var w = new BinaryWriter(buffer)) write(w);
        return buffer.ToArray();
    }

    static byte[] ErrorReply(string message) => Reply(w => { Tds.Error(w, message); Tds.Done(w, 0x02, 0); });

    // Option table (VERSION, ENCRYPTION), terminator, version 15.0, encryption "not supported".
    static byte[] Prelogin() => [0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 0x02];

    /// <summary>
    /// The user name and password are never checked, so any login succeeds; SQL Server refuses a
    /// wrong one with a login error.
    /// </summary>
    async Task<byte[]> Login(byte[] login)
    {
        packetSize = BitConverter.ToInt32(login, 8);
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
        var builder = new NpgsqlConnectionStringBuilder(postgres);
        if (database != "") builder.Database = database;
        try
        {
            db = new NpgsqlConnection(builder.ConnectionString);
            await db.OpenAsync();
        }
        catch (Exception e)
        {
            return ErrorReply(e.Message);
        }
        return Reply(w =>
        {
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7);
            w.Write((byte)5); w.Write(Tds.Collation); w.Write((byte)0);
            const string program = "SqlServerStandIn";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write((byte)0x01); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            Tds.BVarchar(w, program); w.Write(new byte[] { 15, 0, 0, 0 });
            Tds.Done(w, 0, 0);
        });
    }

    /// <summary>
    /// A stored-procedure call: select * from dbo.name("param" => $1, ...), every value as text of
    /// unknown type, so PostgreSQL coerces it to the declared parameter type.
    /// </summary>
    async Task<byte[]> Rpc(byte[] m)
    {
        int p = BitConverter.ToInt32(m, 0);
        int length = BitConverter.ToUInt16(m, p);
        // A procedure sent by number, as SqlClient does for sp_executesql, is refused here; SQL
        // Server runs it.
        if (length == 0xFFFF) return ErrorReply("system procedures are not supported");
        string name = Encoding.Unicode.GetString(m, p + 2, length * 2).Replace("[", "").Replace("]", "");
        if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name[4..];
        if (!Regex.IsMatch(name, @"^\w+$")) return ErrorReply($"bad procedure name {name}");
        p += 2 + length * 2 + 2;
        var sql = new StringBuilder($"select * from dbo.{name}(");
        var parameters = new List<NpgsqlParameter>();
        while (p < m.Length)
        {
            string parameter = Encoding.Unicode.GetString(m, p + 1, m[p] * 2).TrimStart('@').ToLowerInvariant();
            p += 1 + m[p] * 2 + 1;
            string value;
            try { value = Tds.ReadValue(Tds.ReadTypeInfo(m, ref p), m, ref p); }
            catch (NotSupportedException e) { return ErrorReply(e.Message); }
            sql.Append(parameters.Count > 0 ? ", " : "").Append('"').Append(parameter.Replace("\"", "\"\"")).Append("\" => $").Append(parameters.Count + 1);
            parameters.Add(new NpgsqlParameter { Value = (object)value ?? DBNull.Value, NpgsqlDbType = NpgsqlDbType.Unknown });
        }
        // The reply carries only result sets and DONE tokens, with no RETURNSTATUS or output
        // parameter values, which SQL Server sends after a procedure call.
        return await Execute(sql.Append(')').ToString(), parameters);
    }

    /// <summary>
    /// Runs the SQL in one transaction; a result of refcursors is replaced by the rows of each cursor.
    /// </summary>
    async Task<byte[]> Execute(string sql, List<NpgsqlParameter> parameters)
    {
        var sets = new List<Tds.ResultSet>();
        try
        {
            // The whole request commits or rolls back as one, so a failing statement also undoes
            // earlier ones; SQL Server in autocommit keeps each completed statement.
            await using var transaction = await db.BeginTransactionAsync();
            var results = new List<Tds.ResultSet>();
            await using (var command = new NpgsqlCommand(sql, db, transaction))
            {
                command.Parameters.AddRange(parameters.ToArray());
                await using var reader = await command.ExecuteReaderAsync();
                do
                {
                    if (reader.FieldCount > 0) results.Add(await Tds.ResultSet.Load(reader));
                } while (await reader.NextResultAsync());
            }
            foreach (var set in results)
            {
                if (set.DataTypes is ["refcursor"])
                {
                    foreach (var row in set.Rows)
                    {
                        await using var fetch = new NpgsqlCommand($"fetch all from \"{((string)row[0]).Replace("\"", "\"\"")}\"", db, transaction);
                        await using var reader = await fetch.ExecuteReaderAsync();
                        sets.Add(await Tds.ResultSet.Load(reader));
                    }
                }
                else sets.Add(set);
            }
            await transaction.CommitAsync();
        }
        catch (Exception e) when (e is NpgsqlException or InvalidCastException or OverflowException)
        {
            return ErrorReply(e is PostgresException pe ? pe.MessageText : e.Message);
        }
        return Reply(w =>
        {
            for (int i = 0; i < sets.Count; i++)
            {
                sets[i].Write(w);
                Tds.Done(w, (ushort)(i < sets.Count - 1 ? 0x11 : 0x10), sets[i].Rows.Count);
            }
            if (sets.Count == 0) Tds.Done(w, 0, 0);
        });
    }

    /// <summary>
    /// The T-SQL forms the project's SQL uses that PostgreSQL reads otherwise: TOP n and a
    /// 'single-quoted' column alias. ISNULL, FORMAT and dbo. names are served by the database.
    /// </summary>
    public static string Tsql(string sql)
    {
        // Text outside these two forms reaches PostgreSQL as written, so other T-SQL runs with
        // PostgreSQL's meaning or fails, unlike on SQL Server.
        var top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        if (top.Success) sql = "select " + sql[top.Length..].TrimEnd().TrimEnd(';') + " limit " + top.Groups[1].Value;
        return Regex.Replace(sql, @"(?<=[\w)]\s*)'(\w+)'(?=\s*(,|\bfrom\b))", "\"$1\"", RegexOptions.IgnoreCase);
    }
}
