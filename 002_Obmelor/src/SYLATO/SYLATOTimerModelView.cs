using System.Collections.Generic;

namespace Obmelor.SYLATO
{
	public class SYLATOTimerModelView : ConfigurationModelView
	{
		/// <summary>
		/// This model view creates no data of its own; each single-timer view binds to the device
		/// model directly.
		/// </summary>
		public SYLATOTimerModelView( IList<ConfigurationData> modelData )
			: base( modelData, null )
		{
		}

		public override void ResetToDefaultData()
		{
		}

		protected override void CreateData( params object[] args )
		{
		}
	}
}
