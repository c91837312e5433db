/*
 * Lists the device modes; their explicit numbers keep each member's value fixed.
 */
namespace Obmelor
{
	public enum DeviceMode
	{
		Normal = 0,
		Modem = 1,
		Unknown = 2
	}
}
