// Stand-in for the ProudNet networking library (Nettention.Proud): the message byte buffer.

using System;
using System.Buffers.Binary;
using System.Collections.Generic;

namespace Nettention.Proud
{
    /// <summary>
    /// A growing byte buffer with a read position. Writes append at the end; reads start at
    /// ReadOffset and move it on. A read that finds too few bytes fails and leaves ReadOffset as it was.
    /// </summary>
    public class Message
    {
        private readonly List<byte> data = new List<byte>();
        private int readOffset;

        /// <summary>
        /// Number of bytes written.
        /// </summary>
        public int Length
        {
            get { return data.Count; }
        }

        /// <summary>
        /// Position of the next read, from 0 to Length.
        /// </summary>
        public int ReadOffset
        {
            get { return readOffset; }
            set
            {
                if (value < 0 || value > data.Count)
                {
                    throw new ArgumentOutOfRangeException("value", value, "ReadOffset must lie between 0 and Length (" + data.Count + ").");
                }
                readOffset = value;
            }
        }

        /// <summary>
        /// Writes an RMI ID as two bytes, little-endian.
        /// </summary>
        public void Write(RmiID rmiID)
        {
            byte[] bytes = new byte[2];
            BinaryPrimitives.WriteUInt16LittleEndian(bytes, (ushort)rmiID);
            WriteRaw(bytes);
        }

        /// <summary>
        /// Reads an RMI ID; false (and RmiID_None) when fewer than two bytes are left.
        /// </summary>
        public bool Read(out RmiID rmiID)
        {
            byte[] bytes;
            if (!ReadRaw(2, out bytes))
            {
                rmiID = RmiID.RmiID_None;
                return false;
            }
            rmiID = (RmiID)BinaryPrimitives.ReadUInt16LittleEndian(bytes);
            return true;
        }

        internal void WriteRaw(byte[] bytes)
        {
            data.AddRange(bytes);
        }

        internal bool ReadRaw(int count, out byte[] bytes)
        {
            if (count < 0 || count > data.Count - readOffset)
            {
                bytes = null;
                return false;
            }
            bytes = data.GetRange(readOffset, count).ToArray();
            readOffset += count;
            return true;
        }
    }
}
