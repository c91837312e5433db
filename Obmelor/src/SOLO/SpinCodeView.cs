using System.Collections.Generic;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Service (SPIN) code tab of the older firmware: the output the codes switch and, per code,
    /// its code, counter and user name.
    /// </summary>
    public class SpinCodeView : SpinCodesViewBase
    {
        private readonly int _spinCount;
        private readonly int _outputsCount;
        private readonly SpinCodesPresenter _presenter;
        private SPinCodesModelView _mv;

        /// <summary>
        /// outputsCount is the number of outputs the codes may switch.
        /// </summary>
        public SpinCodeView(DeviceConfiguration model, int spinCount, int outputsCount)
        {
            AddTextColumn("CodeName", Resources.Name, true);
            AddTextColumn("Code", Resources.Code, false, true);
            AddTextColumn("Counter", Resources.Counter, false, true);
            AddTextColumn("Username", Resources.UserName);

            _spinCount = spinCount;
            _outputsCount = outputsCount;
            _presenter = new SpinCodesPresenter(model, _main, this);
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _mv = new SPinCodesModelView(model, _spinCount, _outputsCount);
            Bind(_mv, _mv.SPinCodes, _mv.OutputsSelect, "DriveOutput");
            return _mv;
        }

        protected override void LoadCodesFromFile(string fileName)
        {
            _presenter.LoadSpinCodeGroupsFromFile(fileName);
        }

        protected override void SaveCodesToFile(string fileName)
        {
            _presenter.SaveSpinCodeGroupsToFile(fileName);
        }
    }
}
