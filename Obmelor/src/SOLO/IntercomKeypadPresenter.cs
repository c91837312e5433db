/*
 * Loads intercom keypad group parameters from a spreadsheet file into the device configuration and
 * writes the current keypad groups back to such a file. On load, the helper's entries are first
 * screened by PassOutputValue, then the controller checks the save status and the keypad groups
 * are reset. Each model entry whose name matches a loaded entry then copies that entry's data, and
 * the view is refreshed. Saving hands the model-view's group list straight to the same kind of
 * helper.
 */
using Obmelor.Utilities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Obmelor.SOLO
{
    public class IntercomKeypadPresenter : Obmelor.SYLATO.ConfigurationPresenter
    {
        #region Variables and Properties

        private IntercomModelViewKeypad _mv;
        private IMainController _controller;

        #endregion Variables and Properties

        #region Construction and Initialization

        public IntercomKeypadPresenter(DeviceConfiguration model, IMainController controller, IConfigurationControl view)
            : base(model, view)
        {
            _mv = _modelView as IntercomModelViewKeypad;
            _controller = controller;
        }

        #endregion Construction and Initialization

        #region Public methods

        public void LoadIntercomGroupsDataFromFile(string fileName, bool lcdNamesColumn)
        {
            IntercomGroupsFileHelper helper = ExcelUtils.CreateIntercomGroupTemplate(fileName);
            IList<ConfigurationData> loadData = helper.LoadParametersFromFile(lcdNamesColumn);
            if (loadData != null && loadData.Count > 0)
            {
                if (!PassOutputValue(loadData.ToList()))
                {
                    MessageBoxHelper.ShowError(Properties.Resources.OutputValueForbidden);
                    return;
                }
                _controller.CheckConfigurationSaveStatus();

                // Groups are reset before copying, so a group entry that the file does not contain
                // is left at its default rather than at its previous value.
                _mv.ResetKeypadGroups();

                foreach (ConfigurationData cfg in _model.Data)
                {
                    // Matching is by exact, case-sensitive name, and loaded entries with no
                    // matching model entry are ignored.
                    var found = loadData.ToList().Find(x => cfg.Name.Equals(x.Name));
                    if (found != null)
                        cfg.CopyData(found);
                }
                _view.RefreshView();
            }
            else
                MessageBoxHelper.ShowWarning(Properties.Resources.NoDataLoaded);
        }

        private bool PassOutputValue(List<ConfigurationData> data)
        {
            int val = 0;
            // Rejects the load when any entry whose name contains "KPO" parses as an integer above
            // 2. For example, "KPO3" with value "3" fails the check, while a value of "2" or "abc"
            // passes.
            ConfigurationData found = data.Find(d => d.Name.Contains("KPO") && int.TryParse(d.Value, out val) && val > 2);
            return found == null;
        }

        public void SaveIntercomGroupsToFile(string fileName)
        {
            IntercomGroupsFileHelper helper = ExcelUtils.CreateIntercomGroupTemplate(fileName);

            // The cast holds because Groups returns the BindingList field of
            // IntercomModelViewKeypad.
            var groups = ((BindingList<IntercomKeypadGroup>)_mv.Groups).ToList();
            helper.SaveParametersToFile(groups);
        }

        #endregion Public methods
    }
}
