// Stand-in for the FSM Monitor's Modbus TCP side, so that PQM-Tool starts and runs without the device.
// It is not the monitor: every read of input registers (function 4) gets that many registers whose
// values change each second, every write (function 16) gets the standard echo, and after a write to
// ModbusRegistryUploadHistoryMeasuresAll it serves a few history records, then answers the next read of
// history block 0 with exception 0x84 ("no more records"). Register numbers come from src/App.config.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;


namespace PQM_Tool
{
    class ModbusDevice
    {
        private const int HistoryRecords = 3;

        private static ushort _uploadHistoryAll, _historyBlock0, _historyBlock5;
        private static readonly DateTime _started = DateTime.Now;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["DeviceModbusPort"]);
            _uploadHistoryAll = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryUploadHistoryMeasuresAll"]);
            _historyBlock0 = FirstRegister("ModbusRegistryRangeUploadHistoryMeasuresAllBlock0");
            _historyBlock5 = FirstRegister("ModbusRegistryRangeUploadHistoryMeasuresAllBlock5");

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Modbus stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)).Start();
            }
        }

        private static ushort FirstRegister(string key)
        {
            string range = ConfigurationManager.AppSettings[key];
            return Convert.ToUInt16(range.Substring(0, range.IndexOf('-')));
        }

        private static void Serve(TcpClient client)
        {
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            int historyRecordsLeft = -1; //-1: no history upload in progress
            byte[] header = new byte[7];
            try
            {
                while (Read(stream, header))
                {
                    //MBAP header, then function, first register and register count
                    byte[] pdu = new byte[(header[4] << 8 | header[5]) - 1];
                    if (!Read(stream, pdu))
                    {
                        break;
                    }
                    ushort register = (ushort)(pdu[1] << 8 | pdu[2]);
                    int count = pdu[3] << 8 | pdu[4];
                    byte[] reply;

                    if (pdu[0] == 16)
                    {
                        if (register == _uploadHistoryAll)
                        {
                            historyRecordsLeft = HistoryRecords;
                        }
                        reply = new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
                    }
                    else if (register == _historyBlock0 && historyRecordsLeft == 0)
                    {
                        historyRecordsLeft = -1;
                        reply = new byte[] { 0x84, 2 };
                    }
                    else
                    {
                        if (register == _historyBlock5 && historyRecordsLeft > 0)
                        {
                            historyRecordsLeft--;
                        }
                        //each byte a two-digit BCD number that moves on every second
                        int seconds = (int)(DateTime.Now - _started).TotalSeconds;
                        reply = new byte[2 + count * 2];
                        reply[0] = pdu[0];
                        reply[1] = (byte)(count * 2);
                        for (int i = 0; i < count; i++)
                        {
                            int value = (seconds + register + i) % 100;
                            reply[2 + 2 * i] = reply[3 + 2 * i] = (byte)(value / 10 << 4 | value % 10);
                        }
                    }

                    byte[] response = new byte[7 + reply.Length];
                    Array.Copy(header, response, 7);
                    response[4] = (byte)((reply.Length + 1) >> 8);
                    response[5] = (byte)(reply.Length + 1);
                    reply.CopyTo(response, 7);
                    stream.Write(response, 0, response.Length);
                }
            }
            catch (IOException)
            {
                //the tool has disconnected
            }
            client.Close();
        }

        private static bool Read(NetworkStream stream, byte[] buffer)
        {
            int size = 0;
            while (size < buffer.Length)
            {
                int read = stream.Read(buffer, size, buffer.Length - size);
                if (read == 0)
                {
                    return false;
                }
                size += read;
            }
            return true;
        }
    }
}
