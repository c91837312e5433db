/*
 * The window side that the controller drives: connection and busy state, the model shown, status
 * text, dialogs and terminal output. MainWindow accepts these calls from any thread; most are
 * queued, while ShowModel and the message dialogs wait for the window thread.
 */
using System;
using System.Windows.Forms;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor
{
	public interface IMainWindow
	{
		void ChangeConnectivity(bool enable);
		void EnableDeviceOperations();
		void DisableDeviceOperations(string labelMessage);
		void DisableDeviceOperations();
		bool ShowModel(IDeviceModel modelDevice);
		void SaveConfigurationPrompt();
		void EnableConnectionOptions(bool enable);
		void ChangeRemoteOptions(bool enabled);
		void ToolStripText(string labeslMessage);
		void ToolStripText(FtpOperationState state);
		void WindowStyle(bool remote);
		void StatusStripShow(bool enable);
		void ShowSmsWarningDialog(MethodInvoker d);
		void ShowWarning(String text);
		void MainFocus();
		void EnableRefreshTimer(bool start);
		void DisableAllControls(bool disable);
		void ShowReadConfigPrompt();
		void PrintToTerminal(String text, bool sent);
		/// <summary>
		/// Appends the text as given, in the terminal's own colour, with no direction mark and no
		/// line breaking.
		/// </summary>
		void PrinToTerminal(String text);
		void ShowInitSmsMessage(Connector connector, string initMessage, string phoneNUmber);
	}
}
