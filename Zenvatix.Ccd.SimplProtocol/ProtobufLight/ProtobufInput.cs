/*
 * Reads an encoded message from a byte array. ReadTag keeps the last tag, so ConsumeUnknownField
 * can skip that field by its wire type.
 */
using System.IO;
using System.Text;

namespace Zenvatix.ProtobufLight
{
	public class ProtobufInput
	{
		private readonly byte[] data;
		private uint lastTag;

		public ProtobufInput(byte[] data)
		{
			this.data = data;
		}

		/// <summary>
		/// The index of the next byte to read.
		/// </summary>
		public int MessagePosition { get; private set; }

		/// <summary>
		/// Reads the next tag, field number << 3 | wire type, or 0 at the end of the data.
		/// </summary>
		public uint ReadTag()
		{
			lastTag = MessagePosition < data.Length ? (uint)ReadVarint() : 0;
			return lastTag;
		}

		public uint ReadUInt32()
		{
			return (uint)ReadVarint();
		}

		public int ReadInt32()
		{
			return (int)ReadVarint();
		}

		public bool ReadBool()
		{
			return ReadVarint() != 0;
		}

		public string ReadString()
		{
			int length = (int)ReadVarint();
			string value = Encoding.UTF8.GetString(data, MessagePosition, length);
			Skip(length);
			return value;
		}

		public int ReadEnum()
		{
			return ReadInt32();
		}

		/// <summary>
		/// Reads the length, then has the message's MergeFrom read that many bytes.
		/// </summary>
		public void ReadMessage(MessageBase message)
		{
			message.MergeFrom(this, (int)ReadVarint());
		}

		/// <summary>
		/// Skips the value of the field whose tag was read last, by its wire type.
		/// </summary>
		public void ConsumeUnknownField()
		{
			switch (lastTag & 7)
			{
				case MessageBase.WireVarint:
					ReadVarint();
					break;
				case 1:
					Skip(8);
					break;
				case MessageBase.WireLengthDelimited:
					Skip((int)ReadVarint());
					break;
				case 5:
					Skip(4);
					break;
				default:
					throw new InvalidDataException(string.Format("Cannot skip a field of wire type {0}", lastTag & 7));
			}
		}

		private ulong ReadVarint()
		{
			ulong value = 0;
			for (int shift = 0; ; shift += 7)
			{
				byte b = data[MessagePosition++];
				value |= (ulong)(b & 0x7F) << shift;
				if (b < 0x80)
				{
					return value;
				}
			}
		}

		private void Skip(int count)
		{
			if (MessagePosition + count > data.Length)
			{
				throw new EndOfStreamException();
			}
			MessagePosition += count;
		}
	}
}
