// Stand-in for the ProudNet networking library (Nettention.Proud): reading and writing the
// primitive types of RMI arguments.

using System.Buffers.Binary;
using System.Text;

namespace Nettention.Proud
{
    /// <summary>
    /// Wire format: integers little-endian at their own size (ushort 2, int and uint 4, long 8
    /// bytes); a string is its UTF-8 byte count as an int, then the bytes. Each Read returns false
    /// when the message holds too few bytes; the value is then default and ReadOffset is unchanged.
    /// </summary>
    public static class Marshaler
    {
        public static void Write(Message msg, ushort value)
        {
            byte[] bytes = new byte[2];
            BinaryPrimitives.WriteUInt16LittleEndian(bytes, value);
            msg.WriteRaw(bytes);
        }

        public static bool Read(Message msg, out ushort value)
        {
            byte[] bytes;
            if (!msg.ReadRaw(2, out bytes))
            {
                value = 0;
                return false;
            }
            value = BinaryPrimitives.ReadUInt16LittleEndian(bytes);
            return true;
        }

        public static void Write(Message msg, int value)
        {
            byte[] bytes = new byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(bytes, value);
            msg.WriteRaw(bytes);
        }

        public static bool Read(Message msg, out int value)
        {
            byte[] bytes;
            if (!msg.ReadRaw(4, out bytes))
            {
                value = 0;
                return false;
            }
            value = BinaryPrimitives.ReadInt32LittleEndian(bytes);
            return true;
        }

        public static void Write(Message msg, uint value)
        {
            byte[] bytes = new byte[4];
            BinaryPrimitives.WriteUInt32LittleEndian(bytes, value);
            msg.WriteRaw(bytes);
        }

        public static bool Read(Message msg, out uint value)
        {
            byte[] bytes;
            if (!msg.ReadRaw(4, out bytes))
            {
                value = 0;
                return false;
            }
            value = BinaryPrimitives.ReadUInt32LittleEndian(bytes);
            return true;
        }

        public static void Write(Message msg, long value)
        {
            byte[] bytes = new byte[8];
            BinaryPrimitives.WriteInt64LittleEndian(bytes, value);
            msg.WriteRaw(bytes);
        }

        public static bool Read(Message msg, out long value)
        {
            byte[] bytes;
            if (!msg.ReadRaw(8, out bytes))
            {
                value = 0;
                return false;
            }
            value = BinaryPrimitives.ReadInt64LittleEndian(bytes);
            return true;
        }

        /// <summary>
        /// A null string is written as the empty string.
        /// </summary>
        public static void Write(Message msg, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            Write(msg, bytes.Length);
            msg.WriteRaw(bytes);
        }

        public static bool Read(Message msg, out string value)
        {
            int start = msg.ReadOffset;
            int length;
            byte[] bytes;
            if (!Read(msg, out length) || !msg.ReadRaw(length, out bytes))
            {
                msg.ReadOffset = start;
                value = null;
                return false;
            }
            value = Encoding.UTF8.GetString(bytes);
            return true;
        }
    }
}
