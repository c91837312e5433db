/*
 * Connects a device configuration model to a list of extended pin codes and loads or saves those
 * codes through a file helper built by ExcelUtils. The constructor takes the model view created by
 * the base class as an ExtendedPincodesModelView, and every pin-code member works through it.
 * Loading reads all entries from the file. If it finds any, it asks the controller to check the
 * save status, resets every code and copies in the entries whose names match. It then refreshes
 * the view. Saving writes each pin's Data in list order.
 */
using Obmelor.SYLATO;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmelor.SOLO
{
    public class ExtendedPinCodesPresenter : ConfigurationPresenter, ICodeReaderPresenter
    {
        public IList<ConfigurationData> ModelData
        {
            get
            {
                return _model.Data;
            }
        }

        private ExtendedPincodesModelView _mv { get; set; }
        private IMainController _controller;

        public void RefreshView()
        {
            _view.RefreshView();
        }
        /// <summary>
        /// Wraps the one pin-code sequence in a list with a single element. The Select is lazy, so
        /// it shows the list's contents at the time it is enumerated.
        /// </summary>
        public List<IEnumerable<ConfigurationData>> PinCodes
        {
            get
            {
                List<IEnumerable<ConfigurationData>> groups = new List<IEnumerable<ConfigurationData>>();
                groups.Add(_mv.PinCodes.Select(x => x.Data));
                return groups;
            }
        }

        public ExtendedPinCodesPresenter(DeviceConfiguration model, IMainController controller, IConfigurationControl view)
            : base(model, view)
        {
            // The as cast gives null when the base class built a model view of any other type.
            _mv = _modelView as ExtendedPincodesModelView;
            this._controller = controller;
        }

        public void LoadPinCodeDataFromFile(string fileName)
        {
            	ExtendedPinCodesFileHelper helper = 
					ExcelUtils.CreateExtendedPinCodesTemplate(fileName);
                        List<ConfigurationData> filePinCodes = 
					helper.LoadParametersFromFile().ToList();
                
                        // An empty file leaves the current codes as they are, with no save check,
                        // no reset and no refresh.
                        if (filePinCodes != null && filePinCodes.Count > 0)
                        {
                            _controller.CheckConfigurationSaveStatus();
                            // The reset comes before copying, so pins missing from the file end up
                            // at their defaults. For example, a file holding only PIN1 and PIN3
                            // leaves PIN2 at code "0".
                            _mv.ResetToDefaultData();
                            
					foreach (SingleExtendedPinCodeModel pin in _mv.PinCodes)
                            {
                                // Names are matched by string.Equals, which is ordinal and
                                // case-sensitive. If a name appears twice in the file, Find
                                // returns the first one.
                                ConfigurationData data = 
						filePinCodes.Find(x => pin.Data.Name.Equals(x.Name));
                                if (data != null)
                                {
                                  pin.Data.CopyData(data);
                                }
                            }
                            _view.RefreshView();
                        }
        }

        public void SavePinCodesToFile(string fileName)
        {
            	ExtendedPinCodesFileHelper helper = 
					ExcelUtils.CreateExtendedPinCodesTemplate(fileName);
             
		    	helper.SaveParametersToFile(
					_mv.PinCodes.ToList().Select(x => x.Data));
        }
    }
}
