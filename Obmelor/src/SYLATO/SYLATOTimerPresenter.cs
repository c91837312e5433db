using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
	public class SYLATOTimerPresenter : ConfigurationPresenter
	{
		private List<SingleTimerPresenter> _timerPresenters;

		public List<SingleTimerPresenter> TimerPresenters
		{
			get
			{
				return _timerPresenters;
			}
		}

		/// <summary>
		/// Builds one timer page for each tab page given, one or two.
		/// </summary>
		public SYLATOTimerPresenter( DeviceConfiguration model, SYLATOTimerView view, bool showHolidays, params TabPage[] tabPages )
			: base( model, view )
		{
			_timerPresenters = new List<SingleTimerPresenter>();

			for( int i = 0; i < tabPages.Length; i++ )
			{
				SingleTimerView singleView = new SingleTimerView( model, i + 1, tabPages.Length, showHolidays ){ Dock = DockStyle.Fill };
				_timerPresenters.Add( singleView.Presenter );
				_timerPresenters[i].PropertyChanged += new PropertyChangedEventHandler( TimerPresenter_PropertyChanged );

				tabPages[i].Controls.Add( singleView );
			}	
		}

		/// <summary>
		/// The merged state of the timer that changed is pushed to every timer, including that
		/// timer itself, with each one paired to its opposite.
		/// </summary>
		private void TimerPresenter_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			var presenter = sender as SingleTimerPresenter;

			for( int i = 0; i < _timerPresenters.Count; i++ )
			{
				_timerPresenters[i].SetTimersMerged( presenter.TimerMerged, FindOppositePresenter( i ) );
			}
		}

		/// <summary>
		/// Index 0 pairs with 1 where there is a second timer, and any other index pairs with 0; a
		/// sole timer pairs with itself.
		/// </summary>
		private SingleTimerPresenter FindOppositePresenter( int index )
		{
			if( index == 0 && _timerPresenters.Count > 1 )
			{
				return _timerPresenters[1];
			}
			return _timerPresenters[0];
		}
	}
}
