using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Mode and delay of one input of an extension module (IO{appendix} slots input and
    /// 4 + input). The outputs and administrators an input reaches are on the alarm settings page.
    /// </summary>
    public class SingleExtendedInputView : ExtendedViewBase
    {
        private readonly int _input;
        private readonly string _appendix;
        private readonly BindingSource _source = new BindingSource();
        private readonly ComboBox _comboMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", Width = 300 };
        private readonly NumericUpDown _numericDelay = new NumericUpDown { Minimum = 0, Maximum = 10000, Width = 90 };
        private readonly ConfigurationPresenter _presenter;

        public SingleExtendedInputView(DeviceConfiguration model, int input, string appendix)
        {
            _input = input;
            _appendix = appendix;
            TableLayoutPanel rows = ViewLayout.Table(2);
            ViewLayout.AddRow(rows, Resources.Mode, _comboMode);
            ViewLayout.AddRow(rows, Resources.DelaySeconds, _numericDelay);
            GroupBox group = ViewLayout.Group(Resources.Input + " " + input, rows);
            group.Dock = DockStyle.Top;
            Controls.Add(group);
            _bindings.Add(_source);
            _presenter = new ConfigurationPresenter(model, this);
        }

        public override string TabName
        {
            get { return Resources.Input + " " + _input; }
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            var modelView = new SingleExtendedModuleModelView(model, _appendix);
            // A list of its own, so the four input combos do not share one selection.
            _comboMode.DataSource = SingleExtendedModuleModelView.InputModes.ToList();
            _source.DataSource = modelView;
            _comboMode.DataBindings.Add("SelectedItem", _source, "Input" + _input + "Mode", true, DataSourceUpdateMode.OnPropertyChanged);
            _numericDelay.DataBindings.Add("Value", _source, "Input" + _input + "Delay", true, DataSourceUpdateMode.OnPropertyChanged);
            return modelView;
        }
    }
}
