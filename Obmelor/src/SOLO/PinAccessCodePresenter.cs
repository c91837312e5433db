/*
 * Connects the PIN access configuration view to its PinAccessSoloModelView and keeps the two in
 * step. The constructor subscribes to model view property changes so the view learns when the
 * global notification setting changes. Codes are saved to and loaded from a file template that
 * ExcelUtils builds using the admin notification flag. A load resets the model view to defaults
 * first, then copies in the entries that match by name, then refreshes the view. PinCodes gives
 * one sequence of code data per output table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Utilities;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class PinAccessCodePresenter : ConfigurationPresenter, ICodeReaderPresenter
    {
        private PinAccessSoloModelView _mv;
        private IMainController _controller;

        private PinAccessViewSolo View
        {
            get { return _view as PinAccessViewSolo; }
        }
        public PinAccessCodePresenter(DeviceConfiguration model, IMainController controller, IConfigurationControl view)
            : base(model, view)
        {
            // The as cast yields null for any other model view type, so the subscription below
            // works only with a PinAccessSoloModelView.
            _mv = _modelView as PinAccessSoloModelView;
            _controller = controller;
            _mv.PropertyChanged += ModelView_PropertyChanged;
        }

        private void ModelView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // "1" is the enabled option value built by the model view; GlobalNotifEnabled must not
            // be null when this event fires.
            if (e.PropertyName.Equals("GlobalNotifEnabled"))
                View.NotifyGlobalNotifChanged(_mv.GlobalNotifEnabled.Value.Equals("1"));
        }

        public void SavePinCodesToFile(string fileName)
        {
            var file = ExcelUtils.CreatePinCodesTemplate(fileName, _mv.AdminNotification);
            var allCodes = new List<PinCodeData>();
            // Output 1 entries go first, so the saved entries run in ascending PIN number.
            allCodes.AddRange(_mv.Output1Pins.Select(x => x.DataCfg).ToList());
            if (_mv.Output2Pins != null)
                allCodes.AddRange(_mv.Output2Pins.Select(x => x.DataCfg).ToList());

            file.SaveParametersToFile(allCodes);
        }

        public void LoadPinCodeDataFromFile(string fileName)
        {
            var file = ExcelUtils.CreatePinCodesTemplate(fileName, _mv.AdminNotification);
            var loadedParameters = file.LoadParametersFromFile().ToList();

            // The import is rejected when no loaded entry name contains "PIN", for example a file
            // holding only other parameters.
            if ((loadedParameters == null) || (loadedParameters.FirstOrDefault(x => x.Name.Contains("PIN")) == null))
            {
                MessageBoxHelper.ShowError(Resources.CsvImportError);
                return;
            }

            if (loadedParameters != null && loadedParameters.Count > 0)
            {
                // The save status check runs before the reset, while the current codes are still
                // in place.
                _controller.CheckConfigurationSaveStatus();
                _mv.ResetToDefaultData();

                foreach (var codeData in _mv.Output1Pins.Select(x => x.DataCfg))
                {
                    // Matching is by exact name such as PIN3; model codes with no match keep their
                    // reset defaults, and loaded entries with no matching code are ignored.
                    var loadedData = loadedParameters.Find(x => codeData.Name.Equals(x.Name));
                    if (loadedData != null)
                        codeData.CopyData(loadedData);
                }
                if (_mv.Output2Pins != null)
                {
                    foreach (var codeData in _mv.Output2Pins.Select(x => x.DataCfg))
                    {
                        var loadedData = loadedParameters.Find(x => codeData.Name.Equals(x.Name));
                        if (loadedData != null)
                            codeData.CopyData(loadedData);
                    }
                }

                _view.RefreshView();
            }
        }

        public void RefreshView()
        {
            _view.RefreshView();
        }

        /// <summary>
        /// Select is lazy, so each enumeration reads the DataCfg objects current at that moment.
        /// </summary>
        public List<IEnumerable<ConfigurationData>> PinCodes
        {
            get
            {
                var codes = new List<IEnumerable<ConfigurationData>>();
                codes.Add(_mv.Output1Pins.Select(x => x.DataCfg));
                if (_mv.Output2Pins != null)
                    codes.Add(_mv.Output2Pins.Select(x => x.DataCfg));
                return codes;
            }
        }
    }
}
