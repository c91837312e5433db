/*
 * Extends the configuration presenter so that each model data change also notifies the inputs
 * model view.
 */
using System;

namespace Obmelor.SYLATO
{
  /// <summary>
  /// Presenter for Inputs
  /// </summary>
  public class InputsPresenter : ConfigurationPresenter
  {
    public InputsModelView ModelView
    {
      // The as cast yields null when the stored model view is not an InputsModelView.
      get { return _modelView as InputsModelView; }
    }
      
    public InputsPresenter(DeviceConfiguration model, InputsView view)
      : base(model, view)
    {
    }

    protected override void model_DataChanged(object sender, EventArgs e)
    {
      base.model_DataChanged(sender, e);
      // Called after the base handler, so the notification follows its processing of the change.
      ModelView.NotifyAfterConfigurationChange();
    }
  }
}
