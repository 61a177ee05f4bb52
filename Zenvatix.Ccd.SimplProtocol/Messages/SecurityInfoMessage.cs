/*
 * Carries a security panel's settings as one message: an id, keypad flags, extra key labels, an
 * arrow key layout, and repeated lists of areas, button labels and icons, LED labels and colours,
 * commands and alpha keys. CalculateSize and WriteTo walk the same fields with the same field
 * numbers, so the size counted matches the bytes written. MergeFrom reads tagged fields until the
 * given length is used up. It overwrites scalars, appends each repeated entry to its list, and
 * leaves nested areas to AreaInfoMessage to decode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.ProtobufLight;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{ 
	/// <summary>
	/// Define the properties of the Security Panel. These properties are provided to the core in the main property message sent from the device.
	/// </summary>
	
	public class SecurityInfoMessage : MessageBase
	{
		/// <summary>
		/// Values are the wire field numbers that CalculateSize, MergeFrom and WriteTo use.
		/// </summary>
		private enum SecurityInfoField
		{
			SecurityId = 2,
			Areas = 3,
			ButtonLabels = 4,
			ButtonIcons = 5,
			LedLabels = 6,
			LedColours = 7,
			AlphaKeys = 9,
			Commands = 10,
			KeypadPresent = 11,
			LeftExtraKeyLabel = 12,
			RightExtraKeyLabel = 13,
			ArrowKeyType = 14
		}

		/// <summary>
		/// Sets the keypad button icon. Each index should be associated with the keypad button and its corresponding icon file. 
		/// If using a HTML/ Text keypad, you can provide a string instead of an Integer.
		/// If using a HTML/ Text keypad, you can provide up to 49 strings in the list.
		/// 
		/// 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 - Index values associated with the numeric keypad starting at 0.
		/// 10 – 35; A - Z in alphabetical order.
		/// 36 – 44; Function keys F1 – F9 in sequential order.
		/// 45; Beep/ enter button, ’Enter’
		/// 46; Left arrow key, ‘Left’ <--
		/// 47; Right arrow key, ‘Right’ -->
		/// 48; Alarm Mute button, ‘Alarm Mute’
		/// </summary>
		public List<string> ButtonLabels { get; set; }

		public List<int> ButtonIcons { get; set; }

		public List<string> LedLabels { get; set; }

		public List<int> LedColours { get; set; }
		
		
		/// <summary>
		/// Each command goes out as its own field 10 value, in list order.
		/// </summary>
		public List<uint> CommandList { get; set; }


		/// <summary>
		/// Area info provided to the core. This is provided in the main property message from the device.
		/// </summary>
		public List<AreaInfoMessage> Areas { get; set; }

		

		public uint SecurityId { get; set; }

		[Obsolete("This doesn't appear to have any purpose?  It's not used", true)]
		public int KeypadBitVal { get; set; }

		public bool KeypadPresent { get; set; }

		public string LeftExtraKeyLabel { get; set; }

		public string RightExtraKeyLabel { get; set; }
		

		/// <summary>
		/// Lists the alphanumeric keys to display for the user. Each item in the index provides the text label for each key, starting at index position 0.
		/// All other key layout content such as 'F1' 'F2' or 'Enter' should be defined in the button labels list.
		/// Each key will appear as large as the layout will allow. So if you only have 5 keys, these will be wider for easier use.
		/// If using a HTML/ Text keypad, you can provide up to 49 strings in the list.
		/// </summary>
		public List<string> AlphaKeys { get; set; }


		/// <summary>
		/// describes how you would like the keypad to position / create the arrow key.
		/// By Default these will be showing the left and right keys beneath each alpha key. (large keypad)
		/// </summary>
		public SecurityArrowKeys ArrowKeySetup { get; set; }
		

		/// <summary>
		/// Every list starts empty and both extra key labels start as empty strings, so the size
		/// and write loops can run on a fresh instance. A list later set to null makes those loops
		/// and MergeFrom throw when they enumerate or add to it.
		/// </summary>
		public SecurityInfoMessage()
		{
			Areas = new List<AreaInfoMessage>();
			ButtonLabels = new List<string>();
			ButtonIcons = new List<int>();
			LedLabels = new List<string>();
			LedColours = new List<int>();
			CommandList = new List<uint>();
			AlphaKeys = new List<string>();
			LeftExtraKeyLabel = string.Empty;
			RightExtraKeyLabel = string.Empty;
		}

		public override int MessageFieldKey 
		{
			get { return 0x22;}
		}

		/// <summary>
		/// Sums the encoded size of each scalar field, then adds one tagged entry per list element.
		/// Two button labels add two field 4 entries, and an empty list adds nothing.
		/// </summary>
		public override int CalculateSize()
		{
			var size = 0;
			
			size += UInt32Size((int)SecurityInfoField.SecurityId, SecurityId, true);
			size += BoolSize((int)SecurityInfoField.KeypadPresent, KeypadPresent, true);
			size += StringSize((int)SecurityInfoField.LeftExtraKeyLabel, LeftExtraKeyLabel, true);
			size += StringSize((int)SecurityInfoField.RightExtraKeyLabel, RightExtraKeyLabel, true);
			size += EnumSize((int)SecurityInfoField.ArrowKeyType, ArrowKeySetup, true);

			foreach (var area in this.Areas)
			{
				size += MessageSize((int)SecurityInfoField.Areas, area, true);
			}

			foreach (var buttonLabel in this.ButtonLabels)
			{
				size += StringSize((int)SecurityInfoField.ButtonLabels, buttonLabel, true);
			}
			
			foreach (var label in this.LedLabels)
			{
				size += StringSize((int)SecurityInfoField.LedLabels, label, true);
			}

			foreach (var buttonIcon in this.ButtonIcons)
			{
				size += Int32Size((int)SecurityInfoField.ButtonIcons, buttonIcon, true);
			}
			
			foreach (var colour in this.LedColours)
			{
				size += Int32Size((int)SecurityInfoField.LedColours, colour, true);
			}

			foreach (var command in this.CommandList)
			{
				size += UInt32Size((int)SecurityInfoField.Commands, command, true);
			}
			
			foreach (var alphaKey in this.AlphaKeys)
			{
				size += StringSize((int)SecurityInfoField.AlphaKeys, alphaKey, true);
			}

			return size;
		}

		public override void MergeFrom(ProtobufInput input, int length)
		{
			// Marks where this message's bytes end, counted from the current read position, so
			// reading stops before whatever follows in the stream.
			int endMessagePosition = input.MessagePosition + length;
			uint field;
			// Shifting the tag right by three drops the Protocol Buffers wire type and leaves the
			// field number. A field number of 0 also ends the loop.
			while (input.MessagePosition < endMessagePosition && (field = input.ReadTag() >> 3) != 0)
			{
				switch ((SecurityInfoField)field)
				{
					case SecurityInfoField.SecurityId:
						SecurityId = input.ReadUInt32();
						break;
					case SecurityInfoField.KeypadPresent:
						KeypadPresent = input.ReadBool();
						break;
					case SecurityInfoField.LeftExtraKeyLabel:
						LeftExtraKeyLabel = input.ReadString();
						break;
					case SecurityInfoField.RightExtraKeyLabel:
						RightExtraKeyLabel = input.ReadString();
						break;
					// Each field 3 entry is a nested message read into a fresh AreaInfoMessage and
					// appended, so areas arrive in the order they were written.
					case SecurityInfoField.Areas:
						var area = new AreaInfoMessage();
						input.ReadMessage(area);
						Areas.Add(area);
						break;
					case SecurityInfoField.ButtonLabels:
						ButtonLabels.Add(input.ReadString());
						break;
					case SecurityInfoField.LedLabels:
						LedLabels.Add(input.ReadString());
						break;
					case SecurityInfoField.ButtonIcons:
						this.ButtonIcons.Add(input.ReadInt32());
						break;
					case SecurityInfoField.LedColours:
						this.LedColours.Add(input.ReadInt32());
						break;
					case SecurityInfoField.Commands:
						this.CommandList.Add(input.ReadUInt32());
						break;
					case SecurityInfoField.AlphaKeys:
						this.AlphaKeys.Add(input.ReadString());
						break;
					case SecurityInfoField.ArrowKeyType:
						// The read integer is cast without a range check, so a value with no named
						// SecurityArrowKeys member is kept as that number.
						this.ArrowKeySetup = (SecurityArrowKeys)input.ReadEnum();
						break;
					// Any field number without a case is skipped so the fields after it still
					// decode.
					default:
						// Unrecognized tag
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		/// <summary>
		/// Writes the fields in the order CalculateSize counts them. Lists are written element by
		/// element so MergeFrom's appends rebuild each list in the same order.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			WriteUInt32(output, (int)SecurityInfoField.SecurityId, SecurityId, true);
			WriteBool(output, (int)SecurityInfoField.KeypadPresent, KeypadPresent, true);
			WriteString(output, (int)SecurityInfoField.LeftExtraKeyLabel, LeftExtraKeyLabel, true);
			WriteString(output, (int)SecurityInfoField.RightExtraKeyLabel, RightExtraKeyLabel, true);
			WriteEnum(output, (int)SecurityInfoField.ArrowKeyType, ArrowKeySetup, true);
			
			foreach (var area in Areas)
			{
				WriteMessage(output, (int)SecurityInfoField.Areas, area, true);
			}

			foreach (var label in ButtonLabels)
			{	
				WriteString(output, (int)SecurityInfoField.ButtonLabels, label, true);
			}		

			foreach (var label in LedLabels)
			{	
				WriteString(output, (int)SecurityInfoField.LedLabels, label, true);
			}		

			foreach (var icon in ButtonIcons)
			{
				WriteInt32(output, (int)SecurityInfoField.ButtonIcons, icon, true);
			}		

			foreach (var colour in this.LedColours)
			{
				WriteInt32(output, (int)SecurityInfoField.LedColours, colour, true);
			}
			
			foreach (var command in CommandList)
			{	
				WriteUInt32(output, (int)SecurityInfoField.Commands, command, true);
			}

			foreach (var alphaKey in AlphaKeys)
			{
				WriteString(output, (int)SecurityInfoField.AlphaKeys, alphaKey, true);
			}
		}
	}
}
