/*
 * Carries a thermostat's display and capability settings: header texts, units, a set range,
 * supported mode, fan and schedule values with their label lists, a boost label, a tile location
 * and a step size. CalculateSize and WriteTo cover the same thirteen scalar fields and then one
 * entry per label. MergeFrom reads them back by field number, overwriting scalars and appending
 * labels. The two methods list fields in a different order, which the reader does not depend on
 * because it matches each field by number.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class TstatInfoMessage : MessageBase
	{
		/// <summary>
		/// These are the wire field numbers. Numbers 8 and 15 have no member, so fields with those
		/// numbers are skipped on read.
		/// </summary>
		private enum TstatInfoField
		{
			Title = 1,
			ClimateHeader = 2,
			FloorHeatingHeader = 3,
			HumidityHeader = 4,
			ClimateUnits = 5,
			RangeLowerBounds = 6,
			RangeUpperBounds = 7,
			ClimateSupportedModes = 9,
			ClimateModeLabels = 10,
			ClimateSupportedFans = 11,
			ClimateFanLabels = 12,
			ClimateSupportedSchedules = 13,
			ClimateScheduleLabels = 14,
			BoostLabel = 16,
			TileLocation = 17,
			StepSize = 18
		}

		/// Specifies all the climate modes available to users in the application. Each index should be associated with the climate mode and its corresponding logo file. 
		public List<string> ClimateModeLabels { get; set; }

		/// Specifies all the climate fan modes available to users in the application. Each index should be associated with the climate fan mode and its corresponding logo file.
		public List<string> ClimateFanLabels { get; set; }

		/// Specifies all the climate schedule modes available to users in the application. Each index should be associated with the climate schedule mode and its corresponding logo file. 
		public List<string> ClimateScheduleLabels { get; set; }

		/// Defines what climate mode are supported by the control system thermostat device.  
		public TstatMode ClimateSupportedModes { get; set; }

		/// Defines what climate fan modes are supported by the control system thermostat device. 
		public TstatFan ClimateSupportedFans { get; set; }

		/// Defines what climate schedule modes are supported by the control system thermostat device. 
		public TstatSchedule ClimateSupportedSchedules { get; set; }

		/// Specifies the string that appears on the Title bar. 
		public string Title { get; set; }

		///Specifies the string that appears on the Icon bar. 
		public string Icon { get; set; }

		///Specifies the string that appears in the box showing the climate current temperature. 
		public string ClimateHeader { get; set; }

		/// Specifies the string that appears in the box showing the floor heating current temperature. 
		public string FloorHeatingHeader { get; set; }

		/// Specifies the string that appears in the box showing the humidity. 
		public string HumidityHeader { get; set; }

		/// Specifies the string representing the units in which temperatures are being shown in the climate window. 
		public string ClimateUnits { get; set; }

		/// Specifies the lower bound of the set range. 
		public int RangeLowerBounds { get; set; }

		/// Specifies the upper bound of the set range. 
		public int RangeUpperBounds { get; set; }

		/// Specifies a single climate Boost cycle. 
		public string ClimateBoostLabel { get; set; }

		public int TileLocation { get; set; }

		/// Specifies the size of steps when incrementing/ de-incrementing the set temperature for the Thermostat in single or fine step mode. 
		public int StepSizeX10 { get; set; }

		/// <summary>
		/// Lists start empty and text fields start as empty strings, so the size and write loops
		/// never meet null on a fresh instance. Icon starts with its own default text.
		/// </summary>
		public TstatInfoMessage()
		{
			ClimateModeLabels = new List<string>();
			ClimateFanLabels = new List<string>();
			ClimateScheduleLabels = new List<string>();
			Title = string.Empty;
			Icon = "icClimateRegular";
			ClimateHeader = string.Empty;
			FloorHeatingHeader = string.Empty;
			HumidityHeader = string.Empty;
			ClimateUnits = string.Empty;
			ClimateBoostLabel = string.Empty;
		}

		public override int MessageFieldKey 
		{
			get { return 0x16;}
		}

		/// <summary>
		/// Counts each scalar once with the field number and flag WriteTo uses, then one entry per
		/// label. Three mode labels add three field 10 entries.
		/// </summary>
		public override int CalculateSize()
		{
			var size = 0;

			size += StringSize((int)TstatInfoField.Title, Title, true);
			size += StringSize((int)TstatInfoField.ClimateHeader, ClimateHeader, true);
			size += StringSize((int)TstatInfoField.FloorHeatingHeader, FloorHeatingHeader, true);
			size += StringSize((int)TstatInfoField.HumidityHeader, HumidityHeader, true);
			size += EnumSize((int)TstatInfoField.ClimateSupportedModes, ClimateSupportedModes, true);
			size += EnumSize((int)TstatInfoField.ClimateSupportedFans, ClimateSupportedFans, true);
			size += EnumSize((int)TstatInfoField.ClimateSupportedSchedules, ClimateSupportedSchedules, true);
			size += StringSize((int)TstatInfoField.ClimateUnits, ClimateUnits, true);
			size += Int32Size((int)TstatInfoField.RangeLowerBounds, RangeLowerBounds, true);
			size += Int32Size((int)TstatInfoField.RangeUpperBounds, RangeUpperBounds, true);
			size += StringSize((int)TstatInfoField.BoostLabel, ClimateBoostLabel, true);
			size += Int32Size((int)TstatInfoField.TileLocation, TileLocation, true);
			size += Int32Size((int)TstatInfoField.StepSize, StepSizeX10, true);

			foreach (var mode in ClimateModeLabels)
			{
				size += StringSize((int)TstatInfoField.ClimateModeLabels, mode, true);
			}

			foreach (var fan in ClimateFanLabels)
			{
				size += StringSize((int)TstatInfoField.ClimateFanLabels, fan, true);
			}

			foreach (var schedule in ClimateScheduleLabels)
			{
				size += StringSize((int)TstatInfoField.ClimateScheduleLabels, schedule, true);
			}

			return size;
		}

		public override void MergeFrom(ProtobufInput input, int length)
		{
			// Reading stops once the given length has been consumed from the current position, or
			// at a tag whose field number is 0.
			int endMessagePosition = input.MessagePosition + length;
			uint field;
			// Shifting by three discards the wire type bits, so each case picks its reader by
			// field number alone.
			while (input.MessagePosition < endMessagePosition && (field = input.ReadTag() >> 3) != 0)
			{
				switch ((TstatInfoField)field)
				{
					case TstatInfoField.Title:
						Title = input.ReadString();
						break;
					case TstatInfoField.ClimateHeader:
						ClimateHeader = input.ReadString();
						break;
					case TstatInfoField.FloorHeatingHeader:
						FloorHeatingHeader = input.ReadString();
						break;
					case TstatInfoField.HumidityHeader:
						HumidityHeader = input.ReadString();
						break;
					case TstatInfoField.ClimateUnits:
						ClimateUnits = input.ReadString();
						break;
					case TstatInfoField.RangeLowerBounds:
						RangeLowerBounds = input.ReadInt32();
						break;
					case TstatInfoField.RangeUpperBounds:
						RangeUpperBounds = input.ReadInt32();
						break;
					// The three capability values are cast from the read integer with no range
					// check, so an undefined value is stored as that number.
					case TstatInfoField.ClimateSupportedModes:
						ClimateSupportedModes = (TstatMode)input.ReadEnum();
						break;
					case TstatInfoField.ClimateSupportedFans:
						ClimateSupportedFans = (TstatFan)input.ReadEnum();
						break;
					case TstatInfoField.ClimateSupportedSchedules:
						ClimateSupportedSchedules = (TstatSchedule)input.ReadEnum();
						break;
					// Label entries accumulate, so each list is rebuilt in the order its entries
					// were written. Merging into a filled instance appends to it.
					case TstatInfoField.ClimateModeLabels:
						ClimateModeLabels.Add(input.ReadString());
						break;
					case TstatInfoField.ClimateFanLabels:
						ClimateFanLabels.Add(input.ReadString());
						break;
					case TstatInfoField.ClimateScheduleLabels:
						ClimateScheduleLabels.Add(input.ReadString());
						break;
					case TstatInfoField.BoostLabel:
						ClimateBoostLabel = input.ReadString();
						break;
					case TstatInfoField.TileLocation:
						TileLocation = input.ReadInt32();
						break;
					case TstatInfoField.StepSize:
						StepSizeX10 = input.ReadInt32();
						break;
					// A field number with no case is consumed and ignored so later fields still
					// decode.
					default:
						// Unrecognized tag
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		/// <summary>
		/// Writes field 17 before 16, the reverse of CalculateSize's order. Since MergeFrom matches
		/// by field number and the total size is a sum, the order changes neither result.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			WriteString(output, (int)TstatInfoField.Title, Title, true);
			WriteString(output, (int)TstatInfoField.ClimateHeader, ClimateHeader, true);
			WriteString(output, (int)TstatInfoField.FloorHeatingHeader, FloorHeatingHeader, true);
			WriteString(output, (int)TstatInfoField.HumidityHeader, HumidityHeader, true);
			WriteString(output, (int)TstatInfoField.ClimateUnits, ClimateUnits, true);
			WriteInt32(output, (int)TstatInfoField.RangeLowerBounds, RangeLowerBounds, true);
			WriteInt32(output, (int)TstatInfoField.RangeUpperBounds, RangeUpperBounds, true);
			WriteEnum(output, (int)TstatInfoField.ClimateSupportedModes, ClimateSupportedModes, true);
			WriteEnum(output, (int)TstatInfoField.ClimateSupportedFans, ClimateSupportedFans, true);
			WriteEnum(output, (int)TstatInfoField.ClimateSupportedSchedules, ClimateSupportedSchedules, true);
			WriteInt32(output, (int)TstatInfoField.TileLocation, TileLocation, true);
			WriteString(output, (int)TstatInfoField.BoostLabel, ClimateBoostLabel, true);
			WriteInt32(output, (int)TstatInfoField.StepSize, StepSizeX10, true);

			// Each label list is written as one string per entry in list order, under fields 10,
			// 12 and 14.
			foreach (var mode in ClimateModeLabels)
			{
				WriteString(output, (int)TstatInfoField.ClimateModeLabels, mode, true);
			}

			foreach (var fan in ClimateFanLabels)
			{
				WriteString(output, (int)TstatInfoField.ClimateFanLabels, fan, true);
			}

			foreach (var schedule in ClimateScheduleLabels)
			{
				WriteString(output, (int)TstatInfoField.ClimateScheduleLabels, schedule, true);
			}
		}
	}
}
