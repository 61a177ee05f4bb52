/*
 * Carries one text value addressed by a unique id and an index, encoded as fields 1 to 3 and read
 * back by field number, with unknown fields skipped.
 */
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.ProtobufLight;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class StringValueMessage : MessageBase
	{
		private enum StringValueField
		{
			UniqueId = 1,
			StringIndex = 2,
			StringValue = 3
		}

		/// <summary>
		/// These are public fields rather than properties. They start at 0, 0 and an empty string,
		/// so a new instance can be sized and written at once.
		/// </summary>
		public uint UniqueId = 0;
		public uint StringIndex = 0;
		public string StringValue = string.Empty;

		public StringValueMessage()
		{
		}

		public override int MessageFieldKey 
		{
			get { return 0x15; }
		}

		public override int CalculateSize()
		{
			var size = 0;

			size += UInt32Size((int)StringValueField.UniqueId, UniqueId);
			size += UInt32Size((int)StringValueField.StringIndex, StringIndex);
			// Only the string call passes true; the two id sizes use the shorter overload,
			// matching WriteTo.
			size += StringSize((int)StringValueField.StringValue, StringValue, true);

			return size;
		}

		public override void MergeFrom(ProtobufInput input, int length)
		{
			int endMessagePosition = input.MessagePosition + length;
			uint field;
			while (input.MessagePosition < endMessagePosition && (field = input.ReadTag() >> 3) != 0)
			{
				switch ((StringValueField)field)
				{
					case StringValueField.UniqueId:
						UniqueId = input.ReadUInt32();
						break;
					case StringValueField.StringIndex:
						StringIndex = input.ReadUInt32();
						break;
					case StringValueField.StringValue:
						StringValue = input.ReadString();
						break;

					default:
						// Unrecognized tag
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		public override void WriteTo(ProtobufOutput output)
		{
			WriteUInt32(output, (int)StringValueField.UniqueId, UniqueId);
			WriteUInt32(output, (int)StringValueField.StringIndex, StringIndex);
			WriteString(output, (int)StringValueField.StringValue, StringValue, true);
		}

		/// <summary>
		/// For UniqueId 5, StringIndex 2 and value On, this returns StringValue - ID:5, Idx:2,
		/// Value:On.
		/// </summary>
		public override string ToString()
		{
			return string.Format("StringValue - ID:{0}, Idx:{1}, Value:{2}", UniqueId, StringIndex, StringValue);
		}
	}
}
