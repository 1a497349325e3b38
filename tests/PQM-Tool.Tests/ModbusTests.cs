/*
 * Tests TCPSocks.Socket and ModbusHelper against a raw loopback peer: each test gets a fresh
 * listener, a client socket connected to it and the accepted server-side Socket. Tests check the
 * request bytes the peer receives and what receive returns after the peer sends a reply.
 * Connecting before AcceptSocket works because the listener queues the pending connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PQM_Tool.Tests
{
    // The Modbus link against a loopback peer that answers as the monitor does
    public class ModbusTests : IDisposable
    {
        private readonly TcpListener listener;
        private readonly TCPSocks.Socket socket = new TCPSocks.Socket();
        private readonly Socket peer;

        public ModbusTests()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            socket.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            peer = listener.AcceptSocket();
        }

        public void Dispose()
        {
            socket.close();
            peer.Close();
            listener.Stop();
        }

        private byte[] PeerReceive(int length)
        {
            byte[] data = new byte[length];
            int size = 0;
            while (size < length) size += peer.Receive(data, size, length - size, SocketFlags.None);
            return data;
        }

        [Fact]
        public void ReadInputRegisters()
        {
            // as ReadModbusRegistry asks the status bar registers
            socket.send(new ModbusHelper().formMessage(50000, 4));

            byte[] request = PeerReceive(12);
            // The first two bytes, the transaction id, are skipped; then protocol 0, length 6,
            // unit 1, function 4, register 50000 as 0xC350, and count 4.
            Assert.Equal(new byte[] { 0, 0, 0, 6, 1, 4, 0xC3, 0x50, 0, 4 }, new ArraySegment<byte>(request, 2, 10));
            // The reply echoes the transaction id; length 11 counts unit, function, byte count and
            // 8 data bytes.
            peer.Send(new byte[] { request[0], request[1], 0, 0, 0, 11, 1, 4, 8, 0, 0, 0x12, 0x34, 0, 0, 0xAB, 0xCD });

            // 4 * 2 + 9 = 17: the 7-byte header, function, byte count and four 2-byte registers.
            byte[] response = socket.receive(4 * 2 + 9, 1000);

            // decoded as ArrayCoversion does: byte count at [8], big-endian registers from [9]
            Assert.Equal(17, response.Length);
            Assert.Equal(8, response[8]);
            int[] registers = new int[4];
            for (int i = 0; i < 4; i++) registers[i] = response[9 + 2 * i] << 8 | response[10 + 2 * i];
            Assert.Equal(new[] { 0, 0x1234, 0, 0xABCD }, registers);
        }

        [Fact]
        public void WriteMultipleRegisters()
        {
            // as Harmonics_comboBoxPhaseLine_SelectionChanged writes phase-line 2
            socket.send(new ModbusHelper().formWriteMessage(53080, BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)(UInt16)2))));

            byte[] request = PeerReceive(17);
            // Register 53080 is 0xCF58; the value 2 goes as a 4-byte big-endian int, so count 2,
            // byte count 4 and length 11 for unit, function, register, count, byte count and data.
            Assert.Equal(new byte[] { 0, 0, 0, 11, 1, 16, 0xCF, 0x58, 0, 2, 4, 0, 0, 0, 2 }, new ArraySegment<byte>(request, 2, 15));
        }

        [Fact]
        public void ReceiveReturnsWhatHasArrived()
        {
            // nothing waiting: null, without waiting
            Assert.Null(socket.receive());

            // a 9-byte exception reply to a longer request comes back once the time is up
            peer.Send(new byte[] { 0, 1, 0, 0, 0, 3, 1, 0x84, 2 });
            DateTime start = DateTime.Now;
            // 257 bytes are asked for with a 200 ms limit, but only the 9 already sent arrive.
            byte[] response = socket.receive(124 * 2 + 9, 200);

            // 190 rather than 200 leaves room for timer resolution.
            Assert.True((DateTime.Now - start).TotalMilliseconds >= 190);
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 3, 1, 0x84, 2 }, response);
        }

        [Fact]
        public void ConnectWhereNothingListensThrows()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            // Stopping the listener frees the port so nothing listens on it when connect is tried.
            free.Stop();

            Assert.ThrowsAny<SocketException>(() => new TCPSocks.Socket().connect("127.0.0.1", port));
        }
    }
}
