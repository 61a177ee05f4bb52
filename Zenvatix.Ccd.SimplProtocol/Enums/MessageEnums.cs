/*
 * Enums the info messages carry. No line names a member of any of them and values arrive as
 * numbers through casts, so each is declared with no members.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
	public enum SecurityArrowKeys
	{
	}

	public enum TstatMode
	{
	}

	public enum TstatFan
	{
	}

	public enum TstatSchedule
	{
	}
}
