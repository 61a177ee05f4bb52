/*
 * The numbers endpoints and the home core exchange: endpoint types, scene types, the command
 * indexes of scenes, the NVX multiview switcher and shades, and the ids shade feedback is sent
 * under. ShadeEndpoint passes a shade action index straight to the SIMPL+ module's callbacks, so
 * ShadeConstants' action codes are the codes those callbacks switch on.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
	/// <summary>
	/// The kind of an endpoint, which feeds AEndpoint.EndpointHash.
	/// </summary>
	public enum EndpointType
	{
		DefaultEndpoint = 0,
		IOSceneEndpoint = 1,
		NvxMultiViewSwitcherEndpoint = 2,
		ShadeEndpoint = 3
	}

	/// <summary>
	/// The kind of a scene. No line names a member, and values arrive as numbers through a cast.
	/// </summary>
	public enum SceneType
	{
	}

	public static class Message_Constants
	{
		/// <summary>
		/// Scene state sent to the core, and scene commands from it; the scene's name travels as
		/// the string value.
		/// </summary>
		public enum SceneConstants
		{
			IS_ACTIVE = 1,
			IS_INACTIVE = 2,
			TRIGGER_SCENE = 3,
			EXIT_SCENE = 4
		}

		/// <summary>
		/// Commands the core sends an NVX multiview switcher.
		/// </summary>
		public enum MultibridgeConstants
		{
			TV_REQUIRED_ON_OFF = 1,
			MUTE_KEY_ON_OFF = 2,
			MASTER_VOLUME_LEVEL = 3,
			AUDIO_SOURCE_FEEDBACK = 4,
			HORIZ_SPLIT_FRACTION = 5
		}

		/// <summary>
		/// Shade commands from the core. Action codes 0 to 13 and 31 to 33 are the codes the
		/// SIMPL+ module's callbacks switch on; the three value indexes come with a value.
		/// </summary>
		public enum ShadeConstants
		{
			TOP_POS = 0,
			BOTTOM_POS = 1,
			ENTER_POS = 2,
			UP = 3,
			DOWN = 4,
			TILT_FULLY_OPEN = 5,
			TILT_OPEN = 6,
			TILT_OPEN_85 = 7,
			TILT_OPEN_69 = 8,
			TILT_OPEN_53 = 9,
			TILT_OPEN_37 = 10,
			TILT_OPEN_21 = 11,
			TILT_OPEN_5 = 12,
			TILT_CLOSED_10 = 13,
			IDENTIFY_TOGGLE = 31,
			IDENTIFY_MOMENTARY = 32,
			REBOOT_OPERATION_TRIGGER = 33,
			POSITION_CHANGED = 40,
			TILT_POSITION_CHANGED = 41,
			TILT_AMOUNT_CHANGED = 42
		}
	}

	public static class Modes
	{
		/// <summary>
		/// The ids shade feedback is sent to the core under.
		/// </summary>
		public enum MODE_COMMAND
		{
			MODE_SEND_MOVEMENT_STATE = 1,
			MODE_SEND_POSITION = 2,
			MODE_SEND_LAST_MOVEMENT_DIRECTION = 3,
			MODE_SEND_IS_FULLY_OPEN = 4,
			MODE_SEND_IS_FULLY_CLOSED = 5,
			MODE_SEND_TILT_POSITION = 6,
			MODE_SEND_TILT_AMOUNT = 7,
			MODE_SEND_TILT_IS_FULLY_OPEN = 8,
			MODE_SEND_TILT_IS_FULLY_CLOSED = 9,
			MODE_SEND_IS_THERMAL_PROTECTION = 10,
			MODE_SEND_IS_OVERCURRENT_PROTECTION = 11,
			MODE_SEND_TORQUE_EXCEEDED = 12,
			MODE_SEND_IS_OBSTACLE_DETECTED = 13,
			MODE_SEND_IS_LATCHED_OVERCURRENT = 14,
			MODE_SEND_IS_MOTOR_COMMUNICATION_ERROR = 15,
			MODE_SEND_IS_FIRMWARE_LOAD_ERROR = 16,
			MODE_SEND_IS_FIRMWARE_UPGRADE_IN_PROGRESS = 17,
			MODE_SEND_IS_MOTOR_DRIVER_OVERCURRENT = 18,
			MODE_SEND_IS_MOTOR_DRIVER_OVERTEMPERATURE = 19,
			MODE_SEND_IS_MOTOR_DRIVER_UNDERVOLTAGE = 20,
			MODE_SEND_IS_MOTOR_DRIVER_OVERVOLTAGE = 21,
			MODE_SEND_ERROR_MESSAGE = 22,
			MODE_SEND_IS_IDENTIFYING = 23,
			MODE_SEND_REBOOT_STATUS = 24,
			MODE_SEND_IS_REBOOT_REQUIRED = 25
		}
	}
}
