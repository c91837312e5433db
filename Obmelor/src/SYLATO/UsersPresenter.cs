using System.Collections.Generic;
using System.Linq;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The users tab's presenter: spreadsheet import and export of the caller ID numbers (CLPn),
    /// one row each with name, number and user name.
    /// </summary>
    public class UsersPresenter : ConfigurationPresenter
    {
        private readonly UsersModelView _mv;
        private readonly IMainController _controller;

        public UsersPresenter(DeviceConfiguration model, IMainController controller, IConfigurationControl view)
            : base(model, view)
        {
            _mv = _modelView as UsersModelView;
            _controller = controller;
        }

        /// <summary>
        /// Takes the numbers whose name matches a row of the file; the others are cleared, so a
        /// partial file clears the users it leaves out. An empty file changes nothing.
        /// </summary>
        public void LoadUserClipsDataFromFile(string fileName)
        {
            UserClipsFileHelper helper = ExcelUtils.CreateUserClipsTemplate(fileName);
            List<ConfigurationData> loaded = helper.LoadParametersFromFile().ToList();
            if (loaded.Count == 0)
                return;

            _controller.CheckConfigurationSaveStatus();
            _mv.ResetUserClips();
            foreach (PhoneNumberConfigurationData clip in _mv.ClipList)
            {
                ConfigurationData loadedData = loaded.Find(x => clip.Name.Equals(x.Name));
                if (loadedData != null)
                    clip.CopyData(loadedData);
            }
            _view.RefreshView();
        }

        public void SaveUserClipsToFile(string fileName)
        {
            ExcelUtils.CreateUserClipsTemplate(fileName).SaveParametersToFile(_mv.ClipList.ToList());
        }
    }
}
