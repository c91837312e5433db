using System.Threading;
using System.Windows.Forms;
using DeviceConnector;

namespace Obmelor
{
	/// <summary>
	/// Request strings sent to the device; each starts and ends with a semicolon separating its
	/// queries.
	/// </summary>
	static class ConfigRequestCommand
	{
		/// <summary>
		/// ;PIP;
		/// Get modem IP - Plug-n-Play
		/// </summary>
		public const string IP = ";PIP;";

		/// <summary>
		/// ;P#;PPA;
		/// Get main options
		/// </summary>
		public const string GENERAL = ";P#;PPA;";

		/// <summary>
		/// ;PPA;PSL;PLN;PTN;
		/// Get password: Master, Service, User
		/// </summary>
		public const string ADMINS = ";PPA;PSL;PLN;PTN;";

		/// <summary>
		///  ;PIN;PID;PDD;PIF;
		/// Get input options - ZEUS
		/// </summary>
		public const string INPUTS_ZEUS = ";PIN;PID;PDD;PIF;";

		/// <summary>
		/// ;PIN;PID;P#;PWG;PCLP=1,1;
		/// Get input options - FULL
		/// </summary>
		public const string INPUTS = ";PIN;PID;P#;PWG;PCLP=1,1;";

		/// <summary>
		///  ;PLOG=?;
		/// Get log information
		/// </summary>
		public const string LOG_INFO = ";PLOG=?;";

		/// <summary>
		/// ;PPA;PCREF;PCN;
		/// Get misc
		/// </summary>
		public const string MISC = ";PPA;PCREF;PCN;";

		/// <summary>
		/// ;PPA;PWG;POD;POS;
		/// Get output options - SYLATO2
		/// </summary>
		public const string OUTPUTS_SYLATO2 = ";PPA;PWG;POD;POS;";

		/// <summary>
		/// ;PPA;PDEA;PDEB;PDEWM;
		/// Get intercom options - SYLATO2
		/// </summary>
		public const string INTERCOM_SYLATO2 = ";PPA;PDEA;PDEB;PDEWM;";

		/// <summary>
		/// ;PPA;POD;POS;
		/// Get output options - SOLO, KP
		/// </summary>
		public const string OUTPUTS_SOLO_KP = ";PPA;POD;POS;";

		/// <summary>
		/// ;PPIN=1,20;
		/// Get Pin code blocks - SOLO
		/// </summary>
		public const string PINACCESS_SOLO = ";PPIN=1,20;";

		/// <summary>
		/// ;PDEA;PDEB;PDEC;PDED;PPA;PDEWM;
		/// Get intercom options - SOLO
		/// </summary>
		public const string INTERCOM_SOLO = ";PDEA;PDEB;PDEC;PDED;PPA;PDEWM;";

		/// <summary>
		/// ";PPIN=1,50;"
		/// Get Pin access parameters - WLOCK
		/// </summary>
		public const string PINACCESS_WLOCK = ";PPIN=1,50;";

		/// <summary>
		///  ;PDEA;PPA;PTB;
		/// Get service button options - KP, SOLO
		/// </summary>
		public const string SERVICE_BUTTON_SOLO_KP = ";PDEA;PPA;PTB;";

		/// <summary>
		///  ;PPA;PWG;
		/// Get Wiegand parameters - KP, SOLO
		/// </summary>
		public const string WIEGAND_SOLO_KP = ";PPA;PWG;";

		/// <summary>
		///  ;PTMP;
		/// Get temperature threshold - TMC
		/// </summary>
		public const string TEMPERATURE_TMC = ";PTMP;";

		/// <summary>
		///  ;PTIM;POS;
		/// Get Timer time - TMC
		/// </summary>
		public const string TIMER_TMC = ";PTIM;POS;";

		/// <summary>
		/// ";LOGN={0};PLOG;PLOG=?;"
		/// Get the last n log events
		/// </summary>
		public const string FORMAT_SELECT_LASTN_LOG_EVENTS = ";LOGN={0};PLOG;PLOG=?;";

		/// <summary>
		/// ";PLOG={0},{1};PLOG=?;"
		/// </summary>
		public const string FORMAT_SELECT_LOG_EVENTS = ";PLOG={0},{1};PLOG=?;";

		/// <summary>
		/// ";PKP={0},{1};PPA;"
		/// Select KP reader
		/// </summary>
		public const string FORMAT_SELECT_INTERCOM_GROUPS_SOLO_KP = ";PKP={0},{1};PPA;";

		/// <summary>
		/// ;PALL;
		/// Get the whole configuration
		/// </summary>
		public const string READ_ALL = ";PALL;";

		/// <summary>
		/// ;PLCD;
		/// Get the keypad display entries only: group names and display rows
		/// </summary>
		public const string READ_LCD = ";PLCD;";

		/// <summary>
		/// ;RST;
		/// Reboot the system
		/// </summary>
		public const string REBOOT_SYSTEM = ";RST;";

		/// <summary>
		/// ;GSMRST;
		/// Reboot the GSM module
		/// </summary>
		public const string REBOOT_GSM = ";GSMRST;";

		/// <summary>
		/// ;SDCLR;
		/// Clear the SD card
		/// </summary>
		public const string CLEAR_SD = ";SDCLR;";
	}
}
