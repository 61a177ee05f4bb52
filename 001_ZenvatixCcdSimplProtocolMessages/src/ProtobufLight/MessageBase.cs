/*
 * Base of every protocol message. A message names the key it is sent under, counts its own encoded
 * size, writes its fields and reads them back. The protected helpers size and write one field in
 * the Protocol Buffers wire format: a varint tag of field number << 3 | wire type, then a varint
 * (wire type 0) or a varint length and the bytes (wire type 2). A value that holds its default (0,
 * false, an empty string, a message with no bytes) is left out unless the trailing bool asks for
 * it, and each size helper counts exactly what its write helper writes.
 */
using System;
using System.Text;

namespace Zenvatix.ProtobufLight
{
	public abstract class MessageBase
	{
		internal const int WireVarint = 0;
		internal const int WireLengthDelimited = 2;

		/// <summary>
		/// The key the message is sent under.
		/// </summary>
		public abstract int MessageFieldKey { get; }

		/// <summary>
		/// The number of bytes WriteTo writes.
		/// </summary>
		public abstract int CalculateSize();

		/// <summary>
		/// Reads fields from the input until length bytes are used up.
		/// </summary>
		public abstract void MergeFrom(ProtobufInput input, int length);

		/// <summary>
		/// Writes the message's fields, without a length in front.
		/// </summary>
		public abstract void WriteTo(ProtobufOutput output);

		/// <summary>
		/// Counts a varint field: its tag and the value.
		/// </summary>
		private static int VarintFieldSize(int field, ulong value)
		{
			return ProtobufOutput.VarintSize(TagOf(field, WireVarint)) + ProtobufOutput.VarintSize(value);
		}

		/// <summary>
		/// Counts a length-delimited field: its tag, the length and the bytes.
		/// </summary>
		private static int LengthDelimitedFieldSize(int field, int length)
		{
			return ProtobufOutput.VarintSize(TagOf(field, WireLengthDelimited)) + ProtobufOutput.VarintSize((ulong)length) + length;
		}

		/// <summary>
		/// A negative int32 goes out sign-extended to 64 bits, as ten bytes.
		/// </summary>
		private static ulong Int32Bits(int value)
		{
			return (ulong)(long)value;
		}

		private static uint TagOf(int field, int wireType)
		{
			return (uint)(field << 3 | wireType);
		}

		protected static int UInt32Size(int field, uint value, bool writeDefault = false)
		{
			return value == 0 && !writeDefault ? 0 : VarintFieldSize(field, value);
		}

		protected static int Int32Size(int field, int value, bool writeDefault = false)
		{
			return value == 0 && !writeDefault ? 0 : VarintFieldSize(field, Int32Bits(value));
		}

		protected static int BoolSize(int field, bool value, bool writeDefault = false)
		{
			return UInt32Size(field, value ? 1u : 0u, writeDefault);
		}

		protected static int StringSize(int field, string value, bool writeDefault = false)
		{
			return string.IsNullOrEmpty(value) && !writeDefault ? 0 : LengthDelimitedFieldSize(field, Encoding.UTF8.GetByteCount(value));
		}

		protected static int EnumSize(int field, Enum value, bool writeDefault = false)
		{
			return Int32Size(field, Convert.ToInt32(value), writeDefault);
		}

		protected static int MessageSize(int field, MessageBase value, bool writeDefault = false)
		{
			int length = value.CalculateSize();
			return length == 0 && !writeDefault ? 0 : LengthDelimitedFieldSize(field, length);
		}

		protected static void WriteUInt32(ProtobufOutput output, int field, uint value, bool writeDefault = false)
		{
			if (value != 0 || writeDefault)
			{
				output.WriteVarint(TagOf(field, WireVarint));
				output.WriteVarint(value);
			}
		}

		protected static void WriteInt32(ProtobufOutput output, int field, int value, bool writeDefault = false)
		{
			if (value != 0 || writeDefault)
			{
				output.WriteVarint(TagOf(field, WireVarint));
				output.WriteVarint(Int32Bits(value));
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
				byte[] bytes = Encoding.UTF8.GetBytes(value);
				output.WriteVarint(TagOf(field, WireLengthDelimited));
				output.WriteVarint((ulong)bytes.Length);
				output.WriteBytes(bytes);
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
			int length = value.CalculateSize();
			if (length != 0 || writeDefault)
			{
				output.WriteVarint(TagOf(field, WireLengthDelimited));
				output.WriteVarint((ulong)length);
				value.WriteTo(output);
			}
		}
	}
}
