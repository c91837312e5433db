/*
 * MainWindow saves the chosen protocol in the settings as its number, so these values must stay
 * fixed.
 */
namespace Obmelor.Utilities
{
	public enum Protocol
	{
		USB = 0,
		SMS = 1
	}
}
