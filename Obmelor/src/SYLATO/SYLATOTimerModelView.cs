using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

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

		/// <summary>
		/// The timers' entries (T1EN, T1MOD, T1DAY, T1MON, ...), without the weekdays (MON..SUN)
		/// that args names.
		/// </summary>
		public override IEnumerable<string> GetConfigParameterNames( params object[] args )
		{
			return _modelData.Select( x => x.Name )
				.Where( name => Regex.IsMatch( name, @"^T\d+[A-Z]+$" ) && !args.Any( day => name.EndsWith( (string)day ) ) ).ToList();
		}

		public override void ResetToDefaultData()
		{
		}

		protected override void CreateData( params object[] args )
		{
		}
	}
}
