using System.Linq;

namespace Obmelor.Utilities
{
	/// <summary>
	/// Format strings are filled with string.Format before sending.
	/// </summary>
	public static class ReadConfigCommand
	{
		/// <summary>
		/// Reads the user caller ID numbers from {0} to {1}.
		/// </summary>
		public const string FORMAT_USER_CLIPS = ";PCLP={0},{1};";
	}
}
