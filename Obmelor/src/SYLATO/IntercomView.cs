/*
 * Builds the SYLATO2 intercom tab in code: a tab control with one page per call button, and a
 * settings column whose line open time, microphone and speaker levels and two mute flags bind to
 * an IntercomModelView through a single BindingSource. The presenter is made last and fills each
 * button page with its own view. The binding source holds only a type until CreateModelView gives
 * it a real model view. Send asks the presenter for parameter names only when pressed, so the
 * lambda sees the presenter the constructor set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The SYLATO2 intercom tab: a page for each of the two call buttons (A and B) and the common
    /// line and sound settings.
    /// </summary>
    public class IntercomView : UserControl, IConfigurationControl
    {
        /// <summary>
        /// The presenter knows two buttons (A and B) and throws if it gets more pages than that, so
        /// this count cannot grow alone.
        /// </summary>
        private const int BUTTONS = 2;

        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        /// <summary>
        /// A type as DataSource lets the bindings below be added before any model view exists;
        /// CreateModelView swaps in the object.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource { DataSource = typeof(IntercomModelView) };
        private readonly IntercomPresenter _presenter;

        public IntercomView(DeviceConfiguration model)
        {
            var buttons = new TabControl { Dock = DockStyle.Fill };
            var pages = new TabPage[BUTTONS];
            for (int i = 0; i < BUTTONS; i++)
            {
                // Titles count from 1, so page 0 reads as button 1; the presenter maps the same
                // index to appendix A.
                pages[i] = new TabPage(string.Format(Resources.ButtonNumber, i + 1));
                buttons.TabPages.Add(pages[i]);
            }

            // With the default minimum this allows 0 to 10000 in steps of 1.
            var lineOpenTime = new NumericUpDown { Maximum = 10000, Width = 80 };
            lineOpenTime.DataBindings.Add("Value", _bindingSource, "LineOpenTime", true);
            var line = ViewLayout.Table(2);
            ViewLayout.AddRow(line, Resources.LineOpenTime, lineOpenTime);

            var sound = ViewLayout.Table(2);
            // Microphone runs 0..40, speaker 0..20.
            ViewLayout.AddRow(sound, Resources.MicrophoneLevel, Level("MicrophoneLevel", 40));
            ViewLayout.AddRow(sound, Resources.SpeakerLevel, Level("SpeakerLevel", 20));
            ViewLayout.AddCheckBox(sound, Resources.MuteRinging, _bindingSource, "MuteRinging");
            ViewLayout.AddCheckBox(sound, Resources.MuteBeepSound, _bindingSource, "MuteBeepSound");

            var settings = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            settings.Controls.Add(line);
            settings.Controls.Add(ViewLayout.Group(Resources.SoundSettings, sound));
            // The reply ends with the same group (PDEWM) as the SOLO intercom's, so it waits for
            // the same last parameter.
            settings.Controls.Add(new RemoteReadSendBox(ConfigRequestCommand.INTERCOM_SYLATO2, "OP", () => _presenter.GetConfigParameterNames()));

            // Two columns: the buttons group takes the remaining width and the settings column
            // sizes to its content.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(ViewLayout.Group(Resources.IntercomButtons, buttons, true), 0, 0);
            layout.Controls.Add(ViewLayout.Group(Resources.IntercomSettings, settings), 1, 0);
            Controls.Add(layout);

            _bindings.Add(_bindingSource);
            // Comes last because it needs the pages already built.
            _presenter = new IntercomPresenter(model, this, pages);
        }

        public string TabName
        {
            get { return Resources.Intercom; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            // Each call makes a new model view and rebinds every control of this tab to it.
            var modelView = new IntercomModelView(model);
            _bindingSource.DataSource = modelView;
            return modelView;
        }

        /// <summary>
        /// A 0..maximum slider with its value shown beside it.
        /// </summary>
        private Control Level(string property, int maximum)
        {
            var slider = new TrackBar { Maximum = maximum, LargeChange = 1, TickFrequency = 5, Width = 160 };
            // The slider writes back on every change of Value rather than on validation, so the
            // model gets each step as the slider moves.
            slider.DataBindings.Add("Value", _bindingSource, property, true, DataSourceUpdateMode.OnPropertyChanged);
            var value = new TextBox { ReadOnly = true, Width = 40 };
            value.DataBindings.Add("Text", _bindingSource, property, true);
            var level = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            level.Controls.Add(slider);
            level.Controls.Add(value);
            return level;
        }
    }
}
