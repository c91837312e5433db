/*
 * A configuration tab's contract: its name, its binding sources, a view refresh, and a factory
 * that builds the tab's model view from configuration data.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;
using System.Windows.Forms;

namespace Obmelor
{
	public interface IConfigurationControl
	{
		string TabName { get; }
		IList<BindingSource> Bindings { get; }

		void RefreshView();		
		ConfigurationModelView CreateModelView(IList<ConfigurationData> model);
	}
}
