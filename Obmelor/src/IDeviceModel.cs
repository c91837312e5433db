using System;
using System.Collections.Generic;
using System.Linq;
using DeviceConnector;
using System.Windows.Forms;
using System.ComponentModel;
using Obmelor.Utilities;
using Obmelor.Properties;
using System.Collections.ObjectModel;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using Obmelor;

namespace Obmelor
{
	/// <summary>
	/// Provides base functionality for all devices.
	/// </summary>
	public interface IDeviceModel : IDisposable, INotifyPropertyChanged, INotifyPropertyChanging
	{
		#region Properties	
		/// <summary>
		/// Gets the types this model supports.
		/// </summary>
		/// <value>The device types.</value>
		string[] DeviceTypes { get; }

		/// <summary>
		/// Gets the type of the device.
		/// </summary>
		/// <value>The type of the device.</value>
		DeviceType DeviceType { get; set; }

		/// <summary>
		/// Gets the name of the device type.
		/// </summary>
		/// <value>The name of the device type.</value>
		string DeviceTypeName { get; }

		/// <summary>
		/// Whether the current configuration has been stored since its last change.
		/// </summary>
		bool ConfigurationSaved { get; }

		/// <summary>
		/// Gets a value indicating whether the device is connected.
		/// </summary>
		/// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
		bool Connected { get; }	

		/// <summary>
		/// Gets or sets the connection.
		/// </summary>
		/// <value>The connection.</value>
		Connector Connector { get; set; }

		/// <summary>
		/// Gets the configuration.
		/// </summary>
		/// <value>The configuration.</value>
		DeviceConfiguration Configuration { get; }

		/// <summary>
		/// Gets the device time.
		/// </summary>
		/// <value>The device time.</value>
		string DeviceTime { get; }

		/// <summary>
		/// Gets the time of the remote device.
		/// </summary>
		/// <value>The remote device time.</value>
		string DeviceTimeRemote { get; }

		
		/// <summary>
		/// Gets the firmware.
		/// </summary>
		/// <value>The firmware.</value>
		string Firmware { get; }		

		/// <summary>
		/// Gets the FW release date.
		/// </summary>
		/// <value>The FW release date.</value>
		string FWReleaseDate { get; }
		
		/// <summary>
		/// Gets the device imei.
		/// </summary>
		/// <value>The device imei.</value>
		string DeviceImei { get; }
		
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		string Name { get; }

		/// <summary>
		/// Gets the status.
		/// </summary>
		/// <value>The status.</value>
		string Status { get; }

		/// <summary>
		/// Where the loaded configuration came from, such as the device or a file.
		/// </summary>
		string ConfigurationSource { get; }

		/// <summary>
		/// Gets the name of the remote device.
		/// </summary>
		/// <value>The name of the remote device.</value>
		string NameRemote { get; }

		/// <summary>
		/// Gets the signal strength.
		/// </summary>
		/// <value>The signal strength.</value>
		int SignalStrength { get; }

		/// <summary>
		/// Gets detailed info about signal strength.
		/// </summary>
		/// <value>The detailed signal strength.</value>
		string SignalStrengthDetailed { get; }

		/// <summary>
		/// Gets Signal strength on the remote device.
		/// </summary>
		/// <value>The remote signal strength.</value>
		int SignalStrengthRemote { get; }

		/// <summary>
		/// Gets detailed info about signal strength from remote device.
		/// </summary>
		/// <value>The detailed remote signal strength.</value>
		string SignalStrengthRemoteDetailed { get; }
		
		/// <summary>
		/// Gets the release date FW from remote device.
		/// </summary>
		/// <value>The remote FW release date.</value>
		string FwReleaseDateRemote { get; }

		/// <summary>
		/// Gets the imei of the remote device.
		/// </summary>
		/// <value>The remote device imei.</value>
		string DeviceImeiRemote { get; }

		/// <summary>
		/// Gets the firmware of the remote device.
		/// </summary>
		/// <value>The remote firmware.</value>
		string FirmwareRemote { get; }

		/// <summary>
		/// Progress of the running device operation.
		/// </summary>
		int OperationProgress { get; }
		bool OperationInProgress { get; }
		string ConfigResponse { get; set; }
		DeviceOperation CurrentOperation { get; }
		ReadOnlyCollection<TabPage> Tabs { get; }
		string[] ConnectionOptions { get; }
		#endregion

		#region Events
		event EventHandler<DeviceOperationEventArgs> DeviceOperationFinished;
		#endregion

		#region Methods
		void Disconnect(bool remote);
		void Connect(DeviceConnection conn);
		/// <summary>
		/// When lcdNamesOnly is true, only the names are read.
		/// </summary>
		void ReadConfiguration(bool lcdNamesOnly = false);
		void SendConfiguration();
		void SendOperation(SendOperation op);
		void ReadLogInfo();
		void ReadLogEvents(int[] eventRange);
		void LoadConfiguration(string fileName);
		void SaveConfiguration(string fileName);
		void OperationCancel();

		void SendRebootSystemCommand();
		void SendSDCLRCommand();
		void SendRebootGsmCommand();

		void ReadDeviceInfo(bool readConfig);
		void ReadDeviceInfoRemote(string phone);
		void ReadLocalInfo();
		void ParseLogConfiguration(string command);

		void ApplyConfiguration();
		/// <summary>
		/// Reading over SMS follows the given operation settings.
		/// </summary>
		void ReadConfiguration(SmsReadOperation smsReadOperation);
		void ReadLogInfoRemote();
		void ReadLogEventsRemote(SmsReadOperation op);
		/// <summary>
		/// When changedOnly is true, only parameters whose values changed are sent.
		/// </summary>
		void SendConfiguration(IEnumerable<String> parameterNames, bool changedOnly);
		bool HasWiegandPinCodes { get; }
		#endregion
	}
}
