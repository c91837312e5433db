/*
 * Contracts for a code reader view that holds its presenter; the presenter refreshes the view and
 * exposes PIN codes as groups of configuration entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
	#region View

	public interface ICodeReaderControl
	{	
		ICodeReaderPresenter Presenter { get; }
	}

	#endregion

	#region Presenter

	/// <summary>
	/// Contract
	/// </summary>
	public interface ICodeReaderPresenter
	{
		void RefreshView();
		List<IEnumerable<ConfigurationData>> PinCodes { get; }
	}

	#endregion

	/// <summary>
	/// Bit flags that combine with |; for example, 3 sets both NotificationEnable and ClipEnable.
	/// </summary>
	[Flags]
	public enum PinModuleFlags
	{
		None = 0,
		NotificationEnable = 1 << 0,
		ClipEnable = 1 << 1
	}
}
