/*
 * The numbers endpoints and the home core exchange. ShadeEndpoint passes a shade action index
 * straight to the SIMPL+ module's callbacks, so ShadeConstants' action codes are the codes those
 * callbacks switch on.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
	public enum EndpointType
	{
		DefaultEndpoint = 0,
		IOSceneEndpoint,
		NvxMultiViewSwitcherEndpoint,
		ShadeEndpoint
	}

	/// <summary>
	/// No line names a member; values arrive as numbers through a cast.
	/// </summary>
	public enum SceneType
	{
	}

	public static class Message_Constants
	{
		public enum SceneConstants
		{
			IS_ACTIVE = 1,
			IS_INACTIVE,
			TRIGGER_SCENE,
			EXIT_SCENE
		}

		public enum MultibridgeConstants
		{
			TV_REQUIRED_ON_OFF = 1,
			MUTE_KEY_ON_OFF,
			MASTER_VOLUME_LEVEL,
			AUDIO_SOURCE_FEEDBACK,
			HORIZ_SPLIT_FRACTION
		}

		public enum ShadeConstants
		{
			TOP_POS = 0,
			BOTTOM_POS,
			ENTER_POS,
			UP,
			DOWN,
			TILT_FULLY_OPEN,
			TILT_OPEN,
			TILT_OPEN_85,
			TILT_OPEN_69,
			TILT_OPEN_53,
			TILT_OPEN_37,
			TILT_OPEN_21,
			TILT_OPEN_5,
			TILT_CLOSED_10,
			IDENTIFY_TOGGLE = 31,
			IDENTIFY_MOMENTARY,
			REBOOT_OPERATION_TRIGGER,
			POSITION_CHANGED = 40,
			TILT_POSITION_CHANGED,
			TILT_AMOUNT_CHANGED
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
			MODE_SEND_POSITION,
			MODE_SEND_LAST_MOVEMENT_DIRECTION,
			MODE_SEND_IS_FULLY_OPEN,
			MODE_SEND_IS_FULLY_CLOSED,
			MODE_SEND_TILT_POSITION,
			MODE_SEND_TILT_AMOUNT,
			MODE_SEND_TILT_IS_FULLY_OPEN,
			MODE_SEND_TILT_IS_FULLY_CLOSED,
			MODE_SEND_IS_THERMAL_PROTECTION,
			MODE_SEND_IS_OVERCURRENT_PROTECTION,
			MODE_SEND_TORQUE_EXCEEDED,
			MODE_SEND_IS_OBSTACLE_DETECTED,
			MODE_SEND_IS_LATCHED_OVERCURRENT,
			MODE_SEND_IS_MOTOR_COMMUNICATION_ERROR,
			MODE_SEND_IS_FIRMWARE_LOAD_ERROR,
			MODE_SEND_IS_FIRMWARE_UPGRADE_IN_PROGRESS,
			MODE_SEND_IS_MOTOR_DRIVER_OVERCURRENT,
			MODE_SEND_IS_MOTOR_DRIVER_OVERTEMPERATURE,
			MODE_SEND_IS_MOTOR_DRIVER_UNDERVOLTAGE,
			MODE_SEND_IS_MOTOR_DRIVER_OVERVOLTAGE,
			MODE_SEND_ERROR_MESSAGE,
			MODE_SEND_IS_IDENTIFYING,
			MODE_SEND_REBOOT_STATUS,
			MODE_SEND_IS_REBOOT_REQUIRED
		}
	}
}
