/*
 * One area of a SecurityInfoMessage (field 3). No line reads or sets a member of an area, so it
 * writes nothing of its own and skips every field it reads; areas keep their count and order.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class AreaInfoMessage : MessageBase
	{
		/// <summary>
		/// An area is only sent nested, never under a key of its own.
		/// </summary>
		public override int MessageFieldKey
		{
			get { return 0; }
		}

		public override int CalculateSize()
		{
			return 0;
		}

		public override void MergeFrom(ProtobufInput input, int length)
		{
			int endMessagePosition = input.MessagePosition + length;
			while (input.MessagePosition < endMessagePosition && input.ReadTag() != 0)
			{
				input.ConsumeUnknownField();
			}
		}

		public override void WriteTo(ProtobufOutput output)
		{
		}
	}
}
