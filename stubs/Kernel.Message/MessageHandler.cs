// Stand-in for the maker's Kernel.Message library: the binary form of message trees.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Kernel.Message
{
    /// <summary>
    /// Writes a frame tree to bytes and reads it back. Every value keeps its exact boxed type
    /// (DateTime with its Kind); a value of a type without its own code is written with
    /// BinaryFormatter. A message is self-delimiting, so several can follow each other in one
    /// stream.
    /// </summary>
    public static class MessageHandler
    {
        private const uint Magic = 0x47534D4B; // "KMSG"
        private const byte FormatVersion = 1;

        private enum FrameKind : byte { Composite = 1, Collection = 2, Table = 3, Binary = 4 }

        private enum ValueCode : byte
        {
            Null = 0, Boolean, Byte, SByte, Char, Int16, UInt16, Int32, UInt32, Int64, UInt64,
            Single, Double, Decimal, DateTime, TimeSpan, Guid, String, ByteArray, Enum, Frame, Other
        }

        public static byte[] Serialize(Composite message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                WriteFrame(stream, message);
                return stream.ToArray();
            }
        }

        public static Composite Unserialize(byte[] buffer)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                return Unserialize(stream);
            }
        }

        /// <summary>
        /// Reads one message from the current position of stream and leaves the stream just after
        /// it.
        /// </summary>
        public static Composite Unserialize(Stream stream)
        {
            Composite message = ReadFrame(stream) as Composite;
            if (message == null)
            {
                throw new InvalidDataException("The message is not a composite.");
            }
            return message;
        }

        internal static void WriteFrame(Stream stream, FrameBase frame)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(Magic);
                writer.Write(FormatVersion);
                WriteFrame(writer, frame);
            }
        }

        internal static FrameBase ReadFrame(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                reader.ReadBytes(5); // Magic and FormatVersion
                return ReadFrame(reader);
            }
        }

        private static void WriteFrame(BinaryWriter writer, FrameBase frame)
        {
            if (frame is Composite)
            {
                writer.Write((byte)FrameKind.Composite);
                WriteProperties(writer, frame);
                Composite composite = (Composite)frame;
                writer.Write(composite.Count);
                for (int i = 0; i < composite.Count; i++)
                {
                    writer.Write(composite.Keys[i]);
                    WriteFrame(writer, composite[i]);
                }
            }
            else if (frame is Collection)
            {
                writer.Write((byte)FrameKind.Collection);
                WriteProperties(writer, frame);
                Collection collection = (Collection)frame;
                writer.Write(collection.Count);
                foreach (Column column in collection.Columns)
                {
                    writer.Write(column.Name);
                    WriteType(writer, column.Type);
                    WriteValue(writer, collection[column.Name]);
                }
            }
            else if (frame is Table)
            {
                writer.Write((byte)FrameKind.Table);
                WriteProperties(writer, frame);
                Table table = (Table)frame;
                writer.Write(table.Columns.Count);
                foreach (Column column in table.Columns)
                {
                    writer.Write(column.Name);
                    WriteType(writer, column.Type);
                }
                writer.Write(table.Count);
                foreach (DataLine line in table)
                {
                    foreach (Column column in table.Columns)
                    {
                        // A row taken from another table may lack a column of this one.
                        WriteValue(writer, line.Columns != null && line.Columns.Contains(column.Name) ? line[column.Name] : null);
                    }
                }
            }
            else if (frame is Binary)
            {
                writer.Write((byte)FrameKind.Binary);
                WriteProperties(writer, frame);
                byte[] memory = ((Binary)frame).Memory;
                writer.Write(memory == null ? -1 : memory.Length);
                if (memory != null)
                {
                    writer.Write(memory);
                }
            }
            else
            {
                throw new NotSupportedException("Frame type " + frame.GetType() + " cannot be serialized.");
            }
        }

        private static FrameBase ReadFrame(BinaryReader reader)
        {
            FrameKind kind = (FrameKind)reader.ReadByte();
            switch (kind)
            {
                case FrameKind.Composite:
                    {
                        Composite composite = new Composite();
                        ReadProperties(reader, composite);
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            string key = reader.ReadString();
                            FrameBase child = ReadFrame(reader);
                            // Add names the child after its key; a name changed since is kept.
                            bool named = child.Properties.ContainsKey("Name");
                            string name = child.Name;
                            composite.Add(key, child);
                            if (named) { child.Name = name; }
                        }
                        return composite;
                    }
                case FrameKind.Collection:
                    {
                        Collection collection = new Collection();
                        ReadProperties(reader, collection);
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            string name = reader.ReadString();
                            Type type = ReadType(reader);
                            collection.Add(name, type, ReadValue(reader));
                        }
                        return collection;
                    }
                case FrameKind.Table:
                    {
                        Table table = new Table();
                        ReadProperties(reader, table);
                        int columnCount = reader.ReadInt32();
                        for (int i = 0; i < columnCount; i++)
                        {
                            string name = reader.ReadString();
                            table.Columns.Add(name, ReadType(reader));
                        }
                        int rowCount = reader.ReadInt32();
                        for (int r = 0; r < rowCount; r++)
                        {
                            DataLine line = table.NewDataLine();
                            for (int i = 0; i < columnCount; i++)
                            {
                                object value = ReadValue(reader);
                                if (value != null)
                                {
                                    line[i] = value;
                                }
                            }
                            table.Add(line);
                        }
                        return table;
                    }
                case FrameKind.Binary:
                    {
                        Binary binary = new Binary();
                        ReadProperties(reader, binary);
                        int length = reader.ReadInt32();
                        binary.Memory = length < 0 ? null : ReadBytes(reader, length);
                        return binary;
                    }
                default:
                    throw new InvalidDataException("Unknown frame kind " + (byte)kind + ".");
            }
        }

        private static void WriteProperties(BinaryWriter writer, FrameBase frame)
        {
            writer.Write(frame.Properties.Count);
            foreach (KeyValuePair<string, object> pair in frame.Properties)
            {
                writer.Write(pair.Key);
                WriteValue(writer, pair.Value);
            }
        }

        private static void ReadProperties(BinaryReader reader, FrameBase frame)
        {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = reader.ReadString();
                frame.Properties[key] = ReadValue(reader);
            }
        }

        private static void WriteType(BinaryWriter writer, Type type)
        {
            writer.Write(type.Assembly == typeof(object).Assembly ? type.FullName : type.AssemblyQualifiedName);
        }

        private static Type ReadType(BinaryReader reader)
        {
            string name = reader.ReadString();
            Type type = Type.GetType(name);
            if (type == null)
            {
                throw new InvalidDataException("Unknown type " + name + ".");
            }
            return type;
        }

        private static byte[] ReadBytes(BinaryReader reader, int length)
        {
            byte[] bytes = reader.ReadBytes(length);
            if (bytes.Length != length)
            {
                throw new EndOfStreamException();
            }
            return bytes;
        }

        private static void WriteValue(BinaryWriter writer, object value)
        {
            if (value == null) { writer.Write((byte)ValueCode.Null); return; }
            if (value is Enum)
            {
                writer.Write((byte)ValueCode.Enum);
                WriteType(writer, value.GetType());
                WriteValue(writer, Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())));
                return;
            }
            if (value is FrameBase)
            {
                writer.Write((byte)ValueCode.Frame);
                WriteFrame(writer, (FrameBase)value);
                return;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: writer.Write((byte)ValueCode.Boolean); writer.Write((bool)value); return;
                case TypeCode.Byte: writer.Write((byte)ValueCode.Byte); writer.Write((byte)value); return;
                case TypeCode.SByte: writer.Write((byte)ValueCode.SByte); writer.Write((sbyte)value); return;
                case TypeCode.Char: writer.Write((byte)ValueCode.Char); writer.Write((ushort)(char)value); return;
                case TypeCode.Int16: writer.Write((byte)ValueCode.Int16); writer.Write((short)value); return;
                case TypeCode.UInt16: writer.Write((byte)ValueCode.UInt16); writer.Write((ushort)value); return;
                case TypeCode.Int32: writer.Write((byte)ValueCode.Int32); writer.Write((int)value); return;
                case TypeCode.UInt32: writer.Write((byte)ValueCode.UInt32); writer.Write((uint)value); return;
                case TypeCode.Int64: writer.Write((byte)ValueCode.Int64); writer.Write((long)value); return;
                case TypeCode.UInt64: writer.Write((byte)ValueCode.UInt64); writer.Write((ulong)value); return;
                case TypeCode.Single: writer.Write((byte)ValueCode.Single); writer.Write((float)value); return;
                case TypeCode.Double: writer.Write((byte)ValueCode.Double); writer.Write((double)value); return;
                case TypeCode.Decimal: writer.Write((byte)ValueCode.Decimal); writer.Write((decimal)value); return;
                case TypeCode.String: writer.Write((byte)ValueCode.String); writer.Write((string)value); return;
                case TypeCode.DateTime:
                    DateTime time = (DateTime)value;
                    writer.Write((byte)ValueCode.DateTime);
                    writer.Write((byte)time.Kind);
                    writer.Write(time.Ticks);
                    return;
            }
            if (value is TimeSpan) { writer.Write((byte)ValueCode.TimeSpan); writer.Write(((TimeSpan)value).Ticks); return; }
            if (value is Guid) { writer.Write((byte)ValueCode.Guid); writer.Write(((Guid)value).ToByteArray()); return; }
            if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                writer.Write((byte)ValueCode.ByteArray);
                writer.Write(bytes.Length);
                writer.Write(bytes);
                return;
            }
            using (MemoryStream buffer = new MemoryStream())
            {
                new BinaryFormatter().Serialize(buffer, value);
                writer.Write((byte)ValueCode.Other);
                writer.Write((int)buffer.Length);
                writer.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            }
        }

        private static object ReadValue(BinaryReader reader)
        {
            ValueCode code = (ValueCode)reader.ReadByte();
            switch (code)
            {
                case ValueCode.Null: return null;
                case ValueCode.Boolean: return reader.ReadBoolean();
                case ValueCode.Byte: return reader.ReadByte();
                case ValueCode.SByte: return reader.ReadSByte();
                case ValueCode.Char: return (char)reader.ReadUInt16();
                case ValueCode.Int16: return reader.ReadInt16();
                case ValueCode.UInt16: return reader.ReadUInt16();
                case ValueCode.Int32: return reader.ReadInt32();
                case ValueCode.UInt32: return reader.ReadUInt32();
                case ValueCode.Int64: return reader.ReadInt64();
                case ValueCode.UInt64: return reader.ReadUInt64();
                case ValueCode.Single: return reader.ReadSingle();
                case ValueCode.Double: return reader.ReadDouble();
                case ValueCode.Decimal: return reader.ReadDecimal();
                case ValueCode.String: return reader.ReadString();
                case ValueCode.DateTime:
                    DateTimeKind kind = (DateTimeKind)reader.ReadByte();
                    return new DateTime(reader.ReadInt64(), kind);
                case ValueCode.TimeSpan: return new TimeSpan(reader.ReadInt64());
                case ValueCode.Guid: return new Guid(ReadBytes(reader, 16));
                case ValueCode.ByteArray: return ReadBytes(reader, reader.ReadInt32());
                case ValueCode.Enum:
                    Type enumType = ReadType(reader);
                    return Enum.ToObject(enumType, ReadValue(reader));
                case ValueCode.Frame: return ReadFrame(reader);
                case ValueCode.Other:
                    using (MemoryStream buffer = new MemoryStream(ReadBytes(reader, reader.ReadInt32())))
                    {
                        return new BinaryFormatter().Deserialize(buffer);
                    }
                default:
                    throw new InvalidDataException("Unknown value code " + (byte)code + ".");
            }
        }
    }
}
