/*
 * Builds this device's configuration pages as user controls, each bound to this configuration
 * object. CreateControls may first replace the default device type with one passed in args, and
 * GetControls then reads that type's counts and feature flags. Those flags decide whether the
 * modules, temperature and holiday parts are built. Both constructors set the same type name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.TMC;

namespace Obmelor.SYLATO
{
	public class Sylato2ExioDeviceConfiguration : DeviceConfiguration
	{
		/// <summary>
		/// These defaults apply until CreateControls receives a DeviceType in args.
		/// </summary>
		private DeviceType _deviceType = new DeviceType( PINS_COUNT, SPINS_COUNT, CLIPS_COUNT, 0, FW_TYPE, false, false, true );

		public Sylato2ExioDeviceConfiguration()
			: base()
		{
			TypeName = SYLATO2_EXIO;
		}

		public Sylato2ExioDeviceConfiguration( params object[] args )
			: base( args )
		{
			TypeName = SYLATO2_EXIO;
		}

		private List<UserControl> GetControls()
		{
			var controls = new List<UserControl>();

			controls.Add( new IntercomView( this ) );
			// The PIN, special-PIN and clip pages take their sizes from the device type, which are
			// 500, 50 and 200 unless a DeviceType replaced the defaults.
			controls.Add( new Obmelor.SOLO.ExtendedPinAccessView( this, _deviceType.PinsCount, VERSION_2, true, _deviceType.ConnectedModules ) );
			controls.Add( new Obmelor.SOLO.ExioSpinCodesView( this, _deviceType.SPinCodesCount, _deviceType.ConnectedModules ) );
			controls.Add( new ExtendedUsersView( this, _deviceType.ClipsCount, VERSION_2, _deviceType.ConnectedModules ) );

			// The modules page is added only when the device type reports connected modules.
			if( _deviceType.ConnectedModules != null )
			{
				controls.Add( new ExtendedModulesView( this, _deviceType.ConnectedModules ) );
			}

			controls.Add( new InputsView( this, true ) );
			controls.Add( new OutputsView( this, true ) );
			controls.Add( new Obmelor.SOLO.WiegandView( this, true, false, true, true ) );
			controls.Add( new AdministrationView( this, true, true, false, _deviceType.SupportsScs ) );
			controls.Add( new MiscView( this, true ) );
			if( _deviceType.SupportsTemp ) controls.Add( new Obmelor.TMC.TemperatureView( this, INTERCOM_BUTTONS ) );
			controls.Add( new SYLATOTimerView( this, VERSION_2, _deviceType.SupportsHolidays ) );
			controls.Add( new LogView( this, true, true, true ) );

			return controls;
		}

		/// <summary>
		/// An optional args[0] DeviceType replaces the defaults before the pages are built.
		/// </summary>
		protected override List<UserControl> CreateControls( params object[] args )
		{
			// If args is null or empty, the current device type is kept, so a later call without
			// args reuses any type set by an earlier call.
			if( args != null && args.Length > 0 )
			{
				// The cast throws an InvalidCastException if args[0] is anything other than a
				// DeviceType.
				_deviceType = ( DeviceType )args[0];
			}

			return GetControls();
		}

		#region Consts
		private const int PINS_COUNT = 500;
		private const int SPINS_COUNT = 50;
		private const int CLIPS_COUNT = 200;
		private const int FW_TYPE = 0;
		private const int INTERCOM_BUTTONS = 2;
		#endregion Consts
	}
}
