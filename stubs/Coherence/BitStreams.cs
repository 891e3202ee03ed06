// Small working replacement for the networking SDK's bit streams: a byte buffer that bits are
// packed into and read back from, the protocol streams that the baked Serialize and Deserialize
// methods call, and the tools that write and read a command's or input's header.
using System;
using System.Collections.Generic;
using System.Text;
using Coherence.Brook;
using Coherence.Entity;
using Coherence.ProtocolDef;
using UnityEngine;

namespace Coherence.Brook
{
    public interface IInBitStream
    {
        uint ReadBits(int bits);
        byte ReadUint8();
        ulong ReadUint64();
    }

    public interface IOutBitStream
    {
        void WriteBits(uint value, int bits);
        void WriteUint8(byte value);
        void WriteUint64(ulong value);
    }

    /// <summary>Reads bits, lowest first, from the bytes an OutBitStream wrote.</summary>
    public class InBitStream : IInBitStream
    {
        readonly byte[] data;
        int position;

        public InBitStream(byte[] data) { this.data = data; }

        public uint ReadBits(int bits)
        {
            uint value = 0;
            for (int i = 0; i < bits; i++, position++)
            {
                value |= (uint)((data[position >> 3] >> (position & 7)) & 1) << i;
            }
            return value;
        }

        public byte ReadUint8() => (byte)ReadBits(8);

        public ulong ReadUint64() => ReadBits(32) | (ulong)ReadBits(32) << 32;
    }

    /// <summary>Packs bits, lowest first, into bytes; Position counts the bits written.</summary>
    public class OutBitStream : IOutBitStream
    {
        readonly List<byte> data = new List<byte>();

        public int Position { get; private set; }

        public void WriteBits(uint value, int bits)
        {
            for (int i = 0; i < bits; i++, Position++)
            {
                if ((Position & 7) == 0)
                {
                    data.Add(0);
                }
                data[Position >> 3] |= (byte)(((value >> i) & 1) << (Position & 7));
            }
        }

        public void WriteUint8(byte value) => WriteBits(value, 8);

        public void WriteUint64(ulong value)
        {
            WriteBits((uint)value, 32);
            WriteBits((uint)(value >> 32), 32);
        }

        public byte[] ToArray() => data.ToArray();
    }
}

namespace Coherence.ProtocolDef
{
    using Coherence.Serializer;

    public interface IInProtocolBitStream
    {
        bool ReadMask();
        bool ReadBool();
        uint ReadUIntegerRange(int bits, uint min);
        int ReadIntegerRange(int bits, int min);
        long ReadLong();
        ulong ReadULong();
        float ReadFloat(FloatMeta meta);
        double ReadDouble();
        Vector2 ReadVector2(FloatMeta meta);
        Vector3 ReadVector3(FloatMeta meta);
        Quaternion ReadQuaternion(FloatMeta meta);
        Color ReadColor(FloatMeta meta);
        string ReadShortString();
        byte[] ReadBytes();
        SerializeEntityID ReadEntity();
    }

    public interface IOutProtocolBitStream
    {
        bool WriteMask(bool isSet);
        void WriteBool(bool value);
        void WriteUIntegerRange(uint value, int bits, uint min);
        void WriteIntegerRange(int value, int bits, int min);
        void WriteLong(long value);
        void WriteULong(ulong value);
        void WriteFloat(float value, FloatMeta meta);
        void WriteDouble(double value);
        void WriteVector2(Vector2 value, FloatMeta meta);
        void WriteVector3(Vector3 value, FloatMeta meta);
        void WriteQuaternion(Quaternion value, FloatMeta meta);
        void WriteColor(Color value, FloatMeta meta);
        void WriteShortString(string value);
        void WriteBytes(byte[] value);
        void WriteEntity(SerializeEntityID value);
    }
}

namespace Coherence.Serializer
{
    /// <summary>How a float goes on the wire; the schema uses only the uncompressed 32 bits.</summary>
    public struct FloatMeta
    {
        public static FloatMeta NoCompression() => new FloatMeta();
    }

    /// <summary>A mask or a bool is one bit, a range takes the bits it names, a float 32, a long 64.</summary>
    public class InProtocolBitStream : IInProtocolBitStream
    {
        readonly IInBitStream stream;

        public InProtocolBitStream(IInBitStream stream) { this.stream = stream; }

