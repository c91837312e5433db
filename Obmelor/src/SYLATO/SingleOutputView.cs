using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// SingleOutputView
    /// </summary>
    public partial class SingleOutputView : UserControl, IConfigurationControl
    {
        /// <summary>
        /// Presenter
        /// </summary>
        private ConfigurationPresenter _presenter;
        /// <summary>
        /// ModelView
        /// </summary>
        private SingleOutputModelView _modelView;
        /// <summary>
        /// Shared by every instance: the model views last created for outputs 1 and 2, each null
        /// until CreateModelView has run for that output. Other output numbers are never published.
        /// </summary>
        private static SingleOutputModelView _instance1;
        private static SingleOutputModelView _instance2;
        private int _outputNumber;
        private string _appendix;
        private bool _hideOutputNormalyClosed;
        private List<BindingSource> _bindings = new List<BindingSource>();
        /// <summary>
        /// Initializes a new instance of the <see cref="SingleOutputView"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="outputNumber">The output number.</param>
        /// <param name="outputModeSpecific">The output mode specific.</param>
        public SingleOutputView(DeviceConfiguration model, int outputNumber, string outputModeSpecific, bool hideOutputNormallyClosed, params object[] args)
        {
            InitializeComponent();
            this.labelOutputSpecific.Text = String.Format(Properties.Resources.OutputMode, outputModeSpecific);
            this.groupBox1.Text = String.Format(Properties.Resources.OutputNumber, outputNumber);
            _hideOutputNormalyClosed = hideOutputNormallyClosed;
            if (hideOutputNormallyClosed)
            {
                checkBoxDisableOutputWithCall.Text = Properties.Resources.DisableOutputBySecondCallZeus;
            }

            // The optional first argument must be a string; any other type throws on the cast. A
            // null or empty string yields the plain model view.
            if (args.Length > 0)
            {
                _appendix = (string)args[0];
            }
            _outputNumber = outputNumber;
            _bindings.Add(this.singleOutputModelViewBindingSource);
            // The fields read by CreateModelView are set before the presenter is created with this
            // view.
            _presenter = new SingleOutputPresenter(model, this);
        }

        /// <summary>
        /// Gets the model view of output 1.
        /// </summary>
        public static SingleOutputModelView Instance1 { get { return _instance1; } }

        /// <summary>
        /// Gets the model view of output 2.
        /// </summary>
        public static SingleOutputModelView Instance2 { get { return _instance2; } }

        #region IConfigurationView Members
        /// <summary>
        /// Gets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public ConfigurationPresenter Presenter { get { return _presenter; } }
        #endregion

        #region IconfigurationControl-Member

        public void RefreshView()
        {
            Refresh();
        }
        #endregion

        #region IConfigurationControl Member

        /// <summary>
        /// Gets the name of the tab.
        /// </summary>
        /// <value>The name of the tab.</value>
        public string TabName { get { return ""; } }
        /// <summary>
        /// Gets the bindings.
        /// </summary>
        /// <value>The bindings.</value>
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        /// <summary>
        /// Creates the model view.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            if (string.IsNullOrEmpty(_appendix))
            {
                _modelView = new SingleOutputModelView(model, _outputNumber);
            }
            else
            {
                _modelView = new SingleExtendedOutputModelView(model, _outputNumber, _appendix);
            }
            // The mode list is set before the binding source gets its data, so the SelectedItem
            // binding finds OutputMode among the items.
            this.comboBoxOutputMode.DataSource = SingleOutputModelView.OutputModes;
            this.singleOutputModelViewBindingSource.DataSource = _modelView;
            if (_outputNumber == 1)
            {
                _instance1 = _modelView;
            }
            else if (_outputNumber == 2)
            {
                _instance2 = _modelView;
            }
            // With the binding cleared, the hidden box neither reads nor writes
            // OutputNormallyClosed.
            if (_hideOutputNormalyClosed)
            {
                this.cbOutputNormalyClosed.DataBindings.Clear();
                this.cbOutputNormalyClosed.Visible = false;
            }
            checkBoxDisableOutputWithCall.Visible = false;
            _modelView.PropertyChanged += new PropertyChangedEventHandler(ModelView_PropertyChanged);
            return _modelView;
  
        }

        private void ModelView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Before the handle exists, the spin box may still hold its designer default of 2, so
            // its value is not copied to the model then.
            bool handleCreated = IsHandleCreated;
            if (String.Equals(e.PropertyName, "PulseDurationEnabled"))
            {
                numericUpDownPulseDuration.Enabled = _modelView.PulseDurationEnabled;
                if (((SingleOutputModelView)sender).PulseDurationEnabled && handleCreated)
                {
                      // Pushes the shown value back into the model once pulse mode turns on; the
                      // spin box limits it to 2 to 10000.
                      _modelView.PulseDuration = (int)numericUpDownPulseDuration.Value;
                }
            }
            else
            if (String.Equals(e.PropertyName, "DisableOutputByCallControlEnabled"))
            {
                checkBoxDisableOutputWithCall.Enabled = _modelView.DisableOutputByCallControlEnabled;      
            }
        }

        #region EventHandler
        
		private void comboBoxOutputMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The mode is written before the pulse duration, because the mode change may re-enable
            // the pulse setting.
            _modelView.OutputMode = ((ComboBox)sender).SelectedItem.ToString();
            _modelView.PulseDuration = (int)numericUpDownPulseDuration.Value;
        }

		/// <summary>
		/// ComboBoxOutputMode_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void comboBoxOutputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Commits the pending edit at once, so the model follows programmatic selection
            // changes too.
            singleOutputModelViewBindingSource.EndEdit();
        }
        

        #endregion
        #endregion
    }
}
