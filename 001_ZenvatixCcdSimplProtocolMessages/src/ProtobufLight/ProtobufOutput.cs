/*
 * Collects the bytes of an encoded message. A caller creates one, has a message write to it and
 * takes the bytes with ToArray; MessageBase's helpers write varints and raw bytes through it.
 */
using System.IO;

namespace Zenvatix.ProtobufLight
{
	public class ProtobufOutput
	{
		private readonly MemoryStream buffer = new MemoryStream();

		public ProtobufOutput()
		{
		}

		/// <summary>
		/// The bytes written so far.
		/// </summary>
		public byte[] ToArray()
		{
			return buffer.ToArray();
		}

		/// <summary>
		/// Writes seven bits a byte, lowest first, with the high bit set on every byte but the
		/// last.
		/// </summary>
		internal void WriteVarint(ulong value)
		{
			while (value > 0x7F)
			{
				buffer.WriteByte((byte)(value & 0x7F | 0x80));
				value >>= 7;
			}
			buffer.WriteByte((byte)value);
		}

		internal void WriteBytes(byte[] bytes)
		{
			buffer.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// The number of bytes WriteVarint writes for value.
		/// </summary>
		internal static int VarintSize(ulong value)
		{
			int size = 1;
			while (value > 0x7F)
			{
				value >>= 7;
				size++;
			}
			return size;
		}
	}
}
