/*
 * Connects the extended SPIN code model to its grid view and to file import and export. On
 * construction it subscribes to every code's PropertyChanged, so a "CodeFlag" change enables or
 * disables that row's time and counter cells. ReloadViews pushes the same state for all rows at
 * once. Loading a file resets all codes, copies the entries whose names match and then refreshes
 * the view.
 */
using Obmelor.SYLATO;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Obmelor.SOLO
{
    public class ExtendedSpinAccessPresenter : ConfigurationPresenter, ISpinAccessPresenter
    {
        private IMainController _controller;

        /// <summary>
        /// Both casts use as, so they yield null if the base holds a different model view or view
        /// type.
        /// </summary>
        public ExtendedSpinAccessModelView ModelView { get { return (_modelView as ExtendedSpinAccessModelView); } }
        public ExtendedSpinAccessView View { get { return (_view as ExtendedSpinAccessView); } }

        /// <summary>
        /// position is the zero-based row, which is also the index into Codes.
        /// </summary>
        public TimerRange GetCodeAccessTimeRange(int position)
        {
            return ModelView.Codes[position].AccessTimeDt;
        }

        public bool GetHourModeEnabled(int position)
        {
            return ModelView.Codes[position].HourModeEnabled;
        }

        public bool CheckTimeAccessEnabled(int position)
        {
            return ModelView.Codes[position].TimeEnabled;
        }

        public void ReloadViews()
        {
            for (int i = 0; i < ModelView.Codes.Count; i++)
            {
                ExtendedSpinCodeData pin = ModelView.Codes[i];
                View.SetAccessCellsEnabled(pin.TimeEnabled, pin.CounterEnabled, i);
            }
        }

        public ExtendedSpinAccessPresenter(DeviceConfiguration model, IConfigurationControl view, IMainController controller)
            : base(model, view)
        {
            _controller = controller;
            // Handlers are attached only to the code records that exist at construction.
            foreach (ExtendedSpinCodeData code in ModelView.Codes)
            {
                code.PropertyChanged += new PropertyChangedEventHandler(Code_PropertyChanged);
            }
        }

        public void SavePinCodesToFile(String fileName)
        {
            ExtendedSoloSPinCodesFileHelper helper = ExcelUtils.CreateExtendedSoloSPinCodesTemplate(fileName);
            // Writes each code's backing entry in list order.
            helper.SaveParametersToFile(ModelView.Codes.ToList().Select(d => d.Data));
        }

        public void LoadPinCodeDataFromFile(String fileName)
        {
            ExtendedSoloSPinCodesFileHelper helper = ExcelUtils.CreateExtendedSoloSPinCodesTemplate(fileName);
            List<ConfigurationData> srcData = helper.LoadParametersFromFile().ToList();
            if ((srcData != null) && (srcData.Count > 0))
            {
                // The controller's save check runs before any code data is overwritten.
                _controller.CheckConfigurationSaveStatus();
                // Resetting first means codes with no matching entry in the file end up at
                // defaults rather than keeping their old values.
                ModelView.ResetToDefaultData();
                foreach (ExtendedSpinCodeData pin in ModelView.Codes)
                {
                    // Matching is by entry name, e.g. SPIN2; file entries with other names are
                    // ignored.
                    ConfigurationData cfg = srcData.Find(x => pin.Data.Name.Equals(x.Name));
                    if (cfg != null)
                    {
                        pin.Data.CopyData(cfg);
                    }
                }
                // CopyData changes the data without raising flag events; the view's refresh sets the
                // cell states again in bulk.
                _view.RefreshView();
            }
        }

        void Code_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only flag changes matter here; other notifications such as "SpinCodeValue" are
            // ignored.
            if (e.PropertyName.Equals("CodeFlag"))
            {
                ExtendedSpinCodeData data = sender as ExtendedSpinCodeData;
                // The row is found by the record's position in Codes.
                int position = ModelView.Codes.IndexOf(data);
                View.SetAccessCellsEnabled(data.TimeEnabled, data.CounterEnabled, position);
            }
        }
    }
}
