/*
 * The commands the window hands to the controller: connect and disconnect, read, send, apply, load
 * and save configurations, reboot the device or its GSM module, clear the SD card, read remote
 * info over SMS, and query the controller's state. MainWindow sets ConnectionProtocol right after
 * creating the controller. Before a language or protocol restart it calls CheckOperationInProgress
 * and refuses the restart when that returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceConnector;
using System.ComponentModel;
using Obmelor.Utilities;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor
{
	public interface IMainController
	{
		void Connect(string connectionPort, Protocol protocol);
		void Disconnect();
		void ReadConfiguration(bool lcdNamesOnly = false);
		void SendConfiguration();
		void SendConfiguration(IEnumerable<String> parameterNames, bool changedOnly);
		void ReadConfiguration(SmsReadOperation smsReadOperation);
		void CheckConfigurationSaveStatus();
		void ApplyConfiguration();
		void LoadConfiguration(String fileName);
		void SaveConfiguration(string fileName);		
		/// <summary>
		/// When the user picks a type from the list, MainWindow passes null for fw and data and
		/// false for remote.
		/// </summary>
		void DeviceTypeChanged(string typeName, string fw, string data, bool remote);
		void DeviceOperationCancel();
		void RebootSystem();
		void ClearDeviceSD();
		void ClearDeviceSDFtp();
		void RebootGsm();
		void ExitApplication();
		void ReadDeviceInfo(bool readConfig);
		void ReadRemoteDeviceInfo(string phone);
		void COMPortsAvailable(bool available);
		void ResetAllData();
		void TabsLocked(bool enabled);
		void ReadLocalInfo();
		void ResetSMSCounter();
		bool RemotePermission { get; } 
		bool RemoteModeEnabled { get; }
		bool CheckOperationInProgress();
		Protocol ConnectionProtocol { get; set; }
		DeviceConnector.Connector Connector { get; }
		event PropertyChangedEventHandler PropertyChanged;
	}
}
