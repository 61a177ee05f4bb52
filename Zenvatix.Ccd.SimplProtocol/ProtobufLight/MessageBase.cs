/*
 * Base of every protocol message. The protected helpers write one field in the Protocol Buffers
 * wire format: a varint tag of field number << 3 | wire type, then a varint (wire type 0) or a
 * varint length and the bytes (wire type 2). A default value (0, false, an empty string, a message
 * with no bytes) is left out unless the trailing bool asks for it. Each size helper counts what its
 * write helper writes.
 */
using System;
using System.Text;

namespace Zenvatix.ProtobufLight
{
	public abstract class MessageBase
	{
		internal const int WireVarint = 0;
		internal const int WireLengthDelimited = 2;

		public abstract int MessageFieldKey { get; }

		public abstract int CalculateSize();

		/// <summary>
		/// Reads fields from the input until length bytes are used up.
		/// </summary>
		public abstract void MergeFrom(ProtobufInput input, int length);

		public abstract void WriteTo(ProtobufOutput output);

		private static int SizeOf(Action<ProtobufOutput> write)
		{
			var output = new ProtobufOutput();
			write(output);
			return output.ToArray().Length;
		}

		protected static int UInt32Size(int field, uint value, bool writeDefault = false)
		{
			return SizeOf(output => WriteUInt32(output, field, value, writeDefault));
		}

		protected static int Int32Size(int field, int value, bool writeDefault = false)
		{
			return SizeOf(output => WriteInt32(output, field, value, writeDefault));
		}

		protected static int BoolSize(int field, bool value, bool writeDefault = false)
		{
			return SizeOf(output => WriteBool(output, field, value, writeDefault));
		}

		protected static int StringSize(int field, string value, bool writeDefault = false)
		{
			return SizeOf(output => WriteString(output, field, value, writeDefault));
		}

		protected static int EnumSize(int field, Enum value, bool writeDefault = false)
		{
			return SizeOf(output => WriteEnum(output, field, value, writeDefault));
		}

		protected static int MessageSize(int field, MessageBase value, bool writeDefault = false)
		{
			return SizeOf(output => WriteMessage(output, field, value, writeDefault));
		}

		protected static void WriteUInt32(ProtobufOutput output, int field, uint value, bool writeDefault = false)
		{
			if (value != 0 || writeDefault)
			{
				output.WriteVarint((uint)(field << 3 | WireVarint));
				output.WriteVarint(value);
			}
		}

		/// <summary>
		/// A negative value goes out sign-extended to 64 bits, as ten bytes.
		/// </summary>
		protected static void WriteInt32(ProtobufOutput output, int field, int value, bool writeDefault = false)
		{
			if (value != 0 || writeDefault)
			{
				output.WriteVarint((uint)(field << 3 | WireVarint));
				output.WriteVarint((ulong)(long)value);
			}
		}

		protected static void WriteBool(ProtobufOutput output, int field, bool value, bool writeDefault = false)
		{
			WriteUInt32(output, field, value ? 1u : 0u, writeDefault);
		}

		protected static void WriteString(ProtobufOutput output, int field, string value, bool writeDefault = false)
		{
			if (!string.IsNullOrEmpty(value) || writeDefault)
			{
				WriteLengthDelimited(output, field, Encoding.UTF8.GetBytes(value));
			}
		}

		protected static void WriteEnum(ProtobufOutput output, int field, Enum value, bool writeDefault = false)
		{
			WriteInt32(output, field, Convert.ToInt32(value), writeDefault);
		}

		/// <summary>
		/// A nested message goes out as its tag, its length, then its own fields.
		/// </summary>
		protected static void WriteMessage(ProtobufOutput output, int field, MessageBase value, bool writeDefault = false)
		{
			var fields = new ProtobufOutput();
			value.WriteTo(fields);
			byte[] bytes = fields.ToArray();
			if (bytes.Length != 0 || writeDefault)
			{
				WriteLengthDelimited(output, field, bytes);
			}
		}

		private static void WriteLengthDelimited(ProtobufOutput output, int field, byte[] bytes)
		{
			output.WriteVarint((uint)(field << 3 | WireLengthDelimited));
			output.WriteVarint((ulong)bytes.Length);
			output.WriteBytes(bytes);
		}
	}
}
