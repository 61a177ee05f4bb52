/*
 * Carries the feature codes a media source supports as repeated field 1 integers. CalculateSize
 * and WriteTo emit one entry per list item, and MergeFrom appends each entry it reads, skipping
 * any other field.
 */
using System.Collections.Generic;
using System.Linq;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{ 
	/// <summary>
	/// Define the properties of the Source Panel. These properties are provided to the core in the main property message sent from the device.
	/// </summary>
	public class SourceInfoMessage : MessageBase
	{
		private enum SourceField
		{
			Features = 1
		}

		/// <summary>
		/// Plain wrapper over the backing field. Assigning null makes the size, read and write
		/// methods throw when they enumerate or add to it.
		/// </summary>
		public List<int> SupportedFeatures
		{
			get { return supportedFeatures; }
			set { supportedFeatures = value; }
		}

		private List<int> supportedFeatures;

		public SourceInfoMessage()
		{
			SupportedFeatures = new List<int>();
		}

		public override int MessageFieldKey 
		{
			get { return 0x36;}
		}

		public override int CalculateSize()
		{
			var size = 0;
			
			foreach (var feature in this.SupportedFeatures)
			{
				size += Int32Size((int)SourceField.Features, feature, true);
			}

			return size;
		}

		/// <summary>
		/// Entries are appended, so merging into an instance that already holds features adds to
		/// them rather than replacing them.
		/// </summary>
		public override void MergeFrom(ProtobufInput input, int length)
		{
			int endMessagePosition = input.MessagePosition + length;
			uint field;
			while (input.MessagePosition < endMessagePosition && (field = input.ReadTag() >> 3) != 0)
			{
				switch ((SourceField)field)
				{
					case SourceField.Features:
						this.SupportedFeatures.Add(input.ReadInt32());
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
			foreach (int supportedFeature in this.SupportedFeatures)
			{
				WriteInt32(output, (int)SourceField.Features, supportedFeature, true);
			}
		}
	}
}
