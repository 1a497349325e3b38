using System;


namespace PQM_Tool
{
    class ModbusHelper
    {
        private const byte UnitId = 1;
        private const byte FunctionReadInputRegisters = 4;
        private const byte FunctionWriteMultipleRegisters = 16;

        private static ushort _transactionId;

        public byte[] formMessage(ushort firstRegister, short count)
        {
            //read input registers: register address and number of registers
            byte[] message = formHeader(6, FunctionReadInputRegisters, firstRegister);
            message[10] = (byte)(count >> 8);
            message[11] = (byte)count;
            return message;
        }

        public byte[] formWriteMessage(ushort firstRegister, byte[] data)
        {
            //write multiple registers: the data is already big-endian, two bytes a register
            byte[] message = formHeader(7 + data.Length, FunctionWriteMultipleRegisters, firstRegister);
            message[10] = (byte)((data.Length / 2) >> 8);
            message[11] = (byte)(data.Length / 2);
            message[12] = (byte)data.Length;
            Array.Copy(data, 0, message, 13, data.Length);
            return message;
        }

        private static byte[] formHeader(int length, byte function, ushort firstRegister)
        {
            //MBAP header (transaction id, protocol 0, length of what follows, unit id), then function and register
            byte[] message = new byte[6 + length];
            ushort transactionId = ++_transactionId;
            message[0] = (byte)(transactionId >> 8);
            message[1] = (byte)transactionId;
            message[4] = (byte)(length >> 8);
            message[5] = (byte)length;
            message[6] = UnitId;
            message[7] = function;
            message[8] = (byte)(firstRegister >> 8);
            message[9] = (byte)firstRegister;
            return message;
        }
    }
}