        public bool ReadMask() => ReadBool();
        public bool ReadBool() => stream.ReadBits(1) != 0;
        public uint ReadUIntegerRange(int bits, uint min) => stream.ReadBits(bits) + min;
        public int ReadIntegerRange(int bits, int min) => (int)(stream.ReadBits(bits) + (long)min);
        public long ReadLong() => (long)stream.ReadUint64();
        public ulong ReadULong() => stream.ReadUint64();
        /// <summary>
        /// The meta argument is ignored in this stub, so every float is read as its raw 32 bits. In
        /// the Coherence SDK, a FloatMeta can also name truncated or fixed-point compression, and
        /// the stream reads the float that way.
        /// </summary>
        public float ReadFloat(FloatMeta meta) => BitConverter.UInt32BitsToSingle(stream.ReadBits(32));
        public double ReadDouble() => BitConverter.UInt64BitsToDouble(stream.ReadUint64());
        public Vector2 ReadVector2(FloatMeta meta) => new Vector2(ReadFloat(meta), ReadFloat(meta));
        public Vector3 ReadVector3(FloatMeta meta) => new Vector3(ReadFloat(meta), ReadFloat(meta), ReadFloat(meta));
        public Quaternion ReadQuaternion(FloatMeta meta) => new Quaternion(ReadFloat(meta), ReadFloat(meta), ReadFloat(meta), ReadFloat(meta));
        public Color ReadColor(FloatMeta meta) => new Color(ReadFloat(meta), ReadFloat(meta), ReadFloat(meta), ReadFloat(meta));
        public string ReadShortString() => Encoding.UTF8.GetString(ReadRaw(stream.ReadUint8()));
        public byte[] ReadBytes() => ReadRaw((int)stream.ReadBits(32));
        public SerializeEntityID ReadEntity() => new SerializeEntityID(stream.ReadBits(32));

        byte[] ReadRaw(int count)
        {
            var bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                bytes[i] = stream.ReadUint8();
            }
            return bytes;
        }
    }

    public class OutProtocolBitStream : IOutProtocolBitStream
    {
        readonly IOutBitStream stream;

        public OutProtocolBitStream(IOutBitStream stream) { this.stream = stream; }

        public bool WriteMask(bool isSet)
        {
            WriteBool(isSet);
            return isSet;
        }

        public void WriteBool(bool value) => stream.WriteBits(value ? 1u : 0u, 1);
        public void WriteUIntegerRange(uint value, int bits, uint min) => stream.WriteBits(value - min, bits);
        public void WriteIntegerRange(int value, int bits, int min) => stream.WriteBits((uint)((long)value - min), bits);
        public void WriteLong(long value) => stream.WriteUint64((ulong)value);
        public void WriteULong(ulong value) => stream.WriteUint64(value);
        /// <summary>
        /// The meta argument is ignored here as well: each float is written as its raw 32 bits. The
        /// SDK instead writes a float with the compression its FloatMeta names.
        /// </summary>
        public void WriteFloat(float value, FloatMeta meta) => stream.WriteBits(BitConverter.SingleToUInt32Bits(value), 32);
        public void WriteDouble(double value) => stream.WriteUint64(BitConverter.DoubleToUInt64Bits(value));

        public void WriteVector2(Vector2 value, FloatMeta meta) => WriteFloats(meta, value.x, value.y);
        public void WriteVector3(Vector3 value, FloatMeta meta) => WriteFloats(meta, value.x, value.y, value.z);
        public void WriteQuaternion(Quaternion value, FloatMeta meta) => WriteFloats(meta, value.x, value.y, value.z, value.w);
        public void WriteColor(Color value, FloatMeta meta) => WriteFloats(meta, value.r, value.g, value.b, value.a);

        void WriteFloats(FloatMeta meta, params float[] values)
        {
            foreach (var value in values)
            {
                WriteFloat(value, meta);
            }
        }

        /// <summary>A byte of length, so at most 255 bytes of UTF-8.</summary>
        public void WriteShortString(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value ?? "");
            if (bytes.Length > byte.MaxValue)
            {
                throw new ArgumentException($"A short string holds at most {byte.MaxValue} bytes, not {bytes.Length}.");
            }
            stream.WriteUint8((byte)bytes.Length);
            WriteRaw(bytes);
        }

        public void WriteBytes(byte[] value)
        {
            value ??= Array.Empty<byte>();
            stream.WriteBits((uint)value.Length, 32);
            WriteRaw(value);
        }

        public void WriteEntity(SerializeEntityID value) => stream.WriteBits(value.Value, 32);

        void WriteRaw(byte[] bytes)
        {
            foreach (var b in bytes)
            {
                stream.WriteUint8(b);
            }
        }
    }

    /// <summary>The header before each command or input: entity, routing and type.</summary>
    public static class SerializerTools
    {
        public static void SerializeEntityID(IOutBitStream stream, SerializeEntityID entity) => stream.WriteBits(entity.Value, 32);
        public static void SerializeMessageTarget(IOutBitStream stream, MessageTarget target) => stream.WriteUint8((byte)target);
        public static void SerializeComponentTypeID(IOutBitStream stream, uint type) => stream.WriteBits(type, 32);
    }

    public static class DeserializerTools
    {
        public static SerializeEntityID DeserializeEntityID(IInBitStream stream) => new SerializeEntityID(stream.ReadBits(32));
        public static MessageTarget DeserializeMessageTarget(IInBitStream stream) => (MessageTarget)stream.ReadUint8();
        public static uint DeserializeComponentTypeID(IInBitStream stream) => stream.ReadBits(32);
    }
}
