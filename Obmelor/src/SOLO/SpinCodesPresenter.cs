/*
 * Presents the pin-code configuration and moves its groups to and from a file through a helper
 * built by ExcelUtils.CreateSPinCodesTemplate. Loading replaces values in the device model by
 * entry name and refreshes the view; saving writes the model view's current groups.
 */
using System.Linq;
using System;
using Obmelor.SYLATO;
using Obmelor.Utilities;
using Obmelor.Properties;
using System.Windows.Forms;

namespace Obmelor.SOLO
{
    public class SpinCodesPresenter : ConfigurationPresenter
    {        
        private SPinCodesModelView _mv;   
        private IMainController _controller;

        #region [ Construtor ]

        public SpinCodesPresenter(DeviceConfiguration model, IMainController controller, IConfigurationControl view)
            : base(model, view)
        {
            _mv = _modelView as SPinCodesModelView;            
            _controller = controller;           
        }
        #endregion

        #region [ Public methods ]
        public void LoadSpinCodeGroupsFromFile(string fileName)
        {
            SPinCodesFileHelper helper = ExcelUtils.CreateSPinCodesTemplate(fileName);
            var data = helper.LoadParametersFromFile();
            // Null or empty loads change nothing and only show a warning.
            if (data != null && data.ToList().Count > 0)
            { 
                // Runs before any values are overwritten; then every group is reset, so pins
                // absent from the file end at their defaults rather than keeping old values.
                _controller.CheckConfigurationSaveStatus();
                _mv.SPinCodes.ToList().ForEach(x => x.ResetToDefaultData());

                foreach (var item in _model.Data)
                {
                    // Matches by Name, so model entries with no counterpart in the file keep their
                    // current or just-reset value.
                    var configData = data.ToList().Find(x => item.Name.Equals(x.Name));
                    if (configData != null)
                    {
                        item.CopyData(configData);
                    }
                }
                _view.RefreshView();
            }
            else
            {
                MessageBoxHelper.ShowWarning(Resources.NoDataLoaded);
            }
        }      

        public void SaveSpinCodeGroupsToFile(string fileName)
        {
            SPinCodesFileHelper helper = ExcelUtils.CreateSPinCodesTemplate(fileName);
            helper.SaveParametersToFile(_mv.SPinCodes.ToList());
        }
        #endregion
    }
}
