// Part of the SQL Server stand-in (see Program.cs): one client connection, from pre-login to its last request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    public class Session
    {
        private readonly TcpClient client;
        private readonly TdsStream io;
        private readonly Engine engine = new Engine();

        public Session(TcpClient client)
        {
            this.client = client;
            io = new TdsStream(client.GetStream());
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    var message = io.Read(out type, out status);
                    if (message == null) break;
                    // Both reset bits are handled alike here, while SQL Server keeps the open
                    // transaction when only the skip-transaction bit is set.
                    if ((status & 0x18) != 0) engine.Reset();
                    var w = new TokenWriter();
                    switch (type)
                    {
                        case TdsStream.PreLogin:
                            io.Write(TdsStream.Reply, PreLoginReply());
                            continue;
                        case TdsStream.Login7:
                            if (!Login(message, w)) { io.Write(TdsStream.Reply, w.ToArray()); return; }
                            io.Write(TdsStream.Reply, w.ToArray());
                            continue;
                        case TdsStream.SqlBatch:
                            {
                                var r = new TdsReader(message);
                                r.SkipAllHeaders();
                                engine.Batch(Encoding.Unicode.GetString(message, r.Position, message.Length - r.Position), w);
                                break;
                            }
                        case TdsStream.Rpc:
                            Rpc(new TdsReader(message), w);
                            break;
                        case TdsStream.TransactionManager:
                            Transaction(new TdsReader(message), w);
                            break;
                        case TdsStream.Attention:
                            w.Done(0xFD, TokenWriter.DoneAttention, 0, 0);
                            break;
                        default:
                            w.Message(true, 4002, 1, 16, "The incoming tabular data stream (TDS) protocol stream is incorrect (packet type " + type + ").", "", 0);
                            w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                            break;
                    }
                    io.Write(TdsStream.Reply, w.ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
            finally
            {
                engine.Dispose();
                client.Close();
            }
        }

        /// <summary>Answers the pre-login: version 11.0, no encryption (so the login and all else go in clear), no MARS.</summary>
        private static byte[] PreLoginReply()
        {
            var options = new[] { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var ms = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int k = 0; k < options.Length; k++)
            {
                ms.WriteByte((byte)k);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte(0); ms.WriteByte((byte)options[k].Length);
                offset += options[k].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in options) ms.Write(o, 0, o.Length);
            return ms.ToArray();
        }

        /// <summary>LOGIN7: any user and password are accepted; the database named in the login is opened.</summary>
        private bool Login(byte[] m, TokenWriter w)
        {
            int packetSize = BitConverter.ToInt32(m, 8);
            Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string database = field(68);
            try
            {
                engine.Use(database);
            }
            catch (SqlError e)
            {
                w.Message(true, e.Number, 1, e.Severity, e.Message, "", 1);
                w.Message(true, 18456, 1, 14, "Login failed for user '" + field(40) + "'.", "", 1);
                w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                return false;
            }
            w.EnvChange(1, engine.Database, "master");
            w.Message(false, 5701, 2, 0, "Changed database context to '" + engine.Database + "'.", "", 1);
            w.Collation7();
            w.EnvChange(2, "us_english", "");
            w.LoginAck("Microsoft SQL Server");
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            io.PacketSize = packetSize;
            return true;
        }

        private void Rpc(TdsReader r, TokenWriter w)
        {
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                int length = r.UShort();
                string name;
                if (length == 0xFFFF)
                {
                    int id = r.UShort();
                    // Only procedure id 10 is given its name here; the other ids, which SQL Server
                    // maps to its cursor and prepare procedures, get a generic name.
                    name = id == 10 ? "sp_executesql" : "procedure id " + id;
                }
                else name = r.Unicode(length);
                // Flags such as recompile or no-metadata are read and then ignored here.
                r.UShort(); // option flags
                var parameters = new List<Parameter>();
                while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF)
                {
                    var p = new Parameter { Name = r.BVarChar() };
                    p.Output = (r.Byte() & 1) != 0;
                    r.TypedValue(p);
                    parameters.Add(p);
                }
                engine.Rpc(name, parameters, w);
                if (!r.AtEnd) r.Byte(); // separator before the next call of a batch
            }
        }

        private void Transaction(TdsReader r, TokenWriter w)
        {
            r.SkipAllHeaders();
            int request = r.UShort();
            string name = "";
            bool beginAgain = false;
            // The isolation level byte of a begin request is skipped here, where SQL Server
            // applies it to the new transaction.
            if (request == 5) r.Byte();
            if (request == 5 || request == 7 || request == 8 || request == 9) name = r.AtEnd ? "" : r.BVarChar();
            if ((request == 7 || request == 8) && !r.AtEnd) beginAgain = (r.Byte() & 1) != 0;
            engine.Transaction(request, name, beginAgain, w);
        }
    }
}
