/*
 * Wraps one CLP{n} entry of the model data as a user's caller-ID record. The phone number is kept
 * in Value, the user name in Description, enabled outputs 1 and 2 as digits in BaseModuleAppendix,
 * and on/off options as bits in a hex ModuleFlag string. CreateData adds the entry and immediately
 * applies the defaults, so the properties read from a filled-in entry. Setters update the entry
 * and raise change notifications by property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
	public class UserClipModelView : ConfigurationModelView
	{
		#region Properties and data

		private int Number{ get; set; }
		public bool CanSelect
		{
			get
			{
				// Count() counts characters, one per output digit. For example, base "12" and
				// extended "345" use 2+3+1 = 6 of 8 places, leaving 2, so the result is true.
				// Seven used still leaves 1, and 8 used gives false.
				int sharedOutputsCount = _data.BaseModuleAppendix.Count();
				int modulesOutputsCount = _data.ExtendedModulesAppendix.Count();
				int usedPlaces = sharedOutputsCount + modulesOutputsCount + 1; // 1 is for phone number

				int freeCapacity = 8 - usedPlaces;

				return (freeCapacity > 0);  
			}
		}
		private ExtendedValuesConfigurationData _data;
		public ExtendedValuesConfigurationData Data{ get { return _data; } }

		public string Name
		{
			get
			{
				return _data.Name;
			}
		}

		public string PhoneNumber
		{
			get
			{
				// "0" is the stored form of no number and is shown as empty.
				if( _data.Value == "0" )
					return string.Empty;
				return _data.Value;
			}
			set
			{
				if( value == null )
					value = "";
				// Null and empty are both stored as "0", and the clip is enabled exactly when a
				// real number remains.
				if( value == "" )
					value = "0";

				SetStringProperty( "PhoneNumber", _data, value );
				ClipEnabled = (value != "0");
			}
		}

		public string UserName
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged( "UserName" );
			}
		}

		public bool Output1
		{
			get
			{
				return GetSharedOutputProperty( 1 );
			}
			set
			{
				SetSharedOutputProperty( 1, value );
			}
		}

		public bool Output2
		{
			get
			{
				return GetSharedOutputProperty( 2 );
			}
			set
			{
				SetSharedOutputProperty( 2, value );
			}
		}

		public bool NotificationEnabled
		{
			get
			{
				return IsSet( ModuleFlags.NotificationEnable );
			}
			set
			{
				SetModuleFlags( value, ModuleFlags.NotificationEnable );
			}
		}

		public bool ClipEnabled
		{
			get
			{
				return IsSet( ModuleFlags.ClipEnable );
			}
			set
			{
				SetModuleFlags( value, ModuleFlags.ClipEnable );
			}
		}

		public bool SmsPermissionEnabled
		{
			get
			{
				return IsSet( ModuleFlags.SmsPermissionEnable );
			}
			set
			{
				SetModuleFlags( value, ModuleFlags.SmsPermissionEnable );
			}
		}

		#endregion Properties and data

		#region Constructors
		public UserClipModelView( IList<ConfigurationData> modelData, int clipNumber )
			: base( modelData,  clipNumber )
		{
		}

		#endregion Constructors

		#region Overriden methods
		public override void ResetToDefaultData( )
		{
			Output1 = true;
			Output2 = false;

			NotificationEnabled = false;
			ClipEnabled = false;
			SmsPermissionEnabled = false;

			_data.ExtendedModulesAppendix = "";
			_data.Value = "0";
			_data.Description = "";
		}

		protected override void CreateData( params object[] args )
		{
			Number = ( int )args[0];

			// The name is CLP plus the 1-based clip number. Value and description start empty
			// until the reset below fills them.
			CreateAndAddConfigurationEntry<ExtendedValuesConfigurationData>( out _data, "CLP" + Number,"", "" );

			ResetToDefaultData();
		}

		public override IEnumerable<string> GetConfigParameterNames( params object[] args )
		{
		    return null;
		}
		#endregion Overriden methods


		private void SetSharedOutputProperty( int outputNumber, bool set )
		{
			string outputString = outputNumber.ToString( );

			if( set )
			{
				if( string.IsNullOrEmpty( _data.BaseModuleAppendix ) )
				{
					_data.BaseModuleAppendix = outputString;
					OnPropertyChanged( "Output" + outputNumber );
					return;
				}
				else if( !_data.BaseModuleAppendix.Contains( outputString ) )
				{
					// Keeps the digits ascending. Setting 1 on "2" inserts before the first larger
					// digit, giving "12". Setting 2 on "1" finds no larger digit and appends, also
					// giving "12".
					for( int i = 0; i < _data.BaseModuleAppendix.Length; i++ )
					{
						if( string.Compare( outputString, 0, _data.BaseModuleAppendix, i, 1 ) < 0 )
						{
							_data.BaseModuleAppendix = _data.BaseModuleAppendix.Insert( i, outputString );
							OnPropertyChanged( "Output" + outputNumber );
							return;
						}
					}
					_data.BaseModuleAppendix += outputString;
				}
			}
			else
			{
				// Removes every occurrence of the digit.
				_data.BaseModuleAppendix = _data.BaseModuleAppendix.Replace( outputNumber.ToString(), "" );
			}
			OnPropertyChanged( "Output" + outputNumber );
		}

		private bool GetSharedOutputProperty( int searchNumber )
		{
			if( string.IsNullOrEmpty( _data.BaseModuleAppendix ) )
				return false;

			// A substring test on the digit string, so "12" reports both outputs as set.
			return _data.BaseModuleAppendix.Contains( searchNumber.ToString( ) );
		}

		private bool IsSet( ModuleFlags flag )
		{
			int flags = 0;

			// ModuleFlag is read as hex, and text that does not parse counts as no flags set.
			if( !int.TryParse( _data.ModuleFlag, NumberStyles.HexNumber, null, out flags ) )
			{
				return false;
			}

			return ( ( ModuleFlags )flags ).HasFlag( flag );
		}

		private void SetModuleFlags( bool set, ModuleFlags flag )
		{
			int bits;
			// If parsing fails, bits is 0, so a bad value is replaced by the one flag being set.
			int.TryParse( _data.ModuleFlag, NumberStyles.HexNumber, null, out bits );

			var flags = ( ModuleFlags )bits;

			if( set )
			{
				FlagsHelper.Set( ref flags, flag );
			}
			else
			{
				FlagsHelper.Unset( ref flags, flag );
			}

			bits = ( int )flags;
			string hex = bits.ToString( "X" );

			// Pads to two hex digits: 0x05 is written "05" and 0 is "00", while 0x1A stays "1A".
			if( bits <= 0x0F )
			{
				hex = hex.Insert( 0, "0" );
			}

			_data.ModuleFlag = hex;
		}
	}
}
