using System;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Dialog for picking a code's access time: a range of calendar days in date mode, else a
    /// range of times of day.
    /// </summary>
    public class AccessTimeDialog : Form
    {
        private readonly DateTimePicker _start = new DateTimePicker();
        private readonly DateTimePicker _end = new DateTimePicker();
        private readonly bool _dateMode;

        /// <summary>
        /// A null current range starts at the whole year (date mode) or the whole day.
        /// </summary>
        public AccessTimeDialog(TimerRange current, bool dateMode)
        {
            _dateMode = dateMode;
            if (current == null)
                current = dateMode ? new TimerRange() : new TimerRange(DateTime.Today, DateTime.Today.AddMinutes(23 * 60 + 59), false);

            ViewLayout.SetUpDialog(this, Resources.AccessTime);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            SetUpPicker(_start, current.StartD);
            SetUpPicker(_end, current.EndD);

            TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
            layout.Controls.Add(new Label { Text = Resources.TimeFrom, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(_start, 1, 0);
            layout.Controls.Add(new Label { Text = Resources.TimeTo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(_end, 1, 1);
            FlowLayoutPanel buttons = ViewLayout.CreateOkCancel(this, DockStyle.Fill);
            layout.Controls.Add(buttons, 0, 2);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
        }

        public TimerRange SelectedRange
        {
            get { return new TimerRange(_start.Value, _end.Value, _dateMode); }
        }

        private void SetUpPicker(DateTimePicker picker, DateTime value)
        {
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = _dateMode ? "dd.MM" : "HH:mm";
            // Times of day are stepped with the arrows; days are picked on the calendar.
            picker.ShowUpDown = !_dateMode;
            picker.Width = 100;
            picker.Value = value;
        }
    }
}
