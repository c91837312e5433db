/*
 * A text link contract: open, write, read up to a marker within a timeout, close.
 */
namespace Obmelor.Utilities
{
	interface IDeviceConnection
	{
		void Close();
		void Dispose();
		void Open();
		string ReadTo(string value, int timeout);
		void Write(string text);
	}
}
