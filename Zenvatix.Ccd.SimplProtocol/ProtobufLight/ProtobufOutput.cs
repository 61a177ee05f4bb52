/*
 * Collects the bytes of an encoded message: a message writes to it and the caller takes the bytes
 * with ToArray.
 */
using System.IO;

namespace Zenvatix.ProtobufLight
{
	public class ProtobufOutput
	{
		private readonly MemoryStream buffer = new MemoryStream();

		public byte[] ToArray()
		{
			return buffer.ToArray();
		}

		/// <summary>
		/// Seven bits a byte, lowest first; every byte but the last has its high bit set.
		/// </summary>
		internal void WriteVarint(ulong value)
		{
			for (; value > 0x7F; value >>= 7)
			{
				buffer.WriteByte((byte)(value & 0x7F | 0x80));
			}
			buffer.WriteByte((byte)value);
		}

		internal void WriteBytes(byte[] bytes)
		{
			buffer.Write(bytes, 0, bytes.Length);
		}
	}
}
