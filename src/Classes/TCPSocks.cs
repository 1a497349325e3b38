using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;


namespace TCPSocks
{
    class Socket
    {
        private TcpClient _client;
        private NetworkStream _stream;

        public void connect(string ip, int port)
        {
            //throws when no one answers at the address
            _client = new TcpClient();
            _client.Connect(ip, port);
            _stream = _client.GetStream();
        }

        public void send(byte[] data)
        {
            _stream.Write(data, 0, data.Length);
        }

        public byte[] receive()
        {
            //the bytes arrived and not read yet, without waiting; null when there are none
            int available = _client.Available;
            if (available == 0)
            {
                return null;
            }
            byte[] data = new byte[available];
            int size = _stream.Read(data, 0, available);
            Array.Resize(ref data, size);
            return data;
        }

        public byte[] receive(int length, int timeoutMs)
        {
            //waits until length bytes have arrived or the time is up; null if nothing came
            byte[] data = new byte[length];
            int size = 0;
            Stopwatch watch = Stopwatch.StartNew();
            while (size < length && watch.ElapsedMilliseconds < timeoutMs)
            {
                if (_client.Available > 0)
                {
                    size += _stream.Read(data, size, Math.Min(_client.Available, length - size));
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
            if (size == 0)
            {
                return null;
            }
            Array.Resize(ref data, size);
            return data;
        }

        public void close()
        {
            _client.Close();
        }
    }
}
