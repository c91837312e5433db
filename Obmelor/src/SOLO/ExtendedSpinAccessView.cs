using System.Collections.Generic;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Service (SPIN) code tab of the newer SOLO firmware: the output the codes switch and, per
    /// code, its access mode (counter and/or access time). There is no remote send: the model
    /// view names no parameters.
    /// </summary>
    public class ExtendedSpinAccessView : SpinAccessViewBase
    {
        private readonly int _spinCount;
        private ExtendedSpinAccessModelView _mv;

        public ExtendedSpinAccessView(DeviceConfiguration model, int spinCount)
        {
            AddAccessColumns(ExtendedSpinCodeData.AccessModeOptions, ExtendedSpinCodeData.TimeModeOptions);

            _spinCount = spinCount;
            UsePresenter(new ExtendedSpinAccessPresenter(model, this, _main));
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _mv = new ExtendedSpinAccessModelView(model, _spinCount);
            Bind(_mv, _mv.Codes, _mv.CodesOutputModes, "CodesOutputMode");
            return _mv;
        }

        protected override void SetAccessTime(TimerRange range, int row, bool date)
        {
            _mv.SetAccessTime(range, row, date);
        }
    }
}
