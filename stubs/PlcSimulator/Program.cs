// Stand-in for the furnace PLC (a device): a Modbus TCP master that writes holding registers into
// the DataServer's slave from a small text script, as the PLC does while heats run.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace PlcSimulator
{
    /// <summary>
    /// Usage: PlcSimulator.exe script [host [port]] (default 127.0.0.1 502).
    /// Script lines: "register value wait", blank lines and lines from '#' on are skipped.
    /// register is the map's register number (40001.., or 1..; register n is protocol address n-1),
    /// value 0..65535, wait the seconds to wait after the write (may be fractional, may be 0).
    /// Each line is one function 16 (write multiple registers) request for one register.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PlcSimulator.exe script [host [port]]");
                return 2;
            }
            string host = args.Length > 1 ? args[1] : "127.0.0.1";
            int port = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 502;
            try
            {
                string[] lines = File.ReadAllLines(args[0]);
                using (TcpClient client = new TcpClient(host, port))
                {
                    NetworkStream stream = client.GetStream();
                    ushort transaction = 0;
                    for (int n = 0; n < lines.Length; n++)
                    {
                        string line = lines[n];
                        int hash = line.IndexOf('#');
                        if (hash >= 0)
                        {
                            line = line.Substring(0, hash);
                        }
                        string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 0)
                        {
                            continue;
                        }
                        if (parts.Length != 3)
                        {
                            throw new FormatException("line " + (n + 1) + ": expected register value wait");
                        }
                        int register = int.Parse(parts[0], CultureInfo.InvariantCulture);
                        if (register > 40000)
                        {
                            register -= 40000;
                        }
                        ushort value = ushort.Parse(parts[1], CultureInfo.InvariantCulture);
                        double wait = double.Parse(parts[2], CultureInfo.InvariantCulture);

                        WriteRegister(stream, ++transaction, (ushort)(register - 1), value);
                        Console.WriteLine("{0:HH:mm:ss.fff} register {1} = {2}", DateTime.Now, register, value);
                        if (wait > 0)
                        {
                            Thread.Sleep(TimeSpan.FromSeconds(wait));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Sends one Modbus TCP request (MBAP header, unit 1, function 16, one register) and reads
        /// the reply; an exception reply throws.
        /// </summary>
        private static void WriteRegister(NetworkStream stream, ushort transaction, ushort address, ushort value)
        {
            byte[] request = new byte[]
            {
                (byte)(transaction >> 8), (byte)transaction, 0, 0, 0, 9, 1,
                16, (byte)(address >> 8), (byte)address, 0, 1, 2, (byte)(value >> 8), (byte)value
            };
            stream.Write(request, 0, request.Length);

            byte[] header = new byte[7];
            ReadAll(stream, header);
            byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
            ReadAll(stream, pdu);
            if (pdu[0] != 16)
            {
                throw new IOException("Write of protocol address " + address + " refused, exception code " + (pdu.Length > 1 ? pdu[1] : 0) + ".");
            }
        }

        private static void ReadAll(NetworkStream stream, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                {
                    throw new IOException("The slave closed the connection.");
                }
                done += n;
            }
        }
    }
}
