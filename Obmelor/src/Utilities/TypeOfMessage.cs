/*
 * Message severities, numbered upward from success to error.
 */
namespace Obmelor.Utilities
{
	public enum TypeOfMessage
	{
		Success = 0,
		Warning = 1,
		Error = 2
	}
}
