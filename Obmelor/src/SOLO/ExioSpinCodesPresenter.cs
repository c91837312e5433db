/*
 * Connects the PIN-code list view to its model view. It subscribes to each code's PropertyChanged
 * event and, on CodeFlag, enables or disables that row's time and counter cells. It also offers
 * per-row getters and setters, an outputs dialog, and Excel save and load. Loading resets every
 * code before copying loaded entries matched by name, so codes absent from the file stay at
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Utilities;
using System.Data.OleDb;
using System.Data;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class ExioSpinCodesPresenter : SYLATO.ConfigurationPresenter, ISpinAccessPresenter
    {
        private IMainController _controller;
        private readonly string[] _connectedModules;

        public ExioSpinCodesModelView ModelView
        {
            get { return _modelView as ExioSpinCodesModelView; }
        }

        public ExioSpinCodesView View
        {
            get { return _view as ExioSpinCodesView; }
        }

        /// <summary>
        /// The dialog is modal, so Dispose runs only after the user closes it.
        /// </summary>
        public void ShowOutputsWindow(int codeNumber)
        {
            ExioSpinCodeOuputsView outputsView = new ExioSpinCodeOuputsView(_model, codeNumber, _connectedModules);
            outputsView.ShowDialog();
            outputsView.Dispose();
        }

        public TimerRange GetCodeAccessTimeRange(int position)
        {
            return ModelView.Codes[position].AccessTimeDt;
        }

        public bool GetHourModeEnabled(int position)
        {
            return ModelView.Codes[position].HourModeEnabled;
        }

        public void SetAccessTime(TimerRange timeRange, int codeIdx, bool date)
        {
            ModelView.SetAccessTime(timeRange, codeIdx, date);
        }

        public ExioSpinCodesPresenter(DeviceConfiguration model, IConfigurationControl view, IMainController controller, string[] connectedModules) :
            base(model, view)
        {
            _controller = controller;
            _connectedModules = connectedModules;

            // Without this subscription, flag edits would not update the row's cell states.
            foreach (ExioSpinCodeData exioSpinCodeData in ModelView.Codes)
            {
                exioSpinCodeData.PropertyChanged += Code_PropertyChanged;
            }
        }

        public bool CheckTimeAccessEnabled(int position)
        {
            return ModelView.Codes[position].TimeEnabled;
        }

        public ExioSpinCodeData GetCode(int position)
        {
            return ModelView.Codes[position];
        }

        /// <summary>
        /// Reapplies the cell states for every row, the same update Code_PropertyChanged makes for
        /// a single row.
        /// </summary>
        public void ReloadViews()
        {
            for (int i = 0; i < ModelView.Codes.Count; i++)
            {
                var codeData = ModelView.Codes[i];
                View.SetAccessCellsEnabled(codeData.TimeEnabled, codeData.CounterEnabled, i);
            }
        }

        public void SavePinCodesToFile(string fileName)
        {
            ExtendedSPinCodesFileHelper helper = ExcelUtils.CreateExtendedSPinCodesTemplate(fileName);
            // Only the underlying configuration entries are written, in list order.
            helper.SaveParametersToFile(ModelView.Codes.ToList().Select(d => d.Data));
        }

        public void LoadPinCodeDataFromFile(string fileName)
        {
            ExtendedSPinCodesFileHelper helper = ExcelUtils.CreateExtendedSPinCodesTemplate(fileName);
            List<ConfigurationData> loadedCodes = helper.LoadParametersFromFile().ToList();

            // A file with no entries leaves the current codes untouched.
            if (loadedCodes != null && loadedCodes.Count > 0)
            {
                // Called before the reset, while the old codes are still in place.
                _controller.CheckConfigurationSaveStatus();

                ModelView.ResetToDefaultData();

                foreach (var pin in ModelView.Codes)
                {
                    // Matching is by entry name, such as SPIN1, not by position; a code with no
                    // match keeps its defaults.
                    ConfigurationData loadedPin = loadedCodes.Find(x => pin.Data.Name.Equals(x.Name));

                    if (loadedPin != null)
                    {
                        pin.Data.CopyData(loadedPin);
                    }
                }

                _view.RefreshView();
            }
        }

        /// <summary>
        /// Other property names are ignored; the row index is found by searching the list for the
        /// sender.
        /// </summary>
        private void Code_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CodeFlag"))
            {
                ExioSpinCodeData exioSpinCodeData = sender as ExioSpinCodeData;
                int idx = ModelView.Codes.IndexOf(exioSpinCodeData);
                View.SetAccessCellsEnabled(exioSpinCodeData.TimeEnabled, exioSpinCodeData.CounterEnabled, idx);
            }
        }
    }
}
