/*
 * Carries a shade's capabilities as nine scalar fields: its type, movement direction, position and
 * tilt step sizes, the tilt used when fully open, and flags for tilt, tilt at any position and
 * reboot. CalculateSize and WriteTo visit the same field numbers, with tilt and reboot support at
 * 21 and 22 after the 1 to 7 block. MergeFrom reads them back by field number until the given
 * length is used up. Unlike the other messages here, every size and write call uses the overload
 * without the trailing true argument.
 */
using System;
using System.Linq;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.ProtobufLight;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{ 
	/// <summary>
	/// Define the properties of the Shade Panel. These properties are provided to the core in the main property message sent from the device.
	/// </summary>
	public class ShadeInfoMessage : MessageBase
	{
		/// <summary>
		/// These are the field numbers on the wire. Numbers 8 through 20 have no member, so a field
		/// with one of those numbers falls to the default case and is skipped.
		/// </summary>
		private enum ShadeInfoField
		{
			Type = 1,
			MovementDirection = 2,
			PositionStep = 3,
			SupportsTiltAnyPosition = 4,
			TiltPositionStep = 5,
			TiltAmountStep = 6,
			FullyOpenTiltAmount = 7,
			SupportsTilt = 21,
			SupportsReboot = 22
		}

		/// <summary>
		/// Identifies the type of shade the driver represents in the Shade Panel.
		/// Unknown = 0,
		/// DraperyIndependentTilt = 1,
		/// DraperyDependentTilt = 2,
		/// DraperyNoTilt = 3,
		/// VenetianIndependentTilt = 4,
		/// VenetianDependentTilt = 5,
		/// VenetianNoTilt = 6,
		/// Reboot = 7
		/// </summary>
		public uint Type { get; set; }

		/// <summary>
		/// 0 = Up/Down, 1 = Right/Left
		/// </summary>
		public uint MovementDirection { get; set; }

		/// <summary>
		/// Indicates the step size in percentage that the position slider can move.
		/// </summary>
		public uint PositionStep { get; set; }

		/// <summary>
		/// Only applicable to venetian shades - defines if the device supports tilt while in motion or true for both.
		/// </summary>
		public bool SupportsTiltAtAnyPosition { get; set; }

		/// <summary>
		/// Percentage of positional change that is required inorder for the low level device to send the next tilt amount message.
		/// (Position based tilt for some venetian types)
		/// </summary>
		public uint TiltPositionStep { get; set; }

		/// <summary>
		/// Indicates the step in percentage that the tilt slider can move.
		/// </summary>
		public uint TiltAmountStep { get; set; }

		/// <summary>
		/// When the device is in the fully open position this indicates the percentage of tilt that should be provided.
		/// (Position based tilt for some venetian types)
		/// </summary>
		public uint FullyOpenTiltAmount { get; set; }

		public bool SupportsTilt { get; set; }
		public bool SupportsReboot { get; set; }
		
		/// <summary>
		/// Nothing is set here, so every number starts at 0 and every flag at false until assigned
		/// or read.
		/// </summary>
		public ShadeInfoMessage()
		{
		}

		public override int MessageFieldKey 
		{
			get { return 0x44;}
		}

		/// <summary>
		/// Adds one entry per field. Each call must use the same field number and overload as the
		/// matching write so the size agrees with the bytes WriteTo produces.
		/// </summary>
		public override int CalculateSize()
		{
			var size = 0;
			
			size += UInt32Size((int)ShadeInfoField.Type, Type);
			size += UInt32Size((int)ShadeInfoField.MovementDirection, MovementDirection);
			size += UInt32Size((int)ShadeInfoField.PositionStep, PositionStep);
			size += BoolSize((int)ShadeInfoField.SupportsTiltAnyPosition, SupportsTiltAtAnyPosition);
			size += UInt32Size((int)ShadeInfoField.TiltPositionStep, TiltPositionStep);
			size += UInt32Size((int)ShadeInfoField.TiltAmountStep, TiltAmountStep);
			size += UInt32Size((int)ShadeInfoField.FullyOpenTiltAmount, FullyOpenTiltAmount);
			size += BoolSize((int)ShadeInfoField.SupportsTilt, SupportsTilt);
			size += BoolSize((int)ShadeInfoField.SupportsReboot, SupportsReboot);

			return size;
		}

		public override void MergeFrom(ProtobufInput input, int length)
		{
			int endMessagePosition = input.MessagePosition + length;
			uint field;
			// The tag's low three bits hold the wire type and are shifted off. A field number that
			// appears twice simply overwrites the earlier value.
			while (input.MessagePosition < endMessagePosition && (field = input.ReadTag() >> 3) != 0)
			{
				switch ((ShadeInfoField)field)
				{
					case ShadeInfoField.Type:
						Type = input.ReadUInt32();
						break;
					case ShadeInfoField.MovementDirection:
						MovementDirection = input.ReadUInt32();
						break;
					case ShadeInfoField.PositionStep:
						PositionStep = input.ReadUInt32();
						break;
					case ShadeInfoField.SupportsTiltAnyPosition:
						SupportsTiltAtAnyPosition = input.ReadBool();
						break;
					case ShadeInfoField.TiltPositionStep:
						TiltPositionStep = input.ReadUInt32();
						break;
					case ShadeInfoField.TiltAmountStep:
						TiltAmountStep = input.ReadUInt32();
						break;
					case ShadeInfoField.FullyOpenTiltAmount:
						FullyOpenTiltAmount = input.ReadUInt32();
						break;
					case ShadeInfoField.SupportsTilt:
						SupportsTilt = input.ReadBool();
						break;
					case ShadeInfoField.SupportsReboot:
						SupportsReboot = input.ReadBool();
						break;

					default:
						// Unrecognized tag
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		/// <summary>
		/// Writes in the same order and with the same calls that CalculateSize counts.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			WriteUInt32(output, (int)ShadeInfoField.Type, Type);
			WriteUInt32(output, (int)ShadeInfoField.MovementDirection, MovementDirection);
			WriteUInt32(output, (int)ShadeInfoField.PositionStep, PositionStep);
			WriteBool(output, (int)ShadeInfoField.SupportsTiltAnyPosition, SupportsTiltAtAnyPosition);
			WriteUInt32(output, (int)ShadeInfoField.TiltPositionStep, TiltPositionStep);
			WriteUInt32(output, (int)ShadeInfoField.TiltAmountStep, TiltAmountStep);
			WriteUInt32(output, (int)ShadeInfoField.FullyOpenTiltAmount, FullyOpenTiltAmount);
			WriteBool(output, (int)ShadeInfoField.SupportsTilt, SupportsTilt);
			WriteBool(output, (int)ShadeInfoField.SupportsReboot, SupportsReboot);
		}
	}
}
