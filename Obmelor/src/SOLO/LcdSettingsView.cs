/*
 * Builds a two-column dialog of labelled text boxes bound to properties of a settings object, with
 * the OK and Cancel buttons spanning both columns beneath them. Every binding uses
 * DataSourceUpdateMode.Never, so typing alone never changes the object. Only the editable rows'
 * bindings are collected, and the accept button's click pushes them with WriteValue. Rows are
 * appended in call order at the panel's current row count.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Dialog showing the display's firmware and editing its texts; OK stores the texts, Cancel
    /// leaves them as they were.
    /// </summary>
    public class LcdSettingsView : Form
    {
        private readonly TableLayoutPanel _layout = new TableLayoutPanel();
        /// <summary>
        /// Holds only the bindings of editable rows, so WriteValue never touches the firmware
        /// fields.
        /// </summary>
        private readonly List<Binding> _textBindings = new List<Binding>();

        public LcdSettingsView(LcdSettingsData data)
        {
            ViewLayout.SetUpDialog(this, Resources.LcdSettings);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            _layout.AutoSize = true;
            _layout.ColumnCount = 2;
            _layout.Padding = new Padding(6);
            AddRow(Resources.FirmwareVersion, data, "FwVersion", true);
            AddRow(Resources.FirmwareReleaseDate, data, "FwReleaseDate", true);
            AddRow(Resources.LcdConnectionRow, data, "ConnectionRow", false);
            AddRow(Resources.LcdTalkingRow, data, "TalkingRow", false);
            // Adds four welcome rows bound to WelcomeRow1 to WelcomeRow4, with the row number
            // formatted into each label.
            for (int row = 1; row <= 4; row++)
                AddRow(string.Format(Resources.LcdWelcomeRow, row), data, "WelcomeRow" + row, false);

            FlowLayoutPanel buttons = ViewLayout.CreateOkCancel(this, DockStyle.Fill);
            ((Button)AcceptButton).Click += (s, e) => _textBindings.ForEach(b => b.WriteValue());
            // After the eight data rows, RowCount is 8, which is the next free row, so the buttons
            // land below the last text box.
            _layout.Controls.Add(buttons, 0, _layout.RowCount);
            _layout.SetColumnSpan(buttons, 2);
            Controls.Add(_layout);
        }

        /// <summary>
        /// An editable text is written to data only by OK.
        /// </summary>
        private void AddRow(string label, LcdSettingsData data, string property, bool readOnly)
        {
            TextBox box = new TextBox { Width = 220, ReadOnly = readOnly, TabStop = !readOnly };
            Binding binding = box.DataBindings.Add("Text", data, property, false, DataSourceUpdateMode.Never);
            if (!readOnly)
                _textBindings.Add(binding);
            // Post-increment gives this row the current count, for example 0 on the first call,
            // and leaves the count one higher for the next call.
            int row = _layout.RowCount++;
            _layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            _layout.Controls.Add(box, 1, row);
        }
    }
}
