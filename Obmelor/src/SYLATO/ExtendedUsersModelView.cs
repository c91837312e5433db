/*
 * Holds the device-wide caller-ID settings (CLPEN security mode and CLPOU output) and a list of
 * per-user clip entries, all built over the shared model data. The security choices are fixed and
 * static. The output choices and the number of clips depend on the counts handed to CreateData.
 * GetConfigParameterNames yields the two device entry names followed by a selected range of clip
 * names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
	public class ExtendedUsersModelView : ConfigurationModelView
	{
		#region Static classes and data

		/// <summary>
		/// Shared by every instance: the three entries all carry the name CLPEN and differ only by
		/// value "0", "1" and "2".
		/// </summary>
		private static List<SimpleConfigurationData> _clipSecurityModes;
		/// <summary>
		/// Per instance because its length depends on the output count, and it stays null until
		/// CreateData assigns it.
		/// </summary>
		private List<SimpleConfigurationData> _clipOutputModes;

		public static IEnumerable<ConfigurationData> ClipSecurityModes { get { return _clipSecurityModes.AsReadOnly( ); } }
		public IEnumerable<ConfigurationData> ClipOutputModes { get { return _clipOutputModes.AsReadOnly( ); } }

		static ExtendedUsersModelView()
		{
			_clipSecurityModes = new List<SimpleConfigurationData>( );
			_clipSecurityModes.Add( new SimpleConfigurationData( ) { Name = "CLPEN", Value = "0", Description = Resources.CallerIDDisabled } );
			_clipSecurityModes.Add( new SimpleConfigurationData( ) { Name = "CLPEN", Value = "1", Description = Resources.CallerIDONForSpecificUsers } );
			_clipSecurityModes.Add( new SimpleConfigurationData( ) { Name = "CLPEN", Value = "2", Description = Resources.CallerIDAllwaysON } );
		}

		#endregion Static classes and data

		#region Properties and data

		private SimpleConfigurationData _clipSecurityMode;
		private SimpleConfigurationData _clipOutputMode;

		public BindingList<UserClipModelView> ClipList{ get; set; }

		public ConfigurationData ClipSecurityMode
		{
			get
			{
				return GetConfigurationDataPropertyFromList<SimpleConfigurationData>( _clipSecurityMode, _clipSecurityModes, 0 );
			}
			set
			{
				SetConfigurationDataProperty( "ClipSecurityMode", _clipSecurityMode, value );
			}
		}

		public ConfigurationData ClipOutputMode
		{
			get
			{
				return GetConfigurationDataPropertyFromList<SimpleConfigurationData>( _clipOutputMode, _clipOutputModes, 0 );
			}
			set
			{
				SetConfigurationDataProperty( "ClipOutputMode", _clipOutputMode, value );
			}
		}
		#endregion Properties and data

		#region Constructors
		/// <summary>
		/// The counts are forwarded to the base in the order CreateData reads them: args[0] is
		/// userSlots and args[1] is outputs.
		/// </summary>
		public ExtendedUsersModelView( IList<ConfigurationData> modelData, int userSlots, int outputs )
			: base( modelData, userSlots, outputs )
		{
		}

		#endregion Constructors

		#region Overriden methods
		public override void ResetToDefaultData( )
		{
			// Index 1 is CLPEN value "1" and index 0 is CLPOU value "1", the same entries
			// CreateData uses for the initial configuration.
			ClipSecurityMode = _clipSecurityModes[1];
			ClipOutputMode = _clipOutputModes[0];

			foreach( UserClipModelView clip in ClipList )
			{
				clip.ResetToDefaultData( );
			}
		}

		/// <summary>
		/// Unlike ResetToDefaultData, this leaves CLPEN and CLPOU untouched and resets only the
		/// clips.
		/// </summary>
		public void ResetUserClips( )
		{
			foreach( UserClipModelView clip in ClipList )
			{
				clip.ResetToDefaultData( );
			}
		}

		/// <summary>
		/// args: the first and last clip number to send. Gives CLPEN and CLPOU, then the clip
		/// names CLP{first}..CLP{last} that exist.
		/// </summary>
		public override IEnumerable<string> GetConfigParameterNames( params object[] args )
		{
			// Both args must be boxed ints, or the casts throw. The range is 1-based and
			// inclusive: with first 3 and last 5, list positions 2 to 4 are taken, which are CLP3
			// to CLP5. Numbers beyond the list just yield fewer names.
			int first = ( int )args[0];
			int last = ( int )args[1];
			return new[] { _clipSecurityMode.Name, _clipOutputMode.Name }
				.Concat( ClipList.Where( ( clip, i ) => i + 1 >= first && i + 1 <= last ).Select( clip => clip.Name ) );
		}

		protected override void CreateData( params object[] args )
		{
			int userSlots = ( int )args[0];
			int outputs = ( int )args[1];

			//
			//Create data for clip output mode
			//
			_clipOutputModes = new List<SimpleConfigurationData>( );
			_clipOutputModes.Add( new SimpleConfigurationData( ) { Name = "CLPOU", Value = "1", Description = Resources.Output1 } );

			// Outputs 1 gives value "1" only, and 2 or 3 give "1" and "2". Only exactly 4 adds "3"
			// and "4".
			if( outputs > 1 ) _clipOutputModes.Add( new SimpleConfigurationData( ) { Name = "CLPOU", Value = "2", Description = Resources.Output2 } );
			if( outputs == 4 )
			{
				_clipOutputModes.Add( new SimpleConfigurationData( ) { Name = "CLPOU", Value = "3", Description = Resources.Output3 } );
				_clipOutputModes.Add( new SimpleConfigurationData( ) { Name = "CLPOU", Value = "4", Description = Resources.Output4 } );
			}

			//
			//Create data for user clips
			//
			ClipList = new BindingList<UserClipModelView>( );
			for( int i = 0; i < userSlots; i++ )
			{
				// Clips are numbered from 1, so slot i becomes CLP{i+1}.
				ClipList.Add( new UserClipModelView( _modelData, i + 1 ) );
			}

			//
			//Create data for the device itself
			//
			CreateAndAddConfigurationEntry<SimpleConfigurationData>( out _clipSecurityMode, _clipSecurityModes[1].Name, _clipSecurityModes[1].Value, _clipSecurityModes[1].Description );
			CreateAndAddConfigurationEntry<SimpleConfigurationData>( out _clipOutputMode, _clipOutputModes[0].Name, _clipOutputModes[0].Value, _clipOutputModes[0].Description );
		}
		#endregion Overriden methods
	}
}
