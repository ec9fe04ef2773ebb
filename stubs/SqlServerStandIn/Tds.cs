// TDS 7.4 encoding for the SQL Server stand-in: the tokens it answers with, the parameter types
// SqlClient sends, and the column types that carry PostgreSQL results.
using System.Globalization;
using System.Numerics;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

static class Tds
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static readonly DateTime Epoch = new(1900, 1, 1);

    public static void Done(BinaryWriter w, ushort status, long rows)
    {
        w.Write((byte)0xFD); w.Write(status); w.Write((ushort)0); w.Write(rows);
    }

    public static void BVarchar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length); w.Write(Encoding.Unicode.GetBytes(text));
    }

    public static void Error(BinaryWriter w, string message)
    {
        if (message.Length > 4000) message = message[..4000];
        const string server = "SqlServerStandIn";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error goes out as number 50000, state 1 and class 16, with no procedure or line.
        // SQL Server sends the error's own number, state, severity and line.
        w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
        BVarchar(w, server); BVarchar(w, "");
        w.Write(0);
    }

    public record TypeInfo(byte Type, int Length, byte Scale);

    public static TypeInfo ReadTypeInfo(byte[] m, ref int p)
    {
        byte type = m[p++];
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: // INTN, BITN, FLTN, DATETIMN, GUID
                return new TypeInfo(type, m[p++], 0);
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN: length, precision, scale
                p += 3;
                return new TypeInfo(type, m[p - 3], m[p - 1]);
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR: max length, collation
                p += 7;
                return new TypeInfo(type, BitConverter.ToUInt16(m, p - 7), 0);
            case 0xA5: case 0xAD: // VARBINARY, BINARY
                p += 2;
                return new TypeInfo(type, BitConverter.ToUInt16(m, p - 2), 0);
            case 0xF3: // table-valued parameter: database, schema and type names
                for (int i = 0; i < 3; i++) p += 1 + m[p] * 2;
                return new TypeInfo(type, 0, 0);
            default:
                // Parameters of other types, such as date, time, datetime2 or money, are refused
                // here, while SQL Server accepts them.
                throw new NotSupportedException($"TDS type 0x{type:X2} is not supported");
        }
    }

    /// <summary>
    /// A parameter value as PostgreSQL text (null for NULL); a table-valued parameter becomes the
    /// text of an array of composite rows.
    /// </summary>
    public static string ReadValue(TypeInfo t, byte[] m, ref int p)
    {
        var c = CultureInfo.InvariantCulture;
        if (t.Type == 0xF3) return ReadTable(m, ref p);
        if (t.Length == 0xFFFF) return Text(t, ReadPlp(m, ref p));
        int n;
        if (t.Type is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD)
        {
            n = BitConverter.ToUInt16(m, p);
            p += 2;
            if (n == 0xFFFF) return null;
        }
        else if ((n = m[p++]) == 0) return null;
        var v = m.AsSpan(p, n);
        p += n;
        switch (t.Type)
        {
            case 0x26:
                return (n switch { 1 => v[0], 2 => BitConverter.ToInt16(v), 4 => BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) }).ToString(c);
            case 0x68:
                return v[0] != 0 ? "true" : "false";
            case 0x6D:
                return (n == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v)).ToString("R", c);
            case 0x24:
                return new Guid(v).ToString();
            case 0x6F:
                var date = n == 8
                    ? Epoch.AddDays(BitConverter.ToInt32(v)).AddMilliseconds((int)(BitConverter.ToUInt32(v[4..]) / 0.3 + 0.5))
                    : Epoch.AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v[2..]));
                return date.ToString("yyyy-MM-dd HH:mm:ss.fff", c);
            case 0x6A: case 0x6C:
                string digits = new BigInteger(v[1..], isUnsigned: true).ToString(c).PadLeft(t.Scale + 1, '0');
                return (v[0] == 0 ? "-" : "") + (t.Scale == 0 ? digits : digits[..^t.Scale] + "." + digits[^t.Scale..]);
            default:
                return Text(t, v.ToArray());
        }
    }

    static string Text(TypeInfo t, byte[] bytes) => bytes == null ? null : t.Type switch
    {
        0xE7 or 0xEF => Encoding.Unicode.GetString(bytes),
        0xA7 or 0xAF => Encoding.Latin1.GetString(bytes),
        _ => "\\x" + Convert.ToHexString(bytes),
    };

    static byte[] ReadPlp(byte[] m, ref int p)
    {
        ulong total = BitConverter.ToUInt64(m, p);
        p += 8;
        if (total == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        for (int chunk; (chunk = BitConverter.ToInt32(m, p)) != 0; p += chunk)
        {
            p += 4;
            bytes.Write(m, p, chunk);
        }
        p += 4;
        return bytes.ToArray();
    }

    static string ReadTable(byte[] m, ref int p)
    {
        int count = BitConverter.ToUInt16(m, p);
        p += 2;
        if (count == 0xFFFF) return null;
        var columns = new List<TypeInfo>();
        for (int i = 0; i < count; i++)
        {
            p += 4 + 2; // user type, flags
            columns.Add(ReadTypeInfo(m, ref p));
            p += 1 + m[p] * 2; // name
        }
        while (m[p] != 0) // optional ordering tokens
        {
            int n = BitConverter.ToUInt16(m, p + 1);
            p += 3 + n * (m[p] == 0x10 ? 3 : 2);
        }
        p++;
        var rows = new List<string>();
        while (m[p++] == 0x01)
        {
            var fields = new List<string>();
            foreach (var column in columns)
            {
                string value = ReadValue(column, m, ref p);
                fields.Add(value == null ? "" : Quote(value));
            }
            rows.Add(Quote("(" + string.Join(",", fields) + ")"));
        }
        return "{" + string.Join(",", rows) + "}";
    }

    static string Quote(string text) => "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

    /// <summary>
    /// The rows of one PostgreSQL result, written as COLMETADATA and ROW tokens.
    /// </summary>
    public class ResultSet
    {
        public string[] Names, DataTypes;
        Type[] types;
        public List<object[]> Rows = [];

        public static async Task<ResultSet> Load(NpgsqlDataReader reader)
        {
            int n = reader.FieldCount;
            var set = new ResultSet { Names = new string[n], DataTypes = new string[n], types = new Type[n] };
            for (int i = 0; i < n; i++)
            {
                set.Names[i] = reader.GetName(i) == "?column?" ? "" : reader.GetName(i);
                set.DataTypes[i] = reader.GetDataTypeName(i);
                set.types[i] = reader.GetFieldType(i);
            }
            while (await reader.ReadAsync())
            {
                var row = new object[n];
                reader.GetValues(row);
                set.Rows.Add(row);
            }
            return set;
        }

        public void Write(BinaryWriter w)
        {
            var scales = new byte[Names.Length];
            var plp = new bool[Names.Length];
            foreach (var row in Rows)
                for (int i = 0; i < row.Length; i++)
                    if (row[i] is decimal d) scales[i] = Math.Max(scales[i], d.Scale);
            w.Write((byte)0x81); w.Write((ushort)Names.Length);
            for (int i = 0; i < Names.Length; i++)
            {
                // Every column is flagged nullable, whatever PostgreSQL says of it; SQL Server
                // flags only columns that allow NULL.
                w.Write(0); w.Write((ushort)0x0001);
                switch (Type.GetTypeCode(types[i]))
                {
                    case TypeCode.Int16: w.Write((byte)0x26); w.Write((byte)2); break;
                    case TypeCode.Int32: w.Write((byte)0x26); w.Write((byte)4); break;
                    case TypeCode.Int64: w.Write((byte)0x26); w.Write((byte)8); break;
                    case TypeCode.Boolean: w.Write((byte)0x68); w.Write((byte)1); break;
                    // Decimals are always described as precision 38 with the largest scale found
                    // in the rows, not the declared precision and scale that SQL Server reports.
                    // For example, values 280.6 and 1.25 make the column scale 2, and 280.6 is
                    // sent as 28060; with no decimal value the scale is 0.
                    case TypeCode.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(scales[i]); break;
                    case TypeCode.Single: case TypeCode.Double: w.Write((byte)0x6D); w.Write((byte)8); break;
                    // Every date and time goes out as DATETIME, so the time is rounded to 1/300
                    // second whatever the source column's type.
                    case TypeCode.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    default:
                        plp[i] = true;
                        // Any other type, text included, is described as varbinary(max) or
                        // nvarchar(max) and sent in PLP form, instead of the column's declared
                        // type and length.
                        if (types[i] == typeof(byte[])) { w.Write((byte)0xA5); w.Write((ushort)0xFFFF); }
                        else { w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); }
                        break;
                }
                BVarchar(w, Names[i]);
            }
            foreach (var row in Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) WriteValue(w, row[i], plp[i], scales[i]);
            }
        }

        static void WriteValue(BinaryWriter w, object value, bool plp, byte scale)
        {
            switch (value)
            {
                case DBNull:
                    if (plp) w.Write(ulong.MaxValue);
                    else w.Write((byte)0);
                    return;
                case short v: w.Write((byte)2); w.Write(v); return;
                case int v: w.Write((byte)4); w.Write(v); return;
                case long v: w.Write((byte)8); w.Write(v); return;
                case bool v: w.Write((byte)1); w.Write(v); return;
                case float v: w.Write((byte)8); w.Write((double)v); return;
                case double v: w.Write((byte)8); w.Write(v); return;
                case DateTime v:
                    w.Write((byte)8); w.Write((v.Date - Epoch).Days); w.Write((uint)Math.Round(v.TimeOfDay.TotalMilliseconds * 0.3));
                    return;
                case decimal v:
                    var bytes = new byte[16];
                    Scaled(v, scale).TryWriteBytes(bytes, out _, isUnsigned: true);
                    w.Write((byte)17); w.Write((byte)(v < 0 ? 0 : 1)); w.Write(bytes);
                    return;
                case byte[] v:
                    Plp(w, v); return;
                default:
                    Plp(w, Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))); return;
            }
        }

        static BigInteger Scaled(decimal v, byte scale)
        {
            int[] bits = decimal.GetBits(v);
            var mantissa = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
            return mantissa * BigInteger.Pow(10, scale - v.Scale);
        }

        static void Plp(BinaryWriter w, byte[] bytes)
        {
            w.Write((ulong)bytes.Length);
            if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
            w.Write(0);
        }
    }
}
