/*
 * Builds a dialog in code whose size follows its content: a wrapped message above one row of three
 * buttons. When shown modally, each button closes it with its own DialogResult for the caller to
 * read.
 */
using System.Drawing;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.Utilities
{
    /// <summary>
    /// Asks what to do with every row of a check box column: DialogResult.Yes ticks them all,
    /// No clears them all, Cancel (also Esc or closing the window) leaves them.
    /// </summary>
    public class CheckUncheckMessageBox : Form
    {
        public CheckUncheckMessageBox(string headerText)
        {
            Text = headerText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);

            // A maximum height of 0 caps only the width, so a long header text wraps onto more
            // lines instead of widening the dialog past 360 pixels.
            var message = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(360, 0),
                Margin = new Padding(3, 3, 3, 12),
                Text = string.Format(Resources.CheckUncheckColumn, headerText)
            };

            Button check = NewButton(Resources.CheckAll, DialogResult.Yes);
            Button uncheck = NewButton(Resources.UncheckAll, DialogResult.No);
            Button cancel = NewButton(Resources.Cancel, DialogResult.Cancel);

            // Without wrapping, the three buttons stay on one row and the auto-sized form widens
            // to fit them.
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { check, uncheck, cancel });

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, RowCount = 2, Dock = DockStyle.Fill };
            layout.Controls.Add(message, 0, 0);
            layout.Controls.Add(buttons, 0, 1);
            Controls.Add(layout);

            // Enter picks check-all as the default answer; Esc acts as cancel.
            AcceptButton = check;
            CancelButton = cancel;
        }

        private static Button NewButton(string text, DialogResult result)
        {
            // The minimum size gives short captions a common width, while AutoSize lets longer
            // captions grow.
            return new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(90, 26) };
        }
    }
}
