/*
 * Two contracts: one receives device replies, split into configuration, log info and remote log
 * info; the other reports whether operations may run and cancels one.
 */
using System.Windows.Forms;
using DeviceConnector;
using System.ComponentModel;

namespace Obmelor
{
	public interface IOperationRequester
	{		
		void OperationResponse(string response);
		void OperationResponseLogInfo(string response);
		void OperationResponseLogInfoRemote(string response);
	}

	public interface IOperationController : INotifyPropertyChanged
	{
		bool OperationsEnabled { get;}
		void DeviceOperationCancel();
	}
}
