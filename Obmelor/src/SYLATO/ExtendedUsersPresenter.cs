/*
 * Connects the extended-users model view to spreadsheet import and export of the user clip
 * entries. Before loaded data replaces the current clips, it asks the controller for a save-status
 * check.
 */
using System.Collections.Generic;
using System.Linq;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
	public class ExtendedUsersPresenter : ConfigurationPresenter
	{
		private ExtendedUsersModelView _mv;
		private IMainController _controller;

		public IList<ConfigurationData> ModelData { get { return _model.Data; } }

		public ExtendedUsersPresenter( DeviceConfiguration model, IMainController controller, IConfigurationControl view ) : base( model, view )
		{
			// The as cast yields null if the base built some other model view type.
			_mv = _modelView as ExtendedUsersModelView;
			_controller = controller;
		}

		public void LoadUserClipsDataFromFile( string fileName )
		{
			ExtendedUserClipsFileHelper helper = ExcelUtils.CreateExtendedUserClipsTemplate( fileName );
			List<ConfigurationData> loaded = helper.LoadParametersFromFile( ).ToList( );

			if( loaded != null && loaded.Count > 0 )
			{
				_controller.CheckConfigurationSaveStatus( );
				// Every clip is reset first, so a clip whose name is absent from the file ends up
				// at defaults rather than keeping its old values.
				_mv.ResetUserClips( );

				foreach( UserClipModelView clp in _mv.ClipList )
				{
					ConfigurationData loadedData = loaded.Find( x => clp.Data.Name.Equals( x.Name ) );
					if( loadedData != null )
						clp.Data.CopyData( loadedData );
				}
	
				_view.RefreshView( );	
			}
		}

		public void SaveUserClipsToFile( string fileName )
		{
			ExtendedUserClipsFileHelper helper = ExcelUtils.CreateExtendedUserClipsTemplate( fileName );
			helper.SaveParametersToFile( _mv.ClipList.ToList( ).Select( x => x.Data ) );
		}
	}
}
