// Part of the SQL Server stand-in (see Program.cs): TDS 7.4 packets, tokens and the wire form of the data types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>The SQL Server data types the stand-in speaks on the wire.</summary>
    public enum SqlType
    {
        Bit, TinyInt, SmallInt, Int, BigInt, Real, Float, Decimal, Money, DateTime, SmallDateTime, DateTime2, Date, Time,
        DateTimeOffset, UniqueIdentifier, NVarChar, VarBinary, RowVersion
    }

    /// <summary>A result column: name and SQL Server type.</summary>
    public class Column
    {
        public string Name;
        public SqlType Type;
        public byte Precision = 18, Scale;

        public Column(string name, SqlType type) { Name = name; Type = type; }
    }

    /// <summary>An RPC parameter as the client sent it.</summary>
    public class Parameter
    {
        public string Name;
        public SqlType Type;
        public bool Output;
        public object Value;
    }

    /// <summary>Reads and writes TDS messages (a message is one or more packets) on a socket.</summary>
    public class TdsStream
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;

        private readonly Stream stream;
        public int PacketSize = 4096;

        public TdsStream(Stream stream) { this.stream = stream; }

        /// <summary>Reads one whole message; null when the client has closed the connection.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            type = 0; status = 0;
            var body = new MemoryStream();
            var header = new byte[8];
            do
            {
                if (!ReadExact(header, 8)) return null;
                type = header[0];
                status = header[1];
                int length = (header[2] << 8) | header[3];
                var data = new byte[length - 8];
                if (!ReadExact(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
            } while ((status & 1) == 0);
            return body.ToArray();
        }

        private bool ReadExact(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        /// <summary>Sends a message split into packets of the negotiated size.</summary>
        public void Write(byte type, byte[] data)
        {
            int chunk = PacketSize - 8, offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, data.Length - offset);
                bool last = offset + n >= data.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // Only the packet id is set among header bytes 4 to 7, so the two SPID bytes stay
                // zero, whereas SQL Server puts the session's id there in every packet it sends.
                packet[6] = id++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }
    }

    /// <summary>Cursor over a received message.</summary>
    public class TdsReader
    {
        private readonly byte[] data;
        public int Position;

        public TdsReader(byte[] data, int position = 0) { this.data = data; Position = position; }

        public bool AtEnd { get { return Position >= data.Length; } }
        public byte Peek() { return data[Position]; }
        public byte Byte() { return data[Position++]; }
        public ushort UShort() { var v = BitConverter.ToUInt16(data, Position); Position += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(data, Position); Position += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
        public byte[] Bytes(int n) { var v = new byte[n]; Buffer.BlockCopy(data, Position, v, 0, n); Position += n; return v; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }
        public string UsVarChar() { return Unicode(UShort()); }

        /// <summary>Skips the ALL_HEADERS block that starts batches, RPCs and transaction requests.</summary>
        public void SkipAllHeaders()
        {
            int start = Position;
            Position = start + Int();
        }

        /// <summary>Reads a partially length-prefixed value (the max types); null for NULL.</summary>
        public byte[] Plp()
        {
            ulong total = (ulong)Long();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var body = new MemoryStream();
            for (int n = Int(); n != 0; n = Int()) body.Write(Bytes(n), 0, n);
            return body.ToArray();
        }

        /// <summary>Reads TYPE_INFO then the value of an RPC parameter.</summary>
        public void TypedValue(Parameter p)
        {
            byte t = Byte();
            int len;
            switch (t)
            {
                case 0x30: p.Type = SqlType.TinyInt; p.Value = (long)Byte(); return;
                case 0x32: p.Type = SqlType.Bit; p.Value = Byte() != 0; return;
                case 0x34: p.Type = SqlType.SmallInt; p.Value = (long)BitConverter.ToInt16(Bytes(2), 0); return;
                case 0x38: p.Type = SqlType.Int; p.Value = (long)Int(); return;
                case 0x7F: p.Type = SqlType.BigInt; p.Value = Long(); return;
                case 0x3B: p.Type = SqlType.Real; p.Value = (double)BitConverter.ToSingle(Bytes(4), 0); return;
                case 0x3E: p.Type = SqlType.Float; p.Value = BitConverter.ToDouble(Bytes(8), 0); return;
                case 0x3D: p.Type = SqlType.DateTime; p.Value = Wire.ReadDateTime(Bytes(8)); return;
                case 0x3A: p.Type = SqlType.SmallDateTime; p.Value = Wire.ReadDateTime(Bytes(4)); return;
                case 0x3C: p.Type = SqlType.Money; p.Value = Wire.ReadMoney(Bytes(8)); return;
                case 0x7A: p.Type = SqlType.Money; p.Value = Wire.ReadMoney(Bytes(4)); return;
                case 0x26: // INTN
                    len = Byte();
                    p.Type = len == 1 ? SqlType.TinyInt : len == 2 ? SqlType.SmallInt : len == 4 ? SqlType.Int : SqlType.BigInt;
                    len = Byte();
                    p.Value = len == 0 ? null : len == 1 ? Byte() : len == 2 ? BitConverter.ToInt16(Bytes(2), 0) : len == 4 ? Int() : (object)Long();
                    if (p.Value != null) p.Value = Convert.ToInt64(p.Value);
                    return;
                case 0x68: Byte(); p.Type = SqlType.Bit; len = Byte(); p.Value = len == 0 ? null : (object)(Byte() != 0); return;
                case 0x6D: // FLTN
                    len = Byte(); p.Type = len == 4 ? SqlType.Real : SqlType.Float; len = Byte();
                    p.Value = len == 0 ? null : len == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : (object)BitConverter.ToDouble(Bytes(8), 0);
                    return;
                case 0x6E: Byte(); p.Type = SqlType.Money; len = Byte(); p.Value = len == 0 ? null : (object)Wire.ReadMoney(Bytes(len)); return;
                case 0x6F: Byte(); p.Type = SqlType.DateTime; len = Byte(); p.Value = len == 0 ? null : (object)Wire.ReadDateTime(Bytes(len)); return;
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                    {
                        Byte(); byte precision = Byte(), scale = Byte();
                        p.Type = SqlType.Decimal;
                        len = Byte();
                        if (len == 0) { p.Value = null; return; }
                        bool positive = Byte() == 1;
                        var raw = Bytes(len - 1);
                        var bits = new int[3];
                        for (int i = 0; i < Math.Min(12, raw.Length); i++) bits[i / 4] |= raw[i] << (8 * (i % 4));
                        p.Value = new decimal(bits[0], bits[1], bits[2], !positive, scale);
                        return;
                    }
                case 0x24: Byte(); p.Type = SqlType.UniqueIdentifier; len = Byte(); p.Value = len == 0 ? null : (object)new Guid(Bytes(16)); return;
                case 0x28: p.Type = SqlType.Date; len = Byte(); p.Value = len == 0 ? null : (object)Wire.ReadDate(Bytes(3), 0); return;
                case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                    {
                        byte scale = Byte();
                        len = Byte();
                        p.Type = t == 0x29 ? SqlType.Time : t == 0x2A ? SqlType.DateTime2 : SqlType.DateTimeOffset;
                        if (len == 0) { p.Value = null; return; }
                        var raw = Bytes(len);
                        int timeLen = t == 0x29 ? len : t == 0x2A ? len - 3 : len - 5;
                        var time = Wire.ReadTime(raw, timeLen, scale);
                        if (t == 0x29) p.Value = time;
                        else
                        {
                            var dt = Wire.ReadDate(raw, timeLen).Add(time);
                            if (t == 0x2A) p.Value = dt;
                            else
                            {
                                var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(raw, timeLen + 3));
                                p.Value = new DateTimeOffset(DateTime.SpecifyKind(dt + offset, DateTimeKind.Unspecified), offset);
                            }
                        }
                        return;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                    {
                        int max = UShort();
                        Bytes(5); // collation
                        bool unicode = t == 0xE7 || t == 0xEF;
                        p.Type = SqlType.NVarChar;
                        byte[] raw;
                        if (max == 0xFFFF) raw = Plp();
                        else { len = UShort(); raw = len == 0xFFFF ? null : Bytes(len); }
                        // Non-Unicode text is always decoded as code page 1252, and the collation
                        // bytes skipped above are not consulted, whereas SQL Server decodes
                        // varchar and char data with the code page of the collation the parameter
                        // carries.
                        p.Value = raw == null ? null : unicode ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
                        return;
                    }
                case 0xA5: case 0xAD: // VARBINARY, BINARY
                    {
                        int max = UShort();
                        p.Type = SqlType.VarBinary;
                        if (max == 0xFFFF) p.Value = Plp();
                        else { len = UShort(); p.Value = len == 0xFFFF ? null : Bytes(len); }
                        return;
                    }
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                    {
                        Int();
                        if (t != 0x22) Bytes(5);
                        p.Type = t == 0x22 ? SqlType.VarBinary : SqlType.NVarChar;
                        len = Int();
                        if (len == -1) { p.Value = null; return; }
                        var raw = Bytes(len);
                        // A text parameter is also always decoded as code page 1252, whereas SQL
                        // Server uses the code page of the collation that came with it.
                        p.Value = t == 0x22 ? raw : t == 0x63 ? Encoding.Unicode.GetString(raw) : (object)Encoding.GetEncoding(1252).GetString(raw);
                        return;
                    }
                case 0xF1: // XML
                    {
                        if (Byte() != 0) { BVarChar(); BVarChar(); UsVarChar(); }
                        // An xml parameter, with or without a schema collection, becomes NVarChar
                        // text here, whereas SQL Server keeps it as an xml value and checks it
                        // against the collection.
                        p.Type = SqlType.NVarChar;
                        var raw = Plp();
                        p.Value = raw == null ? null : Encoding.Unicode.GetString(raw);
                        return;
                    }
                default:
                    throw new NotSupportedException("RPC parameter type 0x" + t.ToString("X2"));
            }
        }
    }

    /// <summary>Builds a reply: the token stream of one response.</summary>
    public class TokenWriter
    {
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttention = 0x20;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        private readonly MemoryStream ms = new MemoryStream();
        private readonly BinaryWriter w;

        public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }

        public byte[] ToArray() { return ms.ToArray(); }
        public bool IsEmpty { get { return ms.Length == 0; } }

        private void BVarChar(string s) { s = s ?? ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        private void UsVarChar(string s) { s = s ?? ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a two-byte length before its body.</summary>
        private void Token(byte token, Action<BinaryWriter> body)
        {
            var inner = new MemoryStream();
            body(new BinaryWriter(inner, Encoding.Unicode));
            w.Write(token);
            w.Write((ushort)inner.Length);
            w.Write(inner.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, b =>
            {
                b.Write(type);
                b.Write((byte)newValue.Length); b.Write(Encoding.Unicode.GetBytes(newValue));
                b.Write((byte)oldValue.Length); b.Write(Encoding.Unicode.GetBytes(oldValue));
            });
        }

        public void EnvChangeBinary(byte type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, b =>
            {
                b.Write(type);
                b.Write((byte)newValue.Length); b.Write(newValue);
                b.Write((byte)oldValue.Length); b.Write(oldValue);
            });
        }

        public void Collation7() { EnvChangeBinary(7, Collation, new byte[0]); }

        public void LoginAck(string program)
        {
            Token(0xAD, b =>
            {
                b.Write((byte)1);
                b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                b.Write((byte)program.Length); b.Write(Encoding.Unicode.GetBytes(program));
                b.Write(new byte[] { 11, 0, 0x0C, 0x38 }); // reports version 11.0.3128 (SQL Server 2012)
            });
        }

        public void Message(bool error, int number, byte state, byte severity, string text, string proc, int line)
        {
            Token(error ? (byte)0xAA : (byte)0xAB, b =>
            {
                b.Write(number); b.Write(state); b.Write(severity);
                b.Write((ushort)text.Length); b.Write(Encoding.Unicode.GetBytes(text));
                // The server name is always sent empty, whereas SQL Server fills this field of an
                // error or info token with its own server name.
                b.Write((byte)0);
                b.Write((byte)(proc ?? "").Length); b.Write(Encoding.Unicode.GetBytes(proc ?? ""));
                b.Write(line);
            });
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            w.Write(token); w.Write(status); w.Write(command); w.Write(count);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ColumnMetadata(IList<Column> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                w.Write((uint)0);                 // user type
                // Every column but rowversion is flagged nullable and updateable, whatever it was
                // declared with, whereas SQL Server reports each column's own nullability.
                w.Write((ushort)(c.Type == SqlType.RowVersion ? 0x0 : 0x9)); // nullable, updateable
                TypeInfo(c.Type, c.Precision, c.Scale);
                BVarChar(c.Name);
            }
        }

        private void TypeInfo(SqlType type, byte precision, byte scale)
        {
            switch (type)
            {
                case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case SqlType.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                case SqlType.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case SqlType.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                // Money and smallmoney columns both go out as 8-byte money, because smallmoney
                // parses to Money, whereas SQL Server describes smallmoney with length 4.
                case SqlType.Money: w.Write((byte)0x6E); w.Write((byte)8); break;
                case SqlType.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(precision); w.Write(scale); break;
                case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case SqlType.SmallDateTime: w.Write((byte)0x6F); w.Write((byte)4); break;
                // datetime2, time and datetimeoffset always go out with scale 7, whereas SQL
                // Server sends the column's declared fractional-second scale.
                case SqlType.DateTime2: w.Write((byte)0x2A); w.Write((byte)7); break;
                case SqlType.Date: w.Write((byte)0x28); break;
                case SqlType.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                case SqlType.DateTimeOffset: w.Write((byte)0x2B); w.Write((byte)7); break;
                case SqlType.UniqueIdentifier: w.Write((byte)0x24); w.Write((byte)16); break;
                // Text and binary columns are always described as nvarchar(max) and
                // varbinary(max), whatever length they were declared with, so their values travel
                // as PLP chunks, whereas SQL Server sends each column's declared type and length.
                case SqlType.NVarChar: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                case SqlType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                case SqlType.RowVersion: w.Write((byte)0xAD); w.Write((ushort)8); break;
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i].Type, columns[i].Scale, values[i]);
        }

        /// <summary>An output parameter of a procedure call.</summary>
        public void ReturnValue(int ordinal, Parameter p)
        {
            w.Write((byte)0xAC);
            w.Write((ushort)ordinal);
            BVarChar(p.Name);
            w.Write((byte)1);
            w.Write((uint)0);
            w.Write((ushort)0x9);
            // Output decimals are always described with precision 38 and the scale the CLR decimal
            // carries, whereas SQL Server uses the precision and scale the parameter was declared
            // with.
            TypeInfo(p.Type, 38, p.Type == SqlType.Decimal ? Wire.ScaleOf(p.Value) : (byte)0);
            Value(p.Type, p.Type == SqlType.Decimal ? Wire.ScaleOf(p.Value) : (byte)0, p.Value);
        }

        private void Value(SqlType type, byte scale, object v)
        {
            if (v is DBNull) v = null;
            switch (type)
            {
                case SqlType.Bit: Fixed(v == null ? null : new[] { Wire.ToBool(v) ? (byte)1 : (byte)0 }); break;
                case SqlType.TinyInt: Fixed(v == null ? null : new[] { (byte)Convert.ToInt64(v, CultureInfo.InvariantCulture) }); break;
                case SqlType.SmallInt: Fixed(v == null ? null : BitConverter.GetBytes((short)Convert.ToInt64(v, CultureInfo.InvariantCulture))); break;
                case SqlType.Int: Fixed(v == null ? null : BitConverter.GetBytes((int)Convert.ToInt64(v, CultureInfo.InvariantCulture))); break;
                case SqlType.BigInt: Fixed(v == null ? null : BitConverter.GetBytes(Convert.ToInt64(v, CultureInfo.InvariantCulture))); break;
                case SqlType.Real: Fixed(v == null ? null : BitConverter.GetBytes(Convert.ToSingle(v, CultureInfo.InvariantCulture))); break;
                case SqlType.Float: Fixed(v == null ? null : BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
                case SqlType.Money:
                    {
                        if (v == null) { Fixed(null); break; }
                        long m = (long)Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture) * 10000m);
                        var b = new byte[8];
                        BitConverter.GetBytes((int)(m >> 32)).CopyTo(b, 0);
                        BitConverter.GetBytes((int)m).CopyTo(b, 4);
                        Fixed(b);
                        break;
                    }
                case SqlType.Decimal:
                    {
                        if (v == null) { Fixed(null); break; }
                        decimal d = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), scale) + new decimal(0, 0, 0, false, scale);
                        int[] bits = decimal.GetBits(d);
                        var b = new byte[17];
                        b[0] = (byte)(d < 0 ? 0 : 1);
                        for (int i = 0; i < 3; i++) BitConverter.GetBytes(bits[i]).CopyTo(b, 1 + 4 * i);
                        Fixed(b);
                        break;
                    }
                case SqlType.DateTime:
                case SqlType.SmallDateTime:
                    {
                        if (v == null) { Fixed(null); break; }
                        var dt = Wire.ToDateTime(v);
                        var b = new byte[8];
                        BitConverter.GetBytes((int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays).CopyTo(b, 0);
                        BitConverter.GetBytes((uint)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)).CopyTo(b, 4);
                        if (type == SqlType.SmallDateTime)
                        {
                            b = new byte[4];
                            BitConverter.GetBytes((ushort)(dt.Date - new DateTime(1900, 1, 1)).TotalDays).CopyTo(b, 0);
                            // Seconds are cut off, not rounded: 10:15:40 gives TotalMinutes
                            // 615.67, which goes out as 615. SQL Server rounds a smalldatetime to
                            // the nearest minute, which would give 616.
                            BitConverter.GetBytes((ushort)dt.TimeOfDay.TotalMinutes).CopyTo(b, 2);
                        }
                        Fixed(b);
                        break;
                    }
                case SqlType.DateTime2:
                    {
                        if (v == null) { Fixed(null); break; }
                        var dt = Wire.ToDateTime(v);
                        var b = new byte[8];
                        Wire.WriteTime(b, 0, dt.TimeOfDay);
                        Wire.WriteDate(b, 5, dt);
                        Fixed(b);
                        break;
                    }
                case SqlType.Date:
                    {
                        if (v == null) { Fixed(null); break; }
                        var b = new byte[3];
                        Wire.WriteDate(b, 0, Wire.ToDateTime(v));
                        Fixed(b);
                        break;
                    }
                case SqlType.Time:
                    {
                        if (v == null) { Fixed(null); break; }
                        var b = new byte[5];
                        Wire.WriteTime(b, 0, v is TimeSpan ? (TimeSpan)v : v is DateTime ? ((DateTime)v).TimeOfDay
                            : TimeSpan.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                        Fixed(b);
                        break;
                    }
                case SqlType.DateTimeOffset:
                    {
                        if (v == null) { Fixed(null); break; }
                        var dto = v is DateTimeOffset ? (DateTimeOffset)v : DateTimeOffset.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        var b = new byte[10];
                        Wire.WriteTime(b, 0, dto.UtcDateTime.TimeOfDay);
                        Wire.WriteDate(b, 5, dto.UtcDateTime);
                        BitConverter.GetBytes((short)dto.Offset.TotalMinutes).CopyTo(b, 8);
                        Fixed(b);
                        break;
                    }
                case SqlType.UniqueIdentifier: Fixed(v == null ? null : Wire.ToGuid(v).ToByteArray()); break;
                case SqlType.NVarChar: Plp(v == null ? null : Encoding.Unicode.GetBytes(Wire.ToText(v))); break;
                case SqlType.VarBinary: Plp(v == null ? null : Wire.ToBytes(v)); break;
                case SqlType.RowVersion:
                    if (v == null) w.Write((ushort)0xFFFF);
                    else { var b = Wire.ToBytes(v); w.Write((ushort)b.Length); w.Write(b); }
                    break;
            }
        }

        private void Fixed(byte[] b)
        {
            if (b == null) { w.Write((byte)0); return; }
            w.Write((byte)b.Length);
            w.Write(b);
        }

        private void Plp(byte[] b)
        {
            if (b == null) { w.Write(0xFFFFFFFFFFFFFFFF); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
            w.Write(0);
        }
    }

    /// <summary>Conversions between the wire forms, CLR values and the values stored in SQLite.</summary>
    public static class Wire
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-dd HH:mm",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz", "yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy"
        };

        public static DateTime ReadDateTime(byte[] b)
        {
            if (b.Length == 4)
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0))
                .AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
        }

        public static decimal ReadMoney(byte[] b)
        {
            long m = b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
            return m / 10000m;
        }

        public static DateTime ReadDate(byte[] b, int at)
        {
            return new DateTime(1, 1, 1).AddDays(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));
        }

        public static TimeSpan ReadTime(byte[] b, int len, byte scale)
        {
            long units = 0;
            for (int i = len - 1; i >= 0; i--) units = (units << 8) | b[i];
            for (int s = scale; s < 7; s++) units *= 10;
            return new TimeSpan(units);
        }

        public static void WriteTime(byte[] b, int at, TimeSpan t)
        {
            long units = t.Ticks;
            for (int i = 0; i < 5; i++) { b[at + i] = (byte)units; units >>= 8; }
        }

        public static void WriteDate(byte[] b, int at, DateTime d)
        {
            int days = (int)(d.Date - new DateTime(1, 1, 1)).TotalDays;
            b[at] = (byte)days; b[at + 1] = (byte)(days >> 8); b[at + 2] = (byte)(days >> 16);
        }

        public static byte ScaleOf(object v)
        {
            return v is decimal ? (byte)((decimal.GetBits((decimal)v)[3] >> 16) & 0xFF) : (byte)0;
        }

        public static bool ToBool(object v)
        {
            if (v is bool) return (bool)v;
            if (v is string)
            {
                var s = ((string)v).Trim();
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                return Convert.ToDouble(s, CultureInfo.InvariantCulture) != 0;
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
        }

        public static DateTime ToDateTime(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is DateTimeOffset) return ((DateTimeOffset)v).DateTime;
            var s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
            DateTime d;
            if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.Parse(s, CultureInfo.InvariantCulture);
        }

        public static Guid ToGuid(object v)
        {
            if (v is Guid) return (Guid)v;
            if (v is byte[]) return new Guid((byte[])v);
            return new Guid(Convert.ToString(v, CultureInfo.InvariantCulture).Trim());
        }

        public static string ToText(object v)
        {
            if (v is string) return (string)v;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is Guid) return ((Guid)v).ToString().ToUpperInvariant();
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static byte[] ToBytes(object v)
        {
            if (v is byte[]) return (byte[])v;
            if (v is Guid) return ((Guid)v).ToByteArray();
            if (v is long) { var b = BitConverter.GetBytes((long)v); Array.Reverse(b); return b; }
            return Encoding.UTF8.GetBytes(ToText(v));
        }

        /// <summary>The value as SQLite stores it: text for dates and GUIDs, integers for bits, reals for decimals.</summary>
        public static object ToStorage(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is Guid) return ((Guid)v).ToString().ToUpperInvariant();
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).ToString(DateFormat + "zzz", CultureInfo.InvariantCulture);
            if (v is TimeSpan) return ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            if (v is int || v is short || v is byte) return Convert.ToInt64(v);
            if (v is float) return (double)(float)v;
            return v;
        }
    }
}
