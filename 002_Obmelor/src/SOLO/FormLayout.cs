using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    /// <summary>
    /// The look shared by the SOLO code tabs' grids and dialogs.
    /// </summary>
    internal static class FormLayout
    {
        /// <summary>
        /// A fixed dialog titled title, centred on its owner.
        /// </summary>
        public static void SetUpDialog(Form form, string title)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>
        /// The form's OK and Cancel buttons (Enter and Esc), right-aligned in a panel.
        /// </summary>
        public static FlowLayoutPanel CreateOkCancel(Form form, DockStyle dock)
        {
            Button ok = new Button { Text = Resources.OK, DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = dock };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            return buttons;
        }

        /// <summary>
        /// A filling grid of a fixed list of rows, with the columns the caller adds.
        /// </summary>
        public static void SetUpGrid(DataGridView grid)
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }
}
