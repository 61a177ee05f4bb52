/*
 * Enums the info messages carry. No line names a member of any of them and values arrive as
 * numbers through casts, so each is declared with no members.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
	/// <summary>
	/// How a security keypad lays out its arrow keys.
	/// </summary>
	public enum SecurityArrowKeys
	{
	}

	/// <summary>
	/// The climate modes a thermostat supports.
	/// </summary>
	public enum TstatMode
	{
	}

	/// <summary>
	/// The fan modes a thermostat supports.
	/// </summary>
	public enum TstatFan
	{
	}

	/// <summary>
	/// The schedule modes a thermostat supports.
	/// </summary>
	public enum TstatSchedule
	{
	}
}

/*
 * Three messages import this namespace and use nothing from it.
 */
namespace Zenvatix.Ccd.SimplProtocol.Helpers
{
}
